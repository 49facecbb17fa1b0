/*
 * Builds the admin menu: ChannelRepeater fills tables channelp and channel, a relation links each
 * child's ChannelParent to a parent's ChannelId, and only channelp is bound.
 */
namespace BbsNet.manage
{
	using System;
	using System.Data;

	/// <summary>
	/// 论坛管理菜单：AboutManage.ChannelRepeater 取出栏目（ChannelParent=0）和各栏目下的页面。
	/// </summary>
	public class menu : parentpage
	{
		protected System.Web.UI.WebControls.Repeater Repeater1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			DataSet ds=new BbsBN.AboutManage().ChannelRepeater("channelp","channel");
			// Passing false skips creating constraints, so a child row whose parent is missing
			// does not throw.
			ds.Relations.Add("channel",ds.Tables["channelp"].Columns["ChannelId"],ds.Tables["channel"].Columns["ChannelParent"],false);
			Repeater1.DataSource=ds.Tables["channelp"];
			Repeater1.DataBind();
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
