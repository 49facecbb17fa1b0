using System;
using System.Data;
using System.Web;
using System.Web.UI;
using Solrizo.Common.Database;
using Solrizo.Utils;
using Solrizo.DravoLia.Structure;
using Solrizo.DravoLia.DB;

namespace Solrizo.DravoLia.Business
{
	#region 会员（企业会员）
	/// <summary>
	///会员（企业会员）操作的组合类.
	/// </summary>
	public class MembercompanyBN:Solrizo.DravoLia.BaseClass.BaseBusiness
	{
		private MembercompanyDB db=null;

		/// <summary>
		/// Initializes a new instance of the <see cref="MembercompanyBN"/> class.
		/// </summary>
		/// <param name="page">当前执行页面.</param>
		public MembercompanyBN(System.Web.UI.Page page):base(page)
		{
			db=new MembercompanyDB(curDBOperater);
		}

		public MembercompanyBN(System.Web.UI.Page page, DBOperate oper) : base(page, oper)
		{
			this.db = new MembercompanyDB(this.curDBOperater);
		}

		/// <summary>
		/// 释放资源
		/// </summary>
		public void Dispose()
		{
			base.Dispose();

			if(db!=null)
				db=null;
		}
        /// <summary>
        /// 获取会员情况
        /// </summary>
        public DataTable GetMemberInfo(string type, string state)
        {
            return db.GetMemberInfo(type, state);
        }

		/// <summary>
		/// 添加.
		/// </summary>
		/// <param name="detail">会员（企业会员）DT.</param>
		public bool Add(MembercompanyDT detail)
		{
			bool ret=false;

			try
			{
				ret=db.Add(detail);
			}
			catch(Exception exp)
			{
				throw exp;
			}
			finally
			{
			}

			return ret;
		}

		/// <summary>
		/// 添加并返回ID.
		/// </summary>
		/// <param name="detail">会员（企业会员）DT.</param>
		public int AddId(MembercompanyDT detail)
		{
			int ret=0;

			try
			{
				ret=db.AddId(detail);
			}
			catch(Exception exp)
			{
				throw exp;
			}
			finally
			{
			}

			return ret;
		}

		/// <summary>
		/// 修改.
		/// </summary>
		/// <param name="detail">会员（企业会员）DT.</param>
		public bool Edit(MembercompanyDT detail)
		{
			bool ret=false;

			try
			{
				ret=db.Edit(detail);
			}
			catch(Exception exp)
			{
				throw exp;
			}
			finally
			{
			}

			return ret;
		}

		/// <summary>
		/// 删除会员（企业会员）.
		/// </summary>
		/// <param name="sid">会员（企业会员）的ID.</param>
		public bool Delete(int sid)
		{
			bool ret=false;

			try
			{
				ret=db.Delete(sid);
			}
			catch(Exception exp)
			{
				throw exp;
			}
			finally
			{
			}

			return ret;
		}

		/// <summary>
		/// 获取会员（企业会员）.
		/// </summary>
		/// <param name="sid">会员（企业会员）的ID.</param>
		public MembercompanyDT Get(int sid)
		{
			MembercompanyDT ret=null;

			try
			{
				ret=db.Get(sid);
			}
			catch(Exception exp)
			{
				throw exp;
			}
			finally
			{
			}

			return ret;
		}

		/// <summary>
		/// 查询会员（企业会员）.
		/// </summary>
		public DataTable GetList()
		{
			base.DBFieldList="sid,username,password,name,email,phone,question,answer,permlist,regdate,type,state,param1,param2,param3,loginnum,money";
			base.DBTable="membercompany";

			return base.CommonGetList();
		}
//------------------------------按字段查询开始------------------------------
	    /// <summary>
	    ///按序号查询.
	    /// </summary>
	    /// <param name="sid">序号.</param >
	    public void Querysid(int sid)
	    {
	    	base.Filter="sid= "+sid;
	    }

	    /// <summary>
	    ///按用户名查询.
	    /// </summary>
	    /// <param name="username">用户名.</param >
	    public void Queryusername(string username)
	    {
	    	if(username!=null && username.Trim()!="")
	    		base.Filter="username = '"+ StringUtils.ToSQL(username) +"'";
	    }

	    /// <summary>
	    ///按密码查询.
	    /// </summary>
	    /// <param name="password">密码.</param >
	    public void Querypassword(string password)
	    {
	    	if(password!=null && password.Trim()!="")
	    		base.Filter="password = '"+ StringUtils.ToSQL(password) +"'";
	    }

	    /// <summary>
	    ///按姓名查询.
	    /// </summary>
	    /// <param name="name">姓名.</param >
	    public void Queryname(string name)
	    {
	    	if(name!=null && name.Trim()!="")
	    		base.Filter="name like '%"+ StringUtils.ToSQL(name) +"%'";
	    }

	    /// <summary>
	    ///按电子邮箱查询.
	    /// </summary>
	    /// <param name="email">电子邮箱.</param >
	    public void Queryemail(string email)
	    {
	    	if(email!=null && email.Trim()!="")
	    		base.Filter="email like '%"+ StringUtils.ToSQL(email) +"%'";
	    }

	    /// <summary>
	    ///按手机查询.
	    /// </summary>
	    /// <param name="phone">手机.</param >
	    public void Queryphone(string phone)
	    {
	    	if(phone!=null && phone.Trim()!="")
	    		base.Filter="phone like '%"+ StringUtils.ToSQL(phone) +"%'";
	    }

	    /// <summary>
	    ///按密码问题查询.
	    /// </summary>
	    /// <param name="question">密码问题.</param >
	    public void Queryquestion(string question)
	    {
	    	if(question!=null && question.Trim()!="")
	    		base.Filter="question like '%"+ StringUtils.ToSQL(question) +"%'";
	    }

	    /// <summary>
	    ///按密码答案查询.
	    /// </summary>
	    /// <param name="answer">密码答案.</param >
	    public void Queryanswer(string answer)
	    {
	    	if(answer!=null && answer.Trim()!="")
	    		base.Filter="answer like '%"+ StringUtils.ToSQL(answer) +"%'";
	    }

	    /// <summary>
	    ///按权限菜单指针查询.
	    /// </summary>
	    /// <param name="permlist">权限菜单指针.</param >
	    public void Querypermlist(string permlist)
	    {
	    	if(permlist!=null && permlist.Trim()!="")
	    		base.Filter="permlist like '%"+ StringUtils.ToSQL(permlist) +"%'";
	    }

	    /// <summary>
	    ///按注册日期查询.
	    /// </summary>
	    /// <param name="regdate">注册日期.</param >
	    public void Queryregdate(DateTime regdate)
	    {
	    	base.Filter="regdate= '"+regdate.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)+"'";
	    }

	    /// <summary>
	    ///按类型查询.
	    /// </summary>
	    /// <param name="type">类型.</param >
	    public void Querytype(int type)
	    {
	    	base.Filter="type= "+type;
	    }

	    /// <summary>
	    ///按状态查询.
	    /// </summary>
	    /// <param name="state">状态.</param >
	    public void Querystate(int state)
	    {
	    	base.Filter="state= "+state;
	    }

	    /// <summary>
	    ///按备用字段查询.
	    /// </summary>
	    /// <param name="param1">备用字段.</param >
	    public void Queryparam1(string param1)
	    {
	    	if(param1!=null && param1.Trim()!="")
	    		base.Filter="param1 like '%"+ StringUtils.ToSQL(param1) +"%'";
	    }

	    /// <summary>
	    ///按保留1查询.
	    /// </summary>
	    /// <param name="param2">保留1.</param >
	    public void Queryparam2(string param2)
	    {
	    	if(param2!=null && param2.Trim()!="")
	    		base.Filter="param2 like '%"+ StringUtils.ToSQL(param2) +"%'";
	    }

	    /// <summary>
	    ///按保留2查询.
	    /// </summary>
	    /// <param name="param3">保留2.</param >
	    public void Queryparam3(string param3)
	    {
	    	if(param3!=null && param3.Trim()!="")
	    		base.Filter="param3 like '%"+ StringUtils.ToSQL(param3) +"%'";
	    }

	    /// <summary>
	    ///按登陆次数查询.
	    /// </summary>
	    /// <param name="loginnum">登陆次数.</param >
	    public void Queryloginnum(int loginnum)
	    {
	    	base.Filter="loginnum= "+loginnum;
	    }

	    /// <summary>
	    ///按金额查询.
	    /// </summary>
	    /// <param name="money">金额.</param >
	    public void Querymoney(double money)
	    {
	    	base.Filter="money= "+money;
	    }
//------------------------------按字段查询结束------------------------------
	}
	#endregion
}
