/*
 * Lists the images attached to one record in the admin area. The aboutype query value picks a
 * table, key column, image folder and image cap. AboutFileUp.NewsListD then supplies an id and a
 * picture count, and the page writes an HTML table of the files named <id>_<n>.jpg in that folder.
 * The add link leads to admin_news_imagesup and is hidden once the count reaches the cap. Every
 * row links to admin_news_imagesedit, and only the last row also links to admin_news_imagesdel.
 */
namespace BbsNet.manage.AdminImage
{
	using System;
	using System.Data; 
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using BbsBN;

	public class admin_news_images : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.HyperLink HyperLink2;
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected System.Web.UI.WebControls.Panel PanelImages;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.HtmlControls.HtmlTable TABLE1;
		protected System.Web.UI.WebControls.Label LabelPic;
		public BbsBN.AboutFileUp recordup = new BbsBN.AboutFileUp(); 
		/// <summary>
		/// All three are filled by Page_Load: imageid and picnum from the first result row, and
		/// maxnum from the aboutype mapping.
		/// </summary>
		public int imageid,picnum,maxnum;
		public string tablename,tablefield,imagefile,aboutype;
		private void Page_Load(object sender, System.EventArgs e)
		{
			// The indexer gives null when aboutype is absent, so ToString throws. A value other
			// than 1 to 5 leaves tablename, tablefield and imagefile null and maxnum 0.
			aboutype=Request.QueryString["aboutype"].ToString();
			if (aboutype=="1")
			{  
				tablename="News_List";
				tablefield="NewsId";
				imagefile="AboutNews";
				maxnum=50;
			}   
			if (aboutype=="2")
			{  
				tablename="Prod_Class";
				tablefield="ProdClassId";
				imagefile="ProdClass";
				maxnum=2;
			}
			if (aboutype=="3")
			{  
				tablename="Prod_List";
				tablefield="ProdId";
				imagefile="ProdList";
				maxnum=2;
			}
			if (aboutype=="4")
			{  
				tablename="News_Class";
				tablefield="NewsClassId";
				imagefile="NewsClass";
				maxnum=2;
			}
			if (aboutype=="5")
			{  
				tablename="bbsforum";
				tablefield="MainId";
				imagefile="BBSMainType";
				maxnum=1;
			}

			DataSet ds=new DataSet();
			ds=recordup.NewsListD(Convert.ToInt32(Request.QueryString["id"]),tablename,tablefield);
			// Only row 0 is read. Column 0 is the id used in file names and links, and column 1 is
			// the stored picture count. An empty result throws here.
			imageid = Convert.ToInt32(ds.Tables[tablename].Rows[0][0].ToString());
			picnum = Convert.ToInt32(ds.Tables[tablename].Rows[0][1].ToString());
			HyperLink2.NavigateUrl = "admin_news_imagesup.aspx?id=" + imageid +"&aboutype=" + aboutype;
			
			if (picnum>0)
			{
				PanelImages.Visible=true;
				TABLE1.Visible=false;
			}
			else
			{
				PanelImages.Visible=false;
				TABLE1.Visible=true;
			}
			// Example: aboutype 2 has a cap of 2, so with picnum 2 the add link disappears.
			if (picnum>=maxnum)
				HyperLink2.Visible=false;
			
			LabelPic.Text = "<TABLE borderColor=#6595d6 cellSpacing=0 cellPadding=2 width=97% border=1>";

			// Pictures are numbered from 1, so imageid 7 with picnum 3 gives rows for 7_1.jpg,
			// 7_2.jpg and 7_3.jpg.
			for(int i=0;i<picnum;i++)
			{
				LabelPic.Text = LabelPic.Text + "<TR>";
				LabelPic.Text = LabelPic.Text + "<TD width=20%>图片" + (i + 1) + "</TD>";
				LabelPic.Text = LabelPic.Text + "<TD width=50%><img src=../../JianImages/" + imagefile + "/" + imageid + "_" + (i + 1) + ".jpg  width=200> </TD>";
				// Only the highest-numbered picture gets a delete link, so a deletion can only
				// remove the last number of the sequence.
				if (i==picnum-1)
				{
					LabelPic.Text = LabelPic.Text + "<TD width=30% align=left><a href=admin_news_imagesedit.aspx?id=" + imageid + "&order=" + (i + 1) + "&aboutype=" + aboutype + ">[编辑]</a><a href=admin_news_imagesdel.aspx?id=" + imageid + "&order=" + (i + 1) + "&aboutype=" + aboutype + ">[删除]<a></TD>";
				}
				else
				{
					LabelPic.Text = LabelPic.Text + "<TD width=30% align=left><a href=admin_news_imagesedit.aspx?id=" + imageid + "&order=" + (i + 1) + "&aboutype=" + aboutype + ">[编辑]</a></TD>";
				}
			LabelPic.Text = LabelPic.Text + "</TR>";
			}
			LabelPic.Text = LabelPic.Text + "</TABLE>";

		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
