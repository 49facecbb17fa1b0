/*
 * Gives pages a business layer over the househire table. Add, Edit, Delete and Get go straight to
 * a HousehireDB bound to the base's curDBOperater. The list read sets the inherited field list,
 * table and order, then calls CommonGetList. Each Query method writes one condition into the
 * inherited Filter, which GetList leaves alone, so Query calls come before GetList. Text queries
 * become substring like matches and are skipped for null or blank input; numeric and date queries
 * become exact equality.
 */
using System;
using System.Data;
using System.Web.UI;
using Solrizo.DravoLia.Structure;
using Solrizo.DravoLia.DB;
using Solrizo.DravoLia.BaseClass;
using Solrizo.Common.Database;
using Solrizo.Utils;

namespace Solrizo.DravoLia.Business
{
	/// <summary>
	///Househire业务类
	/// </summary>
	public class HousehireBN : BaseBusiness
	{
		/// <summary>
		/// Data-access object used by every single-record call. It is null again after Dispose, and
		/// then Add, Edit, Delete and Get throw NullReferenceException until GetTopList builds a
		/// new one.
		/// </summary>
		HousehireDB db = null;
		/// <summary>
		/// The base constructor runs first, so the DB object is bound to curDBOperater as the base
		/// has left it.
		/// </summary>
		public HousehireBN(Page page) : base(page) { db = new HousehireDB(curDBOperater); }
        public HousehireBN(Page page, DBOperate oper) : base(page, oper) { db = new HousehireDB(curDBOperater); }
        /// <summary>
        /// Declared with new rather than override, so it only runs through a HousehireBN-typed
        /// reference; a call through BaseBusiness reaches just the base Dispose and leaves db set.
        /// </summary>
        public new void Dispose() { base.Dispose(); if (db != null) { db = null; } }
		public bool Add(HousehireDT detail)
		{
			bool flag = false;
			// The result is exactly what HousehireDB.Add reports; any exception reaches the
			// caller, so false comes back only when the DB layer itself returns false.
			try {flag = db.Add(detail);}
			catch(Exception e){throw e;}
			finally{}
			return flag;
		}
		public bool Edit(HousehireDT detail)
		{
			bool flag = false;
			try {flag = db.Edit(detail);}
			catch(Exception e){throw e;}
			finally{}
			return flag;
		}
		public bool Delete(int sid)
		{
			bool flag = false;
			try {flag = db.Delete(sid);}
			catch(Exception e){throw e;}
			finally{}
			return flag;
		}
		public HousehireDT Get(int sid)
		{
			HousehireDT hd = null;
			try { hd = db.Get(sid); }
			catch (Exception e) { throw e; }
			finally { }
			return hd;
		}
		public DataTable GetList() {
			// These assignments go to inherited state just before CommonGetList. Filter is not
			// touched, so any value an earlier Query call stored is still in place; newest regdate
			// comes first.
			DBFieldList = "sid,housename,housezone,type,sellprice,sellprice2,area,area2,wuye,address,head,stair,total,housestair,structure,houseset,aroundset,traffic,fitment,regdate,validdate,beizhu,cman,ctel,cmobile,cemail,isvalid,istop,isurgent,memsid,memtype,sellpriceh,areah";
			DBTable = "househire";
			Order = "regdate desc";
			return CommonGetList();
		}
		public DataTable GetTopList(int top, string condition)
		{
			// Replaces the db field with a fresh HousehireDB before delegating, so later
			// single-record calls use this instance too, and a disposed object works for them
			// again.
			db = new HousehireDB(curDBOperater);
			DataTable dt = db.GetTopList(top, condition);
			return dt;
		}
		/// <summary>
		/// The int is appended directly, so sid 42 gives the filter "sid= 42".
		/// </summary>
		public void Querysid(int sid) { Filter = "sid= " + sid; }
		public void Queryhousename(string housename) {
			// Null, empty or whitespace-only input leaves Filter unchanged. Otherwise the value
			// passes through StringUtils.ToSQL and is wrapped in % on both sides, so "park"
			// matches any housename containing it.
			if (housename != null && housename.Trim() != "") { Filter = "housename like '%" + StringUtils.ToSQL(housename) + "%'"; }
		}
		public void Queryhousezone(string housezone) {
			if (housezone != null && housezone.Trim() != "") { Filter = "housezone like '%" + StringUtils.ToSQL(housezone) + "%'"; }
		}
		public void Querytype(string type) {
			if (type != null && type.Trim() != "") { Filter = "type like '%" + StringUtils.ToSQL(type) + "%'"; }
		}
		public void Querysellprice(double sellprice){ Filter = "sellprice= " + sellprice; }
		public void Querysellprice2(double sellprice2){ Filter = "sellprice2= " + sellprice2; }
		public void Queryarea(double area){ Filter = "area= " + area; }
		public void Queryarea2(double area2){ Filter = "area2= " + area2; }
		public void Querywuye(string wuye) {
			if (wuye != null && wuye.Trim() != "") { Filter = "wuye like '%" + StringUtils.ToSQL(wuye) + "%'"; }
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
		/// Uses the invariant culture so the literal keeps the yyyy-MM-dd HH:mm:ss shape whatever
		/// the server culture. Being equality, it matches only rows stored with that exact second.
		/// </summary>
		public void Queryregdate(DateTime regdate){ Filter = "regdate= '" + regdate.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'"; }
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
		public void Queryisvalid(int isvalid){ Filter = "isvalid= " + isvalid; }
		public void Queryistop(int istop){ Filter = "istop= " + istop; }
		public void Queryisurgent(int isurgent){ Filter = "isurgent= " + isurgent; }
		public void Querymemsid(int memsid){ Filter = "memsid= " + memsid; }
		public void Querymemtype(string memtype) {
			if (memtype != null && memtype.Trim() != "") { Filter = "memtype like '%" + StringUtils.ToSQL(memtype) + "%'"; }
		}
		/// <summary>
		/// sellpriceh and areah are text columns matched with like, unlike the double sellprice and
		/// area columns, which use equality.
		/// </summary>
		public void Querysellpriceh(string sellpriceh) {
			if (sellpriceh != null && sellpriceh.Trim() != "") { Filter = "sellpriceh like '%" + StringUtils.ToSQL(sellpriceh) + "%'"; }
		}
		public void Queryareah(string areah) {
			if (areah != null && areah.Trim() != "") { Filter = "areah like '%" + StringUtils.ToSQL(areah) + "%'"; }
		}
	}
}
