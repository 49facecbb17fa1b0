/*
 * Serves the housebuy table. Single records go through a HousebuyDB built on the inherited
 * curDBOperater: Add, Edit, Delete and Get forward to it and rethrow its exceptions. Lists come
 * two ways. GetList sets the inherited DBFieldList, DBTable and Order (newest regdate first) and
 * calls CommonGetList after a Query method has stored a condition in Filter. GetTopList instead
 * assigns a new HousebuyDB to the db field and passes a row count and condition string straight to
 * it. Query methods build LIKE contains conditions for string parameters and = conditions for
 * numeric and date ones.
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
   public class HousebuyBN : BaseBusiness
    {
       /// <summary>
       /// Set by the constructors, replaced by GetTopList and cleared by Dispose. Record methods
       /// always use the instance most recently assigned.
       /// </summary>
       private HousebuyDB db = null;
       /// <summary>
       /// 构造方法
       /// </summary>
       /// <param name="page"></param>
        public HousebuyBN(Page page)
            : base(page)
        {
            // The base constructor has finished by now, so HousebuyDB is built on the
            // curDBOperater it left.
            this.db = new HousebuyDB(this.curDBOperater);
        }
        /// <summary>
        /// 构造方法 
        /// </summary>
        /// <param name="page"></param>
        /// <param name="oper"></param>
        public HousebuyBN(Page page,DBOperate oper)
            : base(page,oper)
        {
            // oper is passed on through base(page, oper) only. This class reads curDBOperater
            // afterwards.
            this.db = new HousebuyDB(this.curDBOperater);
        }
        /// <summary>
        /// 析构方法
        /// </summary>
        public void Dispose()
        {
             // The base is disposed first. Nulling db afterwards means record calls made later
             // fail on null.
             base.Dispose();
            if (this.db != null)
                this.db = null;       
        }
        
        /// <summary>
        /// 添加一条数据
        /// </summary>
        /// <param name="detail">数据结构类</param>
        /// <returns>成功true;不成功false</returns>
        public Boolean Add(HousebuyDT detail)
        {
           // This false is never returned: db.Add either supplies the result or throws, and the
           // catch rethrows.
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
        public Boolean Edit(HousebuyDT detail)
        {
            Boolean bRes = false;
            try
            {
            	  // The result comes straight from HousebuyDB.Edit for this detail.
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
            	  // Removes by sid alone. An unknown sid is handled however HousebuyDB.Delete
            	  // handles it.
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
         public HousebuyDT Get(Int32 sid)
        {
            HousebuyDT housebuydt = null;
            try
            {
            	  // Whatever HousebuyDB.Get returns for sid reaches the caller unchanged.
            	  housebuydt=db.Get(sid);
            }
            catch (Exception e)
            {
                throw(e);
            }
            finally
            {
            } 
          return  housebuydt;
        }
        /// <summary>
        /// 获取loupan清单
        /// </summary>
        /// <returns>DateTable</returns>
        public DataTable GetList()
        {
            // Thirty-five columns are selected, and every Query method below filters on one of
            // them.
            this.DBFieldList="sid,housename,housezone,type,builddate,sellprice,sellprice2,area,area2,wuye,chanquan,address,head,stair,total,housestair,structure,houseset,aroundset,traffic,fitment,regdate,validdate,beizhu,cman,ctel,cmobile,cemail,isvalid,istop,isurgent,memsid,memtype,sellpriceh,areah";
            this.DBTable ="housebuy";
            // Order is assigned on every call, so GetList rows are requested newest regdate first.
            this.Order = "regdate desc";
            return this.CommonGetList();
 
        }
        /// <summary>
        /// 获取最新发布的楼盘
        /// </summary>
        public DataTable GetTopList(int top,string condition)
        {
            // Assigns a fresh HousebuyDB to the db field, so later Add, Edit, Delete and Get calls
            // use this new instance. top and condition go to it unchanged, and Filter, DBFieldList
            // and Order are not touched here.
            db = new HousebuyDB(this.curDBOperater);            
            DataTable dt=db.GetTopList(top,condition);
            
            return dt;
        }
        /// <summary>
        /// 查询--按编号
        /// </summary>
        /// <param name="sid">编号</param>
          public void Querysid(Int32 sid)
        {
        	// sid 15 produces sid= 15; integers go in without quotes.
        	this.Filter ="sid= "+ sid;
        }
        /// <summary>
        /// 查询--按楼盘名称
        /// </summary>
        /// <param name="housename">楼盘名称</param>
          public void Queryhousename(String housename)
          {
          	// Null or whitespace-only names leave Filter unchanged. Other text passes through
          	// StringUtils.ToSQL and is wrapped in % for a LIKE match anywhere in housename.
          	if(housename!=null &&housename.Trim()!="")
               this.Filter ="housename like " + "'%"+StringUtils.ToSQL(housename)+"%'";
           }
        /// <summary>
        /// 查询--按小区
        /// </summary>
        /// <param name="housezone">小区</param>
          public void Queryhousezone(String housezone)
          {
          	// housezone uses the same contains match. An empty string is skipped rather than
          	// producing a condition.
          	if(housezone!=null &&housezone.Trim()!="")
               this.Filter ="housezone like " + "'%"+StringUtils.ToSQL(housezone)+"%'";
           }
        /// <summary>
        /// 查询--按类型
        /// </summary>
        /// <param name="type">类型</param>
          public void Querytype(String type)
          {
          	// type is a string parameter here, so it is matched as a substring with LIKE rather
          	// than compared as a number.
          	if(type!=null &&type.Trim()!="")
               this.Filter ="type like " + "'%"+StringUtils.ToSQL(type)+"%'";
           }
        /// <summary>
        /// 查询--按交房日
        /// </summary>
        /// <param name="builddate">交房日</param>
          public void Querybuilddate(String builddate)
          {
          	// builddate is also searched as text with LIKE, so the value only has to appear
          	// somewhere inside the column.
          	if(builddate!=null &&builddate.Trim()!="")
               this.Filter ="builddate like " + "'%"+StringUtils.ToSQL(builddate)+"%'";
           }
        /// <summary>
        /// 查询--按总价
        /// </summary>
        /// <param name="sellprice">总价</param>
          public void Querysellprice(Double sellprice)
          {
          		// Unlike the text queries, there is no blank check, so every call sets Filter. The
          		// double is compared with =, so it must equal the stored value exactly; 85 gives
          		// sellprice= 85.
          		this.Filter ="sellprice= " + sellprice;
           }
        /// <summary>
        /// 查询--按总价2
        /// </summary>
        /// <param name="sellprice2">总价2</param>
          public void Querysellprice2(Double sellprice2)
          {
          		// sellprice2 gets the same exact match. Fractional values use double's default
          		// ToString, which follows the current culture.
          		this.Filter ="sellprice2= " + sellprice2;
           }
        /// <summary>
        /// 查询--按面积
        /// </summary>
        /// <param name="area">面积</param>
          public void Queryarea(Double area)
          {
          		// area 120 yields area= 120. The condition holds only for an exactly equal stored
          		// value.
          		this.Filter ="area= " + area;
           }
        /// <summary>
        /// 查询--按面积2
        /// </summary>
        /// <param name="area2">面积2</param>
          public void Queryarea2(Double area2)
          {
          		// Exact equality on area2, set on every call, including a value of 0.
          		this.Filter ="area2= " + area2;
           }
        /// <summary>
        /// 查询--按物业费
        /// </summary>
        /// <param name="wuye">物业费</param>
          public void Querywuye(String wuye)
          {
          	// wuye is searched as text with surrounding %, after StringUtils.ToSQL.
          	if(wuye!=null &&wuye.Trim()!="")
               this.Filter ="wuye like " + "'%"+StringUtils.ToSQL(wuye)+"%'";
           }
        /// <summary>
        /// 查询--按产权
        /// </summary>
        /// <param name="chanquan">产权</param>
          public void Querychanquan(String chanquan)
          {
          	if(chanquan!=null &&chanquan.Trim()!="")
               this.Filter ="chanquan like " + "'%"+StringUtils.ToSQL(chanquan)+"%'";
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
        /// 查询--按总楼层
        /// </summary>
        /// <param name="head">总楼层</param>
          public void Queryhead(String head)
          {
          	// head takes a string, so numbers are matched as text with LIKE rather than by value.
          	if(head!=null &&head.Trim()!="")
               this.Filter ="head like " + "'%"+StringUtils.ToSQL(head)+"%'";
           }
        /// <summary>
        /// 查询--按床楼层
        /// </summary>
        /// <param name="stair">床楼层</param>
          public void Querystair(String stair)
          {
          	if(stair!=null &&stair.Trim()!="")
               this.Filter ="stair like " + "'%"+StringUtils.ToSQL(stair)+"%'";
           }
        /// <summary>
        /// 查询--按总户数
        /// </summary>
        /// <param name="total">总户数</param>
          public void Querytotal(String total)
          {
          	// total is matched as text too. The % on both sides means any total containing the
          	// given characters qualifies.
          	if(total!=null &&total.Trim()!="")
               this.Filter ="total like " + "'%"+StringUtils.ToSQL(total)+"%'";
           }
        /// <summary>
        /// 查询--按户型
        /// </summary>
        /// <param name="housestair">户型</param>
          public void Queryhousestair(String housestair)
          {
          	if(housestair!=null &&housestair.Trim()!="")
               this.Filter ="housestair like " + "'%"+StringUtils.ToSQL(housestair)+"%'";
           }
        /// <summary>
        /// 查询--按结构
        /// </summary>
        /// <param name="structure">结构</param>
          public void Querystructure(String structure)
          {
          	// structure gets the contains match; null input leaves Filter as it was.
          	if(structure!=null &&structure.Trim()!="")
               this.Filter ="structure like " + "'%"+StringUtils.ToSQL(structure)+"%'";
           }
        /// <summary>
        /// 查询--按房屋配套
        /// </summary>
        /// <param name="houseset">房屋配套</param>
          public void Queryhouseset(String houseset)
          {
          	if(houseset!=null &&houseset.Trim()!="")
               this.Filter ="houseset like " + "'%"+StringUtils.ToSQL(houseset)+"%'";
           }
        /// <summary>
        /// 查询--按周边配套
        /// </summary>
        /// <param name="aroundset">周边配套</param>
          public void Queryaroundset(String aroundset)
          {
          	if(aroundset!=null &&aroundset.Trim()!="")
               this.Filter ="aroundset like " + "'%"+StringUtils.ToSQL(aroundset)+"%'";
           }
        /// <summary>
        /// 查询--按交通情况
        /// </summary>
        /// <param name="traffic">交通情况</param>
          public void Querytraffic(String traffic)
          {
          	// traffic text is matched anywhere in the column.
          	if(traffic!=null &&traffic.Trim()!="")
               this.Filter ="traffic like " + "'%"+StringUtils.ToSQL(traffic)+"%'";
           }
        /// <summary>
        /// 查询--按装修情况
        /// </summary>
        /// <param name="fitment">装修情况</param>
          public void Queryfitment(String fitment)
          {
          	if(fitment!=null &&fitment.Trim()!="")
               this.Filter ="fitment like " + "'%"+StringUtils.ToSQL(fitment)+"%'";
           }
        /// <summary>
        /// 查询--按发布日期
        /// </summary>
        /// <param name="regdate">发布日期</param>
          public void Queryregdate(DateTime regdate)
          {
          		// The date is written with InvariantCulture as year-month-day and 24-hour time to
          		// the second, in quotes. Under =, only a regdate equal to that second matches.
          		this.Filter ="regdate= '" + regdate.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'";
           }
        /// <summary>
        /// 查询--按有效期
        /// </summary>
        /// <param name="validdate">有效期</param>
        public void Queryvaliddate(int validdate)
        {
        	// validdate is an int here; 30 becomes validdate= 30.
        	this.Filter ="validdate= "+ validdate;
        }
        /// <summary>
        /// 查询--按备注
        /// </summary>
        /// <param name="beizhu">备注</param>
          public void Querybeizhu(String beizhu)
          {
          	// beizhu follows the same blank check and LIKE pattern.
          	if(beizhu!=null &&beizhu.Trim()!="")
               this.Filter ="beizhu like " + "'%"+StringUtils.ToSQL(beizhu)+"%'";
           }
        /// <summary>
        /// 查询--按联系人
        /// </summary>
        /// <param name="cman">联系人</param>
          public void Querycman(String cman)
          {
          	// cman, ctel, cmobile and cemail below are all text contains matches with a blank
          	// check first.
          	if(cman!=null &&cman.Trim()!="")
               this.Filter ="cman like " + "'%"+StringUtils.ToSQL(cman)+"%'";
           }
        /// <summary>
        /// 查询--按电话
        /// </summary>
        /// <param name="ctel">电话</param>
          public void Queryctel(String ctel)
          {
          	if(ctel!=null &&ctel.Trim()!="")
               this.Filter ="ctel like " + "'%"+StringUtils.ToSQL(ctel)+"%'";
           }
        /// <summary>
        /// 查询--按移动电话
        /// </summary>
        /// <param name="cmobile">移动电话</param>
          public void Querycmobile(String cmobile)
          {
          	if(cmobile!=null &&cmobile.Trim()!="")
               this.Filter ="cmobile like " + "'%"+StringUtils.ToSQL(cmobile)+"%'";
           }
        /// <summary>
        /// 查询--按电子邮件
        /// </summary>
        /// <param name="cemail">电子邮件</param>
          public void Querycemail(String cemail)
          {
          	if(cemail!=null &&cemail.Trim()!="")
               this.Filter ="cemail like " + "'%"+StringUtils.ToSQL(cemail)+"%'";
           }
        /// <summary>
        /// 查询--按发布状态
        /// </summary>
        /// <param name="isvalid">发布状态</param>
        public void Queryisvalid(Int32 isvalid)
        {
        	// isvalid, istop and isurgent take plain integers with no range enforced; 1 gives
        	// isvalid= 1.
        	this.Filter ="isvalid= "+ isvalid;
        }
        /// <summary>
        /// 查询--按置顶
        /// </summary>
        /// <param name="istop">置顶</param>
        public void Queryistop(Int32 istop)
        {
        	// istop 0 gives istop= 0, so a zero value still sets Filter.
        	this.Filter ="istop= "+ istop;
        }
        /// <summary>
        /// 查询--按加急
        /// </summary>
        /// <param name="isurgent">加急</param>
        public void Queryisurgent(Int32 isurgent)
        {
        	// isurgent is compared as an integer with =.
        	this.Filter ="isurgent= "+ isurgent;
        }
        /// <summary>
        /// 查询--按会员编号
        /// </summary>
        /// <param name="memsid">会员编号</param>
        public void Querymemsid(Int32 memsid)
        {
        	// memsid 9 gives memsid= 9, an exact integer match.
        	this.Filter ="memsid= "+ memsid;
        }
        /// <summary>
        /// 查询--按会员类型
        /// </summary>
        /// <param name="memtype">会员类型</param>
          public void Querymemtype(String memtype)
          {
          	// memtype is a string and uses a contains match, unlike the integer memsid filter
          	// above.
          	if(memtype!=null &&memtype.Trim()!="")
               this.Filter ="memtype like " + "'%"+StringUtils.ToSQL(memtype)+"%'";
           }
        /// <summary>
        /// 查询--按总价范围
        /// </summary>
        /// <param name="sellpriceh">总价范围</param>
          public void Querysellpriceh(String sellpriceh)
          {
          	// sellpriceh is text, not a number, so it is searched with LIKE like the other string
          	// columns.
          	if(sellpriceh!=null &&sellpriceh.Trim()!="")
               this.Filter ="sellpriceh like " + "'%"+StringUtils.ToSQL(sellpriceh)+"%'";
           }
        /// <summary>
        /// 查询--按面积范围
        /// </summary>
        /// <param name="areah">面积范围</param>
          public void Queryareah(String areah)
          {
          	// areah gets the same blank check and % wrapping as the other text filters.
          	if(areah!=null &&areah.Trim()!="")
               this.Filter ="areah like " + "'%"+StringUtils.ToSQL(areah)+"%'";
           }
    }
}
