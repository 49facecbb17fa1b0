/*
 * Gives page code access to the companyfdc table. Add, Edit, Delete, Get and DeleteByParam2 each
 * forward to a CompanyfdcDB built on the inherited curDBOperater and rethrow its exceptions.
 * Searching uses the inherited Filter, DBFieldList and DBTable: a Query method stores one
 * condition, and GetList fills in the thirteen columns and the table before handing off to
 * CommonGetList. Most Query methods take text and build a LIKE contains match; only sid and type
 * compare numbers exactly.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Solrizo.Common.Database;
using Solrizo.DravoLia.DB;
using Solrizo.DravoLia.Structure;
using Solrizo.Utils;
using Solrizo.DravoLia.BaseClass;
namespace Solrizo.DravoLia.Business
{
   public class CompanyfdcBN : BaseBusiness
    {
       /// <summary>
       /// Holds the CompanyfdcDB used by Add, Edit, Delete, Get and DeleteByParam2. Both
       /// constructors create it, and Dispose sets it to null.
       /// </summary>
       private CompanyfdcDB db = null;
       /// <summary>
       /// 构造方法
       /// </summary>
       /// <param name="page"></param>
        public CompanyfdcBN(Page page)
            : base(page)
        {
            // Created after the base constructor has run, so it is built on whatever curDBOperater
            // the base left.
            this.db = new CompanyfdcDB(this.curDBOperater);
        }
        /// <summary>
        /// 构造方法 
        /// </summary>
        /// <param name="page"></param>
        /// <param name="oper"></param>
        public CompanyfdcBN(Page page,DBOperate oper)
            : base(page,oper)
        {
            // The supplied oper is handed only to the base. This line reads curDBOperater
            // afterwards.
            this.db = new CompanyfdcDB(this.curDBOperater);
        }
        /// <summary>
        /// 析构方法
        /// </summary>
        public void Dispose()
        {
             // Base cleanup runs first. Afterwards the DB reference is dropped, so a later record
             // call fails on null.
             base.Dispose();
            if (this.db != null)
                this.db = null;       
        }
        
        /// <summary>
        /// 添加一条数据
        /// </summary>
        /// <param name="detail">数据结构类</param>
        /// <returns>成功true;不成功false</returns>
        public Boolean Add(CompanyfdcDT detail)
        {
           // Stays false only until db.Add returns. If db.Add throws, the exception is rethrown
           // and nothing is returned.
           Boolean bRes = false;
            try
            {
            	  bRes=db.Add(detail);
            }
            catch (Exception e)
            {
                throw(e);
            }
            finally
            {
            }        
          return  bRes;
        }
        
        /// <summary>
        /// 修改一条数据
        /// </summary>
        /// <param name="detail">数据结构类</param>
        /// <returns>成功true;不成功false</returns>
        public Boolean Edit(CompanyfdcDT detail)
        {
            Boolean bRes = false;
            try
            {
            	  // Returns CompanyfdcDB.Edit's result directly; the try block adds no handling of
            	  // its own.
            	  bRes=db.Edit(detail);
            }
            catch (Exception e)
            {
                throw(e);
            }
            finally
            {
            }        
          return  bRes;

        }
        
        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="sid">SID</param>
        /// <returns>成功true;不成功false</returns>
        public Boolean Delete(Int32 sid)
        {
            Boolean bRes = false;
            try
            {
            	  // Deletion is by sid only. CompanyfdcDB.Delete decides whether a missing sid
            	  // yields false or an error.
            	  bRes=db.Delete(sid);
            }
            catch (Exception e)
            {
                throw(e);
            }
            finally
            {
            }        
          return  bRes;

        }
        
        /// <summary>
        /// 获取单条数据结构
        /// </summary>
        /// <param name="sid">SID</param>
        /// <returns>数据结构类</returns>
         public CompanyfdcDT Get(Int32 sid)
        {
            CompanyfdcDT companyfdcdt = null;
            try
            {
            	  // Whatever CompanyfdcDB.Get yields for this sid is returned as is.
            	  companyfdcdt=db.Get(sid);
            }
            catch (Exception e)
            {
                throw(e);
            }
            finally
            {
            } 
          return  companyfdcdt;
        }
        /// <summary>
        /// 获取列表清单
        /// </summary>
        /// <returns>DateTable</returns>
        public DataTable GetList()
        {
            // Each of the thirteen selected columns also has a Query method below, so any filtered
            // value shows up in the returned rows.
            this.DBFieldList="sid,name,address,zizhi,url,email,logo,tel,content,fax,type,param1,param2";
            this.DBTable ="companyfdc";
            // CommonGetList runs with the field list and table just set. No Order is assigned in
            // this class.
            return this.CommonGetList();
 
        }
        /// <summary>
        /// 查询--按编号
        /// </summary>
        /// <param name="sid">编号</param>
          public void Querysid(Int32 sid)
        {
        	// sid 7 gives the condition sid= 7, with no quotes since the value is an integer.
        	this.Filter ="sid= "+ sid;
        }
        /// <summary>
        /// 查询--按公司名称
        /// </summary>
        /// <param name="name">公司名称</param>
          public void Queryname(String name)
          {
          	// Blank or null input leaves Filter untouched. Otherwise the text, after
          	// StringUtils.ToSQL, sits between % signs so LIKE finds it anywhere in name.
          	if(name!=null &&name.Trim()!="")
               this.Filter ="name like " + "'%"+StringUtils.ToSQL(name)+"%'";
           }
        /// <summary>
        /// 查询--按地址
        /// </summary>
        /// <param name="address">地址</param>
          public void Queryaddress(String address)
          {
          	if(address!=null &&address.Trim()!="")
               this.Filter ="address like " + "'%"+StringUtils.ToSQL(address)+"%'";
           }
        /// <summary>
        /// 查询--按资质
        /// </summary>
        /// <param name="zizhi">资质</param>
          public void Queryzizhi(String zizhi)
          {
          	if(zizhi!=null &&zizhi.Trim()!="")
               this.Filter ="zizhi like " + "'%"+StringUtils.ToSQL(zizhi)+"%'";
           }
        /// <summary>
        /// 查询--按网址
        /// </summary>
        /// <param name="url">网址</param>
          public void Queryurl(String url)
          {
          	// As with every text query here, the value is matched anywhere inside url rather than
          	// against the whole column.
          	if(url!=null &&url.Trim()!="")
               this.Filter ="url like " + "'%"+StringUtils.ToSQL(url)+"%'";
           }
        /// <summary>
        /// 查询--按电子邮件
        /// </summary>
        /// <param name="email">电子邮件</param>
          public void Queryemail(String email)
          {
          	if(email!=null &&email.Trim()!="")
               this.Filter ="email like " + "'%"+StringUtils.ToSQL(email)+"%'";
           }
        /// <summary>
        /// 查询--按徽标
        /// </summary>
        /// <param name="logo">徽标</param>
          public void Querylogo(String logo)
          {
          	if(logo!=null &&logo.Trim()!="")
               this.Filter ="logo like " + "'%"+StringUtils.ToSQL(logo)+"%'";
           }
        /// <summary>
        /// 查询--按电话
        /// </summary>
        /// <param name="tel">电话</param>
          public void Querytel(String tel)
          {
          	if(tel!=null &&tel.Trim()!="")
               this.Filter ="tel like " + "'%"+StringUtils.ToSQL(tel)+"%'";
           }
        /// <summary>
        /// 查询--按公司介绍
        /// </summary>
        /// <param name="content">公司介绍</param>
          public void Querycontent(String content)
          {
          	if(content!=null &&content.Trim()!="")
               this.Filter ="content like " + "'%"+StringUtils.ToSQL(content)+"%'";
           }
        /// <summary>
        /// 查询--按传真
        /// </summary>
        /// <param name="fax">传真</param>
          public void Queryfax(String fax)
          {
          	if(fax!=null &&fax.Trim()!="")
               this.Filter ="fax like " + "'%"+StringUtils.ToSQL(fax)+"%'";
           }
        /// <summary>
        /// 查询--按类型0中介1开发商
        /// </summary>
        /// <param name="type">类型0中介1开发商</param>
        public void Querytype(Int32 type)
        {
        	// This is one of only two numeric filters in this class. A value of 1 gives type= 1,
        	// and any other integer is accepted just as it is.
        	this.Filter ="type= "+ type;
        }
        /// <summary>
        /// 查询--按参数1
        /// </summary>
        /// <param name="param1">参数1</param>
          public void Queryparam1(String param1)
          {
          	if(param1!=null &&param1.Trim()!="")
               this.Filter ="param1 like " + "'%"+StringUtils.ToSQL(param1)+"%'";
           }
        /// <summary>
        /// 查询--按会员号
        /// </summary>
        /// <param name="param2">会员号</param>
          public void Queryparam2(String param2)
          {
          	// Applies the same blank check and contains match as the other text queries, this time
          	// to param2.
          	if(param2!=null &&param2.Trim()!="")
               this.Filter ="param2 like " + "'%"+StringUtils.ToSQL(param2)+"%'";
           }
        
        /// <summary>
         /// 删除一条数据--开发商管理员数据
        /// </summary>
        public Boolean DeleteByParam2(String param2)
        {           
            // Unlike the Query methods, this passes param2 to CompanyfdcDB.DeleteByParam2 with no
            // null or blank check. That method decides how many rows a shared value removes.
            Boolean bRes = false;
            try
            {
            	  bRes=db.DeleteByParam2(param2);
            }
            catch (Exception e)
            {
                throw(e);
            }
            finally
            {
            }        
          return  bRes;
        }
    }
}
