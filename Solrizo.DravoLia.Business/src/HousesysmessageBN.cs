/*
 * Gives pages a business layer over the housesysmessage table. Single-record calls go to a
 * HousesysmessageDB on the base's curDBOperater. GetList reads seven columns through CommonGetList
 * with no ordering of its own. Query methods fill the inherited Filter, and GetTopList hands its
 * arguments to the DB object without rebuilding it.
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
	///Housesysmessage业务类
	/// </summary>
	public class HousesysmessageBN : BaseBusiness
	{
		HousesysmessageDB db = null;
		/// <summary>
		/// The base constructor runs first, so db binds to the curDBOperater the base holds by
		/// then.
		/// </summary>
		public HousesysmessageBN(Page page) : base(page) { db = new HousesysmessageDB(curDBOperater); }
        public HousesysmessageBN(Page page, DBOperate oper) : base(page, oper) { db = new HousesysmessageDB(curDBOperater); }
        public new void Dispose() { base.Dispose(); if (db != null) { db = null; } }
		public bool Add(HousesysmessageDT detail)
		{
			bool flag = false;
			try {flag = db.Add(detail);}
			catch(Exception e){throw e;}
			finally{}
			return flag;
		}
		public bool Edit(HousesysmessageDT detail)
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
		public HousesysmessageDT Get(int sid)
		{
			HousesysmessageDT hd = null;
			try { hd = db.Get(sid); }
			catch (Exception e) { throw e; }
			finally { }
			return hd;
		}
		public DataTable GetList() {
			// No Order is assigned here, so the row order is whatever the inherited Order already
			// holds.
			DBFieldList = "sid,title,content,senddate,member,isqun,param1";
			DBTable = "housesysmessage";
			return CommonGetList();
		}
		public void Querysid(int sid) { Filter = "sid= " + sid; }
		public void Querytitle(string title) {
			if (title != null && title.Trim() != "") { Filter = "title like '%" + StringUtils.ToSQL(title) + "%'"; }
		}
		public void Querycontent(string content) {
			if (content != null && content.Trim() != "") { Filter = "content like '%" + StringUtils.ToSQL(content) + "%'"; }
		}
		/// <summary>
		/// The invariant culture fixes the yyyy-MM-dd HH:mm:ss literal; only messages stored at
		/// that exact second match.
		/// </summary>
		public void Querysenddate(DateTime senddate){ Filter = "senddate= '" + senddate.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'"; }
		public void Querymember(string member) {
			if (member != null && member.Trim() != "") { Filter = "member like '%" + StringUtils.ToSQL(member) + "%'"; }
		}
		/// <summary>
		/// isqun is compared as a plain int.
		/// </summary>
		public void Queryisqun(int isqun){ Filter = "isqun= " + isqun; }
		public void Queryparam1(string param1) {
			if (param1 != null && param1.Trim() != "") { Filter = "param1 like '%" + StringUtils.ToSQL(param1) + "%'"; }
		}
        public DataTable GetTopList(int top, string membername)
        {
            // Unlike the other GetTopList methods, this one reuses the existing db field, so after
            // Dispose it throws NullReferenceException. membername is passed on without
            // StringUtils.ToSQL.
            return db.GetTopList(top, membername);
        }
	}
}
