/*
 * Gives pages a business layer over the housesell table. Add, Edit, Delete and Get call a
 * HousesellDB bound to the base's curDBOperater. Lists are read through the inherited
 * CommonGetList after field list, table and order are set. Query methods store one condition each
 * in the inherited Filter for the parameterless GetList. GetList(condition) instead puts the given
 * text into Filter directly. Price and area are rounded to two decimals in both list reads, while
 * perprice is returned as stored.
 */
using System;
using System.Data;
using System.Globalization;
using System.Web.UI;
using Solrizo.DravoLia.Structure;
using Solrizo.DravoLia.DB;
using Solrizo.DravoLia.BaseClass;
using Solrizo.Common.Database;
using Solrizo.Utils;

namespace Solrizo.DravoLia.Business
{
	/// <summary>
	///Housesell业务类
	/// </summary>
	public class HousesellBN : BaseBusiness
	{
		/// <summary>
		/// Single-record data-access object; null after Dispose until GetTopList creates a new one.
		/// </summary>
		HousesellDB db = null;
		public HousesellBN(Page page) : base(page) { db = new HousesellDB(curDBOperater); }
        /// <summary>
        /// The supplied DBOperate goes to the base constructor, and db is then built from
        /// curDBOperater, the operater the base holds after construction.
        /// </summary>
        public HousesellBN(Page page, DBOperate oper) : base(page, oper) { db = new HousesellDB(curDBOperater); }
        /// <summary>
        /// Hides the base Dispose with new, so only calls through a HousesellBN-typed variable
        /// reach this body and clear db.
        /// </summary>
        public new void Dispose() { base.Dispose(); if (db != null) { db = null; } }
		public bool Add(HousesellDT detail)
		{
			bool flag = false;
			try {flag = db.Add(detail);}
			catch(Exception e){throw e;}
			finally{}
			return flag;
		}
		public bool Edit(HousesellDT detail)
		{
			bool flag = false;
			// Passes the detail straight to HousesellDB.Edit; its result is returned as is, and
			// exceptions reach the caller.
			try {flag = db.Edit(detail);}
			catch(Exception e){throw e;}
			finally{}
			return flag;
		}
		public bool Delete(int sid)
		{
			bool flag = false;
			// Whether a missing sid yields false or an exception is decided entirely by
			// HousesellDB.Delete.
			try {flag = db.Delete(sid);}
			catch(Exception e){throw e;}
			finally{}
			return flag;
		}
		public HousesellDT Get(int sid)
		{
			HousesellDT hd = null;
			try { hd = db.Get(sid); }
			catch (Exception e) { throw e; }
			finally { }
			return hd;
		}
		public DataTable GetList() {
			// Aliasing the rounded expressions back to sellprice and area lets consumers use the
			// plain column names; for example, 120.456 is listed as 120.46.
			DBFieldList = "sid,housename,housezone,type,builddate,round(sellprice,2) as sellprice,perprice,round(area,2) as area,areaexplain,wuye,chanquan,address,head,stair,total,housestair,structure,houseset,aroundset,traffic,fitment,regdate,validdate,beizhu,cman,ctel,cmobile,cemail,isvalid,istop,isurgent,logo,memsid,memtype,bianhao,param1";
			DBTable = "housesell";
			Order = "regdate desc";
			return CommonGetList();
		}
		public DataTable GetList(string condition) {
			// Must stay identical to the column list above so both overloads return the same
			// shape.
			DBFieldList = "sid,housename,housezone,type,builddate,round(sellprice,2) as sellprice,perprice,round(area,2) as area,areaexplain,wuye,chanquan,address,head,stair,total,housestair,structure,houseset,aroundset,traffic,fitment,regdate,validdate,beizhu,cman,ctel,cmobile,cemail,isvalid,istop,isurgent,logo,memsid,memtype,bianhao,param1";
			DBTable = "housesell";
			// Stored without escaping and replaces whatever Query methods put in Filter, so the
			// caller owns the whole expression.
			Filter = condition;
			Order = "regdate desc";
			return CommonGetList();
		}
		public DataTable GetTopList(int top, string condition)
		{
			// Rebuilds the db field on the current operater, so this object's single-record calls
			// afterwards go through the new instance.
			db = new HousesellDB(curDBOperater);
			DataTable dt = db.GetTopList(top, condition);
			return dt;
		}
		/// <summary>
		/// Appends the int as is, giving "sid= 15" for 15.
		/// </summary>
		public void Querysid(int sid) { Filter = "sid= " + sid; }
		public void Queryhousename(string housename) {
			// Skipped for null or whitespace-only input, leaving any earlier Filter in place.
			// Otherwise it becomes a like '%...%' match after StringUtils.ToSQL.
			if (housename != null && housename.Trim() != "") { Filter = "housename like '%" + StringUtils.ToSQL(housename) + "%'"; }
		}
		public void Queryhousezone(string housezone) {
			if (housezone != null && housezone.Trim() != "") { Filter = "housezone like '%" + StringUtils.ToSQL(housezone) + "%'"; }
		}
		public void Querytype(string type) {
			if (type != null && type.Trim() != "") { Filter = "type like '%" + StringUtils.ToSQL(type) + "%'"; }
		}
		public void Querybuilddate(string builddate) {
			if (builddate != null && builddate.Trim() != "") { Filter = "builddate like '%" + StringUtils.ToSQL(builddate) + "%'"; }
		}
		public void Querysellprice(double sellprice){ Filter = "sellprice= " + sellprice; }
		/// <summary>
		/// Exact equality on a double: 3500.5 matches only rows whose stored perprice equals that
		/// value exactly.
		/// </summary>
		public void Queryperprice(double perprice){ Filter = "perprice= " + perprice; }
		public void Queryarea(double area){ Filter = "area= " + area; }
		/// <summary>
		/// Text columns such as areaexplain and chanquan use the same like pattern, so any row
		/// containing the given fragment matches.
		/// </summary>
		public void Queryareaexplain(string areaexplain) {
			if (areaexplain != null && areaexplain.Trim() != "") { Filter = "areaexplain like '%" + StringUtils.ToSQL(areaexplain) + "%'"; }
		}
		public void Querywuye(string wuye) {
			if (wuye != null && wuye.Trim() != "") { Filter = "wuye like '%" + StringUtils.ToSQL(wuye) + "%'"; }
		}
		public void Querychanquan(string chanquan) {
			if (chanquan != null && chanquan.Trim() != "") { Filter = "chanquan like '%" + StringUtils.ToSQL(chanquan) + "%'"; }
		}
		public void Queryaddress(string address) {
			if (address != null && address.Trim() != "") { Filter = "address like '%" + StringUtils.ToSQL(address) + "%'"; }
		}
		public void Queryhead(string head) {
			if (head != null && head.Trim() != "") { Filter = "head like '%" + StringUtils.ToSQL(head) + "%'"; }
		}
		public void Querystair(string stair) {
			if (stair != null && stair.Trim() != "") { Filter = "stair like '%" + StringUtils.ToSQL(stair) + "%'"; }
		}
		public void Querytotal(string total) {
			if (total != null && total.Trim() != "") { Filter = "total like '%" + StringUtils.ToSQL(total) + "%'"; }
		}
		public void Queryhousestair(string housestair) {
			if (housestair != null && housestair.Trim() != "") { Filter = "housestair like '%" + StringUtils.ToSQL(housestair) + "%'"; }
		}
		public void Querystructure(string structure) {
			if (structure != null && structure.Trim() != "") { Filter = "structure like '%" + StringUtils.ToSQL(structure) + "%'"; }
		}
		public void Queryhouseset(string houseset) {
			if (houseset != null && houseset.Trim() != "") { Filter = "houseset like '%" + StringUtils.ToSQL(houseset) + "%'"; }
		}
		public void Queryaroundset(string aroundset) {
			if (aroundset != null && aroundset.Trim() != "") { Filter = "aroundset like '%" + StringUtils.ToSQL(aroundset) + "%'"; }
		}
		public void Querytraffic(string traffic) {
			if (traffic != null && traffic.Trim() != "") { Filter = "traffic like '%" + StringUtils.ToSQL(traffic) + "%'"; }
		}
		public void Queryfitment(string fitment) {
			if (fitment != null && fitment.Trim() != "") { Filter = "fitment like '%" + StringUtils.ToSQL(fitment) + "%'"; }
		}
		/// <summary>
		/// Uses CultureInfo.InvariantCulture from the imported namespace so the yyyy-MM-dd HH:mm:ss
		/// literal is culture-independent; equality restricts the match to that exact second.
		/// </summary>
		public void Queryregdate(DateTime regdate){ Filter = "regdate= '" + regdate.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'"; }
		public void Queryvaliddate(int validdate){ Filter = "validdate= " + validdate; }
		public void Querybeizhu(string beizhu) {
			if (beizhu != null && beizhu.Trim() != "") { Filter = "beizhu like '%" + StringUtils.ToSQL(beizhu) + "%'"; }
		}
		public void Querycman(string cman) {
			if (cman != null && cman.Trim() != "") { Filter = "cman like '%" + StringUtils.ToSQL(cman) + "%'"; }
		}
		public void Queryctel(string ctel) {
			if (ctel != null && ctel.Trim() != "") { Filter = "ctel like '%" + StringUtils.ToSQL(ctel) + "%'"; }
		}
		public void Querycmobile(string cmobile) {
			if (cmobile != null && cmobile.Trim() != "") { Filter = "cmobile like '%" + StringUtils.ToSQL(cmobile) + "%'"; }
		}
		public void Querycemail(string cemail) {
			if (cemail != null && cemail.Trim() != "") { Filter = "cemail like '%" + StringUtils.ToSQL(cemail) + "%'"; }
		}
		/// <summary>
		/// isvalid, istop and isurgent are compared as plain ints, and the code puts no range on
		/// the value.
		/// </summary>
		public void Queryisvalid(int isvalid){ Filter = "isvalid= " + isvalid; }
		public void Queryistop(int istop){ Filter = "istop= " + istop; }
		public void Queryisurgent(int isurgent){ Filter = "isurgent= " + isurgent; }
		public void Querylogo(string logo) {
			if (logo != null && logo.Trim() != "") { Filter = "logo like '%" + StringUtils.ToSQL(logo) + "%'"; }
		}
		/// <summary>
		/// memsid is an int equality, while memtype below is a text like match.
		/// </summary>
		public void Querymemsid(int memsid){ Filter = "memsid= " + memsid; }
		public void Querymemtype(string memtype) {
			if (memtype != null && memtype.Trim() != "") { Filter = "memtype like '%" + StringUtils.ToSQL(memtype) + "%'"; }
		}
		public void Querybianhao(string bianhao) {
			if (bianhao != null && bianhao.Trim() != "") { Filter = "bianhao like '%" + StringUtils.ToSQL(bianhao) + "%'"; }
		}
		/// <summary>
		/// Last of the text queries; same null or blank skip and %...% wrapping as the others.
		/// </summary>
		public void Queryparam1(string param1) {
			if (param1 != null && param1.Trim() != "") { Filter = "param1 like '%" + StringUtils.ToSQL(param1) + "%'"; }
		}
	}
}
