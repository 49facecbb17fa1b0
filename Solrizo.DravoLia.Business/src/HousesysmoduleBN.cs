/*
 * Gives pages a business layer over the housesysmodule table. Add, Edit, Delete and Get go to a
 * HousesysmoduleDB on the base's curDBOperater. GetList reads the sid, type, name and code columns
 * through CommonGetList. Query methods set the inherited Filter, with like matching for text and
 * equality for sid.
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
	///Housesysmodule业务类
	/// </summary>
	public class HousesysmoduleBN : BaseBusiness
	{
		HousesysmoduleDB db = null;
		public HousesysmoduleBN(Page page) : base(page) { db = new HousesysmoduleDB(curDBOperater); }
        public HousesysmoduleBN(Page page, DBOperate oper) : base(page, oper) { db = new HousesysmoduleDB(curDBOperater); }
        /// <summary>
        /// Hides rather than overrides the base Dispose; once it runs, db is null and every
        /// single-record method throws NullReferenceException.
        /// </summary>
        public new void Dispose() { base.Dispose(); if (db != null) { db = null; } }
		public bool Add(HousesysmoduleDT detail)
		{
			bool flag = false;
			try {flag = db.Add(detail);}
			catch(Exception e){throw e;}
			finally{}
			return flag;
		}
		public bool Edit(HousesysmoduleDT detail)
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
		public HousesysmoduleDT Get(int sid)
		{
			HousesysmoduleDT hd = null;
			try { hd = db.Get(sid); }
			catch (Exception e) { throw e; }
			finally { }
			return hd;
		}
		public DataTable GetList() {
			// No Order is set, so the result order depends on what the inherited Order already
			// holds.
			DBFieldList = "sid,type,name,code";
			DBTable = "housesysmodule";
			return CommonGetList();
		}
		/// <summary>
		/// sid 3 produces "sid= 3".
		/// </summary>
		public void Querysid(int sid) { Filter = "sid= " + sid; }
		public void Querytype(string type) {
			if (type != null && type.Trim() != "") { Filter = "type like '%" + StringUtils.ToSQL(type) + "%'"; }
		}
		public void Queryname(string name) {
			if (name != null && name.Trim() != "") { Filter = "name like '%" + StringUtils.ToSQL(name) + "%'"; }
		}
		public void Querycode(string code) {
			// A null or whitespace-only code leaves Filter untouched; any other value is matched
			// as a substring after StringUtils.ToSQL.
			if (code != null && code.Trim() != "") { Filter = "code like '%" + StringUtils.ToSQL(code) + "%'"; }
		}
	}
}
