/*
 * Lets the signed-in user change their password. Page_Load copies the user id from session into a
 * hidden field and adds a client-side check to the submit button. The server click handler reloads
 * that user, compares the Cipher.EncryptMD5 form of the current-password input with the stored
 * value, and on a match saves the encoded new password.
 */
namespace Solrizo.DravoLia.Web.manage
{
	public class changepwd : Solrizo.DravoLia.BaseClass.BasePage
	{
		protected System.Web.UI.HtmlControls.HtmlInputText pwd1;
		protected System.Web.UI.HtmlControls.HtmlInputText pwd2;
		protected System.Web.UI.HtmlControls.HtmlInputText pwd3;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnSubmit;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Returning the script's result means a false result cancels the click before any post
			// back.
			bnSubmit.Attributes.Add("onclick","return CheckFeedback();");
			//设置id
			Hidden1.Value = this.Session["User.ID"].ToString();
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(System.EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.bnSubmit.ServerClick += new System.EventHandler(this.bnSubmit_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void bnSubmit_ServerClick(object sender, System.EventArgs e)
		{
			Solrizo.DravoLia.Business.HousesysuserBN userobj = new Solrizo.DravoLia.Business.HousesysuserBN(this);
			Solrizo.DravoLia.Structure.HousesysuserDT userDT = userobj.Get(System.Convert.ToInt32(Hidden1.Value));
			string oldpwd = Solrizo.Common.Cipher.EncryptMD5(pwd1.Value);
			string newpwd = Solrizo.Common.Cipher.EncryptMD5(pwd2.Value);
			// Both sides are encoded strings, so a mismatch shows the error and leaves the record
			// unchanged.
			if(userDT.password != oldpwd)
				Solrizo.DravoLia.BaseClass.CommonDialog.Show("当前密码输入有误,请重新输入!");
			else
			{
				userDT.password = newpwd;
				userobj.Edit(userDT);
				Solrizo.DravoLia.BaseClass.CommonDialog.Show("密码修改成功!");
			}
		 }
	}
}
