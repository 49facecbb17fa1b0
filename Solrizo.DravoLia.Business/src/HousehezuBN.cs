/*
 * Works with the househezu table for page code. Add, Edit, Delete and Get forward to a HousehezuDB
 * created on the inherited curDBOperater and rethrow its exceptions. GetList sets the inherited
 * column list, table and Order (newest regdate first) and calls CommonGetList after any Query
 * method has stored its condition in Filter. GetTopList does not use that state: it assigns a new
 * HousehezuDB to the db field and passes the row count and condition string straight through.
 * String Query methods build LIKE contains matches; integer and date ones build = matches.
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
   public class HousehezuBN : BaseBusiness
    {
       /// <summary>
       /// Assigned by both constructors and again by GetTopList, and nulled by Dispose. Record
       /// methods use whichever instance it holds at the time.
       /// </summary>
       private HousehezuDB db = null;
       /// <summary>
       /// 构造方法
       /// </summary>
       /// <param name="page"></param>
        public HousehezuBN(Page page)
            : base(page)
        {
            // The base constructor has already run, so HousehezuDB is built on the curDBOperater
            // it left.
            this.db = new HousehezuDB(this.curDBOperater);
        }
        /// <summary>
        /// 构造方法 
        /// </summary>
        /// <param name="page"></param>
        /// <param name="oper"></param>
        public HousehezuBN(Page page,DBOperate oper)
            : base(page,oper)
        {
            // oper goes only to the base. curDBOperater is read afterwards, as in the other
            // constructor.
            this.db = new HousehezuDB(this.curDBOperater);
        }
        /// <summary>
        /// 析构方法
        /// </summary>
        public void Dispose()
        {
             // Disposes the base first, then drops db, so later record calls fail on the null
             // field.
             base.Dispose();
            if (this.db != null)
                this.db = null;       
        }
        
        /// <summary>
        /// 添加一条数据
        /// </summary>
        /// <param name="detail">数据结构类</param>
        /// <returns>成功true;不成功false</returns>
        public Boolean Add(HousehezuDT detail)
        {
           // This false is never returned: db.Add's result replaces it, or the exception is
           // rethrown.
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
        public Boolean Edit(HousehezuDT detail)
        {
            Boolean bRes = false;
            try
            {
            	  // The result is whatever HousehezuDB.Edit reports.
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
            	  // HousehezuDB.Delete, not this method, handles an unknown sid.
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
         public HousehezuDT Get(Int32 sid)
        {
            HousehezuDT househezudt = null;
            try
            {
            	  // HousehezuDB.Get's result reaches the caller unchanged.
            	  househezudt=db.Get(sid);
            }
            catch (Exception e)
            {
                throw(e);
            }
            finally
            {
            } 
          return  househezudt;
        }
        /// <summary>
        /// 获取合租者清单
        /// </summary>
        /// <returns>DateTable</returns>
        public DataTable GetList()
        {
            // Sixteen columns are selected, and each Query method below filters on one of them.
            this.DBFieldList="sid,xing,sex,age,tel,mobile,email,type,address,content,regdate,isvalid,istop,isurgent,memsid,memtype";
            this.DBTable ="househezu";
            // Order is set on every call, so rows are requested newest regdate first.
            this.Order = "regdate desc";
            return this.CommonGetList();
 
        }
        /// <summary>
        /// 获取最新发布的合租
        /// </summary>
        public DataTable GetTopList(int top,string condition)
        {
            // Replaces the db field with a new HousehezuDB on the same operator, so later Add,
            // Edit, Delete and Get use this instance. top and condition are passed unchanged, and
            // Filter, DBFieldList and Order play no part here.
            db = new HousehezuDB(this.curDBOperater);            
            
            DataTable dt=db.GetTopList(top,condition);
            
            return dt;
        }
        /// <summary>
        /// 查询--按编号
        /// </summary>
        /// <param name="sid">编号</param>
          public void Querysid(Int32 sid)
        {
        	// sid 21 becomes sid= 21 with no quotes.
        	this.Filter ="sid= "+ sid;
        }
        /// <summary>
        /// 查询--按姓
        /// </summary>
        /// <param name="xing">姓</param>
          public void Queryxing(String xing)
          {
          	// Null or whitespace-only input leaves Filter untouched. Other text goes through
          	// StringUtils.ToSQL and is wrapped in % for a LIKE match anywhere in xing.
          	if(xing!=null &&xing.Trim()!="")
               this.Filter ="xing like " + "'%"+StringUtils.ToSQL(xing)+"%'";
           }
        /// <summary>
        /// 查询--按性别
        /// </summary>
        /// <param name="sex">性别</param>
          public void Querysex(String sex)
          {
          	// sex is a string, so it is matched as a substring rather than by exact equality.
          	if(sex!=null &&sex.Trim()!="")
               this.Filter ="sex like " + "'%"+StringUtils.ToSQL(sex)+"%'";
           }
        /// <summary>
        /// 查询--按年龄
        /// </summary>
        /// <param name="age">年龄</param>
        public void Queryage(Int32 age)
        {
        	// age is an integer: 30 gives age= 30, and 0 still sets Filter.
        	this.Filter ="age= "+ age;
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
        /// 查询--按移动电话
        /// </summary>
        /// <param name="mobile">移动电话</param>
          public void Querymobile(String mobile)
          {
          	if(mobile!=null &&mobile.Trim()!="")
               this.Filter ="mobile like " + "'%"+StringUtils.ToSQL(mobile)+"%'";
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
        /// 查询--按类型
        /// </summary>
        /// <param name="type">类型</param>
          public void Querytype(String type)
          {
          	// type is text in this class, so it uses LIKE rather than =.
          	if(type!=null &&type.Trim()!="")
               this.Filter ="type like " + "'%"+StringUtils.ToSQL(type)+"%'";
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
        /// 查询--按内容
        /// </summary>
        /// <param name="content">内容</param>
          public void Querycontent(String content)
          {
          	if(content!=null &&content.Trim()!="")
               this.Filter ="content like " + "'%"+StringUtils.ToSQL(content)+"%'";
           }
        /// <summary>
        /// 查询--按发布日期
        /// </summary>
        /// <param name="regdate">发布日期</param>
          public void Queryregdate(DateTime regdate)
          {
          		// Formatted with InvariantCulture as year-month-day and 24-hour time to the
          		// second, then quoted. Only a regdate equal to that exact second satisfies =.
          		this.Filter ="regdate= '" + regdate.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'";
           }
        /// <summary>
        /// 查询--按发布状态
        /// </summary>
        /// <param name="isvalid">发布状态</param>
        public void Queryisvalid(Int32 isvalid)
        {
        	// isvalid, istop and isurgent take integers with no range check; 1 gives isvalid= 1.
        	this.Filter ="isvalid= "+ isvalid;
        }
        /// <summary>
        /// 查询--按置顶
        /// </summary>
        /// <param name="istop">置顶</param>
        public void Queryistop(Int32 istop)
        {
        	this.Filter ="istop= "+ istop;
        }
        /// <summary>
        /// 查询--按加急
        /// </summary>
        /// <param name="isurgent">加急</param>
        public void Queryisurgent(Int32 isurgent)
        {
        	this.Filter ="isurgent= "+ isurgent;
        }
        /// <summary>
        /// 查询--按会员编号
        /// </summary>
        /// <param name="memsid">会员编号</param>
        public void Querymemsid(Int32 memsid)
        {
        	// memsid 9 produces memsid= 9, an exact integer match.
        	this.Filter ="memsid= "+ memsid;
        }
        /// <summary>
        /// 查询--按会员类型
        /// </summary>
        /// <param name="memtype">会员类型</param>
          public void Querymemtype(String memtype)
          {
          	// memtype is text, so unlike memsid it gets the blank check and a contains match.
          	if(memtype!=null &&memtype.Trim()!="")
               this.Filter ="memtype like " + "'%"+StringUtils.ToSQL(memtype)+"%'";
           }
    }
}
