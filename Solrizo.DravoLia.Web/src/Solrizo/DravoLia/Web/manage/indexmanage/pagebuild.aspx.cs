/*
 * Regenerates the site's static pages and script fragments from database content, one button per
 * output file. Eight handlers load a template record through PageindexBN, replace its $-prefixed
 * placeholders one at a time with generated link lists, ad blocks and tables, and overwrite an
 * .htm file under the web root. The other eight build a file made only of document.write
 * statements, with row values escaped by ScriptText so they can sit inside single-quoted script
 * strings. The only instance state the handlers share is the Article field, used by those that
 * fill a $bbs placeholder. Each click is independent, and each handler ends by showing the success
 * message through CommonDialog.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Solrizo.DravoLia.BaseClass;
using Solrizo.DravoLia.Business ;
using Solrizo.DravoLia.Structure; 
using Solrizo.Utils;
using BbsBN;

namespace Solrizo.DravoLia.Web.manage.indexmanage
{
	/// <summary>
	///		pagebuild 的摘要说明。
	/// </summary>
	public class pagebuild : BasePage
	{
		/// <summary>
		/// Each field is bound by ASP.NET to the button in the page markup with the same id.
		/// InitializeComponent attaches exactly one ServerClick handler to each of these sixteen
		/// buttons, so renaming a field means renaming the markup id as well.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputButton bnindex;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnnews;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnloupan;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnSell;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnBuy;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnLend;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnHire;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnHezu;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnZhiye;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnGongjj;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnCompany;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnZhuang;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnLaw;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnGuide1;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnGuide2;
		protected System.Web.UI.HtmlControls.HtmlInputButton bnLawl;
		/// <summary>
		/// Forum data source for the handlers that fill $bbs. ArticleTopRepeater is called with a
		/// row count and the table name "bbsarticle", and only the first table of the returned
		/// DataSet is read. The object is created once per page instance, so each request gets its
		/// own.
		/// </summary>
		private MainTable Article = new MainTable();
		/// <summary>
		/// Load does nothing. All of the work happens in the click handlers, which run later in the
		/// same postback.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Turns any cell value into HTML-safe text. Convert.ToString maps null and DBNull to an
		/// empty string, and HtmlEncode turns characters such as &lt;, &gt; and &amp; into
		/// entities, so a title "a&lt;b" is written as "a&amp;lt;b".
		/// </summary>
		private static string HtmlText(object value)
		{
			return HttpUtility.HtmlEncode(Convert.ToString(value));
		}

		/// <summary>
		/// Prepares a value for the single-quoted string inside a generated document.write('...')
		/// call. Backslash, apostrophe, CR and LF become numeric entities, so they can neither end
		/// the script string nor split the statement across lines. The browser decodes the entities
		/// when it parses the written HTML. For example, It's followed by a newline becomes
		/// It&amp;#39;s&amp;#10;.
		/// </summary>
		private static string ScriptText(object value)
		{
			// The order of steps matters. HtmlEncode runs first, so the & inside the entities
			// added afterwards is not encoded again. If the replacements ran first, &#39; would
			// come out as &amp;#39; and show literally on the page.
			return HtmlText(value).Replace("\\","&#92;").Replace("'","&#39;").Replace("\r","&#13;").Replace("\n","&#10;");
		}

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent is called before base.OnInit, so the Load and click handlers are
		/// attached during initialisation, ahead of the later phases that raise those events. A
		/// button left out of InitializeComponent would post back and do nothing.
		/// </summary>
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
			this.bnindex.ServerClick += new System.EventHandler(this.bnindex_ServerClick);
			this.bnnews.ServerClick += new System.EventHandler(this.bnnews_ServerClick);
			this.bnloupan.ServerClick += new System.EventHandler(this.bnloupan_ServerClick);
			this.bnSell.ServerClick += new System.EventHandler(this.bnSell_ServerClick);
			this.bnBuy.ServerClick += new System.EventHandler(this.bnBuy_ServerClick);
			this.bnGuide1.ServerClick += new System.EventHandler(this.bnGuide1_ServerClick);
			this.bnLend.ServerClick += new System.EventHandler(this.bnLend_ServerClick);
			this.bnHire.ServerClick += new System.EventHandler(this.bnHire_ServerClick);
			this.bnHezu.ServerClick += new System.EventHandler(this.bnHezu_ServerClick);
			this.bnGuide2.ServerClick += new System.EventHandler(this.bnGuide2_ServerClick);
			this.bnLawl.ServerClick += new System.EventHandler(this.bnLawl_ServerClick);
			this.bnZhiye.ServerClick += new System.EventHandler(this.bnZhiye_ServerClick);
			this.bnGongjj.ServerClick += new System.EventHandler(this.bnGongjj_ServerClick);
			this.bnCompany.ServerClick += new System.EventHandler(this.bnCompany_ServerClick);
			this.bnZhuang.ServerClick += new System.EventHandler(this.bnZhuang_ServerClick);
			this.bnLaw.ServerClick += new System.EventHandler(this.bnLaw_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		/// <summary>
		/// Builds news\index.htm from template record 5. It fills $qdnews, $topnews, $guonei,
		/// $zouxiang, $view, $finance, $flash1, $flash2 and $bbs in that order, then overwrites the
		/// file.
		/// </summary>
		private void bnnews_ServerClick(object sender, System.EventArgs e)
		{
			// The builder is replaced with a fresh instance before each new placeholder section.
			// Without that reset, a section's output would also contain the links of every section
			// before it.
			System.Text.StringBuilder sb=new System.Text.StringBuilder();	
			// Every loop here has the form while(++i<Rows.Count). Starting i at -1 makes the first
			// index checked 0, and an empty table gives no iterations and an empty replacement
			// string. After a loop i equals the row count, which is why it is set back to -1
			// before every loop.
			int i=-1;
			PageindexBN pinfo=new PageindexBN(this);
			PageindexDT pinfodt=pinfo.Get(5);
 			// The stored template first passes through ToTxt. Then each &quot; becomes a literal
 			// double quote, so quoted attributes in the template come out as real markup. The
 			// placeholders themselves are plain $-words that the later Replace calls swap for
 			// generated HTML.
 			string content=Solrizo.Utils.StringUtils.ToTxt(pinfodt.content);
			content=content.Replace("&quot;","\"");
			
			//$qdnews
			NewsBN news=new NewsBN(this);
			// Querytypeid sets the category filter on this NewsBN instance before the fetch. The
			// number 1 is passed as written.
			news.Querytypeid(1);
			// Asks for 18 rows of that type. Each row becomes one line: a dot, a link to the
			// stored filename opening in a new window, and a line break.
			System.Data.DataTable dt=news.GetTopList(18);
			i=-1;
			while(++i<dt.Rows.Count)
			{
				// Links start with ../ because the output file sits one folder below the site
				// root. So ../ plus the stored filename resolves from the root.
				sb.Append("·<a href=../"+dt.Rows[i]["filename"].ToString()+" "+" target=_blank>");
				string title=dt.Rows[i]["title"].ToString();
				// A title longer than 25 characters is cut to its first 25 with no ellipsis; a
				// 30-character title keeps characters 0 to 24. Length counts UTF-16 chars, so each
				// Chinese character counts as one.
				if(title.Length>25) title=title.Substring(0,25);
				sb.Append(title+"</a><br>");
			}
			// Replace swaps every occurrence of the placeholder, and a template without it is left
			// unchanged. Because replacements run in sequence, inserted text that happens to
			// contain a later placeholder word would itself be replaced by a later step.
			string str=sb.ToString();
			content=content.Replace("$qdnews",str);
			
			//topnews
			sb=new System.Text.StringBuilder();
			// A new NewsBN is created for the istop filter instead of adding Queryistop to the
			// instance that already carries the type filter.
			news=new NewsBN(this);
			news.Queryistop(1);
			System.Data.DataTable dt1=news.GetList();
			// Only the first row of the istop query is used. With no rows, $topnews is replaced by
			// an empty string.
			if(dt1.Rows.Count>0)
			{
				// The image is forced to 100 by 120 pixels whatever its real size, and is aligned
				// left so the bold title and summary flow beside it.
				sb.Append("<img align='left' width=100 height=120 src="+dt1.Rows[0]["imgpath"].ToString()+">");
				sb.Append("&nbsp;&nbsp;&nbsp;&nbsp;<b>"+dt1.Rows[0]["title"].ToString()+"</b><br>");
				string senm=dt1.Rows[0]["content"].ToString();
				// The article body goes through ToTxt and is cut to 110 characters. It is then
				// followed by "...", some spaces and a red link to the full article.
				senm=Solrizo.Utils.StringUtils.ToTxt(senm);
				if(senm.Length>110) senm=senm.Substring(0,110);
				sb.Append(senm+"...&nbsp;&nbsp;&nbsp;&nbsp;");
				sb.Append("<a href=../"+dt1.Rows[0]["filename"].ToString()+" target=_blank>");
				sb.Append("<font color=#ff0000>详细>>></font></a>");				
			}
			str=sb.ToString();
			content=content.Replace("$topnews",str);
			
			sb=new System.Text.StringBuilder();
			news=new NewsBN(this);
			news.Querytypeid(2);
			// Same list pattern as $qdnews, with type 2, 12 rows and a 20-character cut. Each
			// section in this handler uses its own row count and cut length.
			System.Data.DataTable dtguonei=news.GetTopList(12);
			i=-1;
			while(++i<dtguonei.Rows.Count)
			{
				sb.Append("·<a href=../"+dtguonei.Rows[i]["filename"].ToString()+" target=_blank>");
				string title=dtguonei.Rows[i]["title"].ToString();
				if(title.Length>20) title=title.Substring(0,20);
				sb.Append(title+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$guonei",str);
			
			sb=new System.Text.StringBuilder();
			news=new NewsBN(this);
			news.Querytypeid(3);
			// Type 3 fills $zouxiang with 12 titles cut at 17 characters. The extra " " before
			// target only adds a space inside the tag.
			System.Data.DataTable dtzouxiang=news.GetTopList(12);
			i=-1;
			while(++i<dtzouxiang.Rows.Count)
			{
				sb.Append("·<a href=../"+dtzouxiang.Rows[i]["filename"].ToString()+" "+" target=_blank>");
				string title=dtzouxiang.Rows[i]["title"].ToString();
				if(title.Length>17) title=title.Substring(0,17);
				sb.Append(title+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$zouxiang",str);
			
			sb=new System.Text.StringBuilder();
			news=new NewsBN(this);
			news.Querytypeid(5);
			// Type 5 feeds $view and type 6 feeds $finance. Both ask for 12 rows, with cuts of 20
			// and 17 characters respectively.
			System.Data.DataTable dtview=news.GetTopList(12);
			i=-1;
			while(++i<dtview.Rows.Count)
			{
				sb.Append("·<a href=../"+dtview.Rows[i]["filename"].ToString()+" "+" target=_blank>");
				string title=dtview.Rows[i]["title"].ToString();
				if(title.Length>20) title=title.Substring(0,20);
				sb.Append(title+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$view",str);
			
			sb=new System.Text.StringBuilder();
			news=new NewsBN(this);
			news.Querytypeid(6);
			System.Data.DataTable dtfinance=news.GetTopList(12);
			i=-1;
			while(++i<dtfinance.Rows.Count)
			{
				sb.Append("·<a href=../"+dtfinance.Rows[i]["filename"].ToString()+" "+" target=_blank>");
				string title=dtfinance.Rows[i]["title"].ToString();
				if(title.Length>17) title=title.Substring(0,17);
				sb.Append(title+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$finance",str);
			
			//$flash1
			AdmanageBN ad=new AdmanageBN(this);
			// Ad record 1 fills $flash1. When adtype equals 2, the file goes into an embed element
			// for a Flash movie; otherwise it goes into an img element. Both use the stored width
			// and height, so width 468 and height 60 give width=468 height=60 on the element.
			AdmanageDT addt=ad.Get(1);
			string url=addt.filename;
			if(addt.adtype.Equals(2))
			{
				str="<embed src="+url+" quality=high pluginspage=http://www.macromedia.com/go/getflashplayer type=application/x-shockwave-flash width="
				+addt.width.ToString()+" height="+addt.height.ToString()+"></embed>";
			}
			else 
			{
				str="<img src="+url+" width="+addt.width.ToString()+" height="+addt.height.ToString()+">";
			}
			content=content.Replace("$flash1",str);
			
			//$flash2
			addt=ad.Get(2);
			url=addt.filename;
			if(addt.adtype.Equals(2))
			{
				str="<embed src="+url+" quality=high pluginspage=http://www.macromedia.com/go/getflashplayer type=application/x-shockwave-flash width="
					+addt.width.ToString()+" height="+addt.height.ToString()+"></embed>";
			}
			else 
			{
				str="<img src="+url+" width="+addt.width.ToString()+" height="+addt.height.ToString()+">";
			}
			content=content.Replace("$flash2",str);
			
			//$bbs
			sb=new System.Text.StringBuilder();
			// Fourteen forum rows fill $bbs. Each link passes ArticleType as id and ArticleId as
			// aid to bbsnet/topicshow.aspx, and each title is cut to 17 characters and
			// HTML-encoded.
			DataTable dtbbs=Article.ArticleTopRepeater(14,"bbsarticle").Tables[0];
			i=-1;
			while(++i<dtbbs.Rows.Count)
			{
				sb.Append("·<a href=../bbsnet/topicshow.aspx?id="+dtbbs.Rows[i]["ArticleType"].ToString()+"&aid="+dtbbs.Rows[i]["ArticleId"].ToString()+"  target=_blank>");
				string title=dtbbs.Rows[i]["ArticleMotif"].ToString();
				if(title.Length>17) title=title.Substring(0,17);
				sb.Append(HtmlText(title)+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$bbs",str);
			//write
			string filename=(Server.MapPath("/"))+"news\\index.htm";
			// Any existing page is deleted and a new empty file created. File.Create would also
			// truncate an existing file, so the delete is not needed for the overwrite itself.
			if(System.IO.File.Exists(filename))  System.IO.File.Delete(filename);
			System.IO.FileStream fs=System.IO.File.Create(filename);
			// The text is encoded with the GB2312 code page and written without a byte order mark.
			// Characters outside that code page are replaced by '?' under the default encoder
			// fallback.
			System.Text.Encoding utf8=System.Text.Encoding.GetEncoding("gb2312");
			byte[] bt=utf8.GetBytes(content);
			fs.Write(bt,0,bt.Length);
			fs.Close();
			  
			// Reached only after the file has been written and closed. An exception at any earlier
			// step ends the handler without this message.
			CommonDialog.Show("生成页面成功!");
			  
		}

		/// <summary>
		/// Builds houseshow\index.htm from template record 6. It fills three news lists, four ad
		/// slots, the recommendation block, a two-column table per zone, and two 12-row tables
		/// ordered by different columns.
		/// </summary>
		private void bnloupan_ServerClick(object sender, System.EventArgs e)
		{
			System.Text.StringBuilder sb=new System.Text.StringBuilder();	
			int i=-1;
			PageindexBN pinfo=new PageindexBN(this);
			PageindexDT pinfodt=pinfo.Get(6);
			string content=Solrizo.Utils.StringUtils.ToTxt(pinfodt.content);
			content=content.Replace("&quot;","\"");

			NewsBN news=new NewsBN(this);
			news.Querytypeid(20);
			// Type 20 gives 10 titles for $lpnews, each cut at 11 characters, the shortest cut in
			// this file.
			System.Data.DataTable dt=news.GetTopList(10);
			i=-1;
			while(++i<dt.Rows.Count)
			{
				sb.Append("·<a href=../"+dt.Rows[i]["filename"].ToString()+" "+" target=_blank>");
				string title=dt.Rows[i]["title"].ToString();
				if(title.Length>11) title=title.Substring(0,11);
				sb.Append(title+"</a><br>");
			}
			string str=sb.ToString();
			content=content.Replace("$lpnews",str);

			//$baodian
			news=new NewsBN(this);
			// Types 8 and 13 fill $baodian and $hetong with 14 titles each, both cut at 14
			// characters. The dt variable is reused for both.
			news.Querytypeid(8);			
				dt=news.GetTopList(14);
			sb=new System.Text.StringBuilder();	
			i=-1;
			while(++i<dt.Rows.Count)
			{
				sb.Append("·<a href=../"+dt.Rows[i]["filename"].ToString()+" "+" target=_blank>");
				string title=dt.Rows[i]["title"].ToString();
				if(title.Length>14) title=title.Substring(0,14);
				sb.Append(title+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$baodian",str);
			
			//$hetong
			news=new NewsBN(this);
			news.Querytypeid(13);			
			dt=news.GetTopList(14);
			sb=new System.Text.StringBuilder();	
			i=-1;
			while(++i<dt.Rows.Count)
			{
				sb.Append("·<a href=../"+dt.Rows[i]["filename"].ToString()+" "+" target=_blank>");
				string title=dt.Rows[i]["title"].ToString();
				if(title.Length>14) title=title.Substring(0,14);
				sb.Append(title+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$hetong",str);
			//$flash1
			AdmanageBN ad=new AdmanageBN(this);
			// This page uses ad records 3 to 6 for $flash1 to $flash4, each chosen between embed
			// and img in the same way as on the news page.
			AdmanageDT addt=ad.Get(3);
			string url=addt.filename;
			if(addt.adtype.Equals(2))
			{
				str="<embed src="+url+" quality=high pluginspage=http://www.macromedia.com/go/getflashplayer type=application/x-shockwave-flash width="
					+addt.width.ToString()+" height="+addt.height.ToString()+"></embed>";
			}
			else 
			{
				str="<img src="+url+" width="+addt.width.ToString()+" height="+addt.height.ToString()+">";
			}
			content=content.Replace("$flash1",str);
			
			//$flash2
			url="";
			addt=ad.Get(4);
			url=addt.filename;
			if(addt.adtype.Equals(2))
			{
				str="<embed src="+url+" quality=high pluginspage=http://www.macromedia.com/go/getflashplayer type=application/x-shockwave-flash width="
					+addt.width.ToString()+" height="+addt.height.ToString()+"></embed>";
			}
			else 
			{
				str="<img src="+url+" width="+addt.width.ToString()+" height="+addt.height.ToString()+">";
			}
			content=content.Replace("$flash2",str);
			
			//$flash3
			addt=ad.Get(5);
			url=addt.filename;
			if(addt.adtype.Equals(2))
			{
				str="<embed src="+url+" quality=high pluginspage=http://www.macromedia.com/go/getflashplayer type=application/x-shockwave-flash width="
					+addt.width.ToString()+" height="+addt.height.ToString()+"></embed>";
			}
			else 
			{
				str="<img src="+url+" width="+addt.width.ToString()+" height="+addt.height.ToString()+">";
			}
			content=content.Replace("$flash3",str);
			
			//$flash4
			addt=ad.Get(6);
			url=addt.filename;
			if(addt.adtype.Equals(2))
			{
				str="<embed src="+url+" quality=high pluginspage=http://www.macromedia.com/go/getflashplayer type=application/x-shockwave-flash width="
					+addt.width.ToString()+" height="+addt.height.ToString()+"></embed>";
			}
			else 
			{
				str="<img src="+url+" width="+addt.width.ToString()+" height="+addt.height.ToString()+">";
			}
			content=content.Replace("$flash4",str);
			
			//commend
			LoupanBN info=new LoupanBN(this);
			// Takes the recommended LoupanBN rows ordered by " sid desc" and uses only the first
			// one, which is the recommended entry with the highest sid.
			info.Queryiscommend(1);
			info.Order=" sid desc";
			System.Data.DataTable infodt=info.GetList();
			// With no recommended row, $commendimg, $commendinfo and $commendsid are left in the
			// written page exactly as they appear in the template.
			if(infodt.Rows.Count>0)
			{
				string sid=infodt.Rows[0]["sid"].ToString();
				str="<img src="+infodt.Rows[0]["logopic"].ToString()+" width=200 height=220>";
				content=content.Replace("$commendimg",str);
				// The introduction goes through ToHtml and is cut to 240 characters. Dots and a
				// [详细] link to housedetail.aspx with the same sid follow it.
				string mental=Solrizo.Utils.StringUtils.ToHtml(infodt.Rows[0]["introduction"].ToString());
				if(mental.Length>240) mental=mental.Substring(0,240);
				string linkcommend="<a target=_blank href=housedetail.aspx?sid="+sid.ToString()+"><font color=#6633FF>[详细]</font></a>";
				mental=mental+"&nbsp;&nbsp;&nbsp;&nbsp;......"+linkcommend+"";
				content=content.Replace("$commendinfo",mental);
				// $commendsid receives the bare sid, so the template can build its own links or
				// ids from it.
				content=content.Replace("$commendsid",sid);
			}
			
			
			//$loupaninfo
			sb=new System.Text.StringBuilder();	
			ZoneBN zone=new ZoneBN(this);
			// Every zone from ZoneBN.GetList becomes one cell of the outer table, and the cells
			// are paired two to a row.
			System.Data.DataTable zonedt=zone.GetList();
			sb.Append("<table width=100% border=0 cellpadding=0 cellspacing=1>");
			i=(int)0;
			for(i=(int)0;i<zonedt.Rows.Count;i++)
			{
				// An even index opens a row and an odd index closes it. With 3 zones, indexes 0
				// and 1 share the first row and index 2 opens the second.
				if(i%2==0) sb.Append("<tr>");
				sb.Append("<td valign=top>");
				sb.Append("<table width=290 border=0><tr><td>");
				sb.Append("<table width=100% border=0 cellspacing=0 cellpadding=0><tr>");
				sb.Append("<td width=15% height=20 background=../images/housebg1.jpg align=center><img src=../images/house1.gif width=42 height=24></td>");
				sb.Append("<td width=65% background=../images/housebg1.jpg class=word5>"+zonedt.Rows[i]["zonename"].ToString()+"</td>");
				sb.Append("<td width=20% height=20 background=../images/housebg1.jpg class=word4 >");
				sb.Append("<a href=houselist.aspx?sid="+zonedt.Rows[i]["sid"].ToString()+"><img src=../images/more1.gif width=47 height=11 border=0></a></td></tr></table>");
				sb.Append("</td></tr><tr><td>");
				sb.Append("<table width=100% border=0 cellpadding=0 cellspacing=2 style=border:1 solid #999999;margin-bottom:3px><tr><td width=110 bgcolor=#b2f2f2 valign=top class=word1>");
				
				// Each zone gets a fresh LoupanBN filtered by islogoad 1 and that zone's sid,
				// ordered by sid descending. The first row supplies the left logo cell.
				// Convert.ToInt32 requires the zone sid to be numeric.
				info=new LoupanBN(this);
				info.Queryislogoad(1);
				info.Queryzoneid(Convert.ToInt32(zonedt.Rows[i]["sid"]));
				info.Order=" sid desc";
				infodt=info.GetList();
				// When the zone has no logo entry, the left cell is still opened and closed, just
				// left empty.
				if(infodt.Rows.Count>0)
				{
					sb.Append("<table width=100% border=0 cellspacing=0 cellpadding=0>");
					sb.Append("<tr><td align=center><img src="+infodt.Rows[0]["logopic"]+" width=100 height=120 border=0></td></tr>");
					sb.Append("<tr><td height=23></td></tr>");
					string link="<a target=_blank href=housedetail.aspx?sid="+infodt.Rows[0]["sid"].ToString()+"><font color=#6633FF>"+infodt.Rows[0]["name"].ToString()+"</font></a>";
					sb.Append("<tr><td height=23 align=center class=word1>"+link +"</td></tr>");
					sb.Append("<tr><td height=23 align=center class=word1>"+infodt.Rows[0]["qijia"].ToString()+"/㎡</td></tr></table>");
				}
				
				sb.Append("</td><td width=168 valign=top class=word1>");
				
				info=new LoupanBN(this);
				// The second argument is a condition built by concatenating the zone sid after "
				// zoneid=". Eight rows are requested, each shown with its name link and qijia
				// followed by /㎡.
				infodt=info.GetTopList(8," zoneid="+zonedt.Rows[i]["sid"].ToString() );
				sb.Append("<table width=100% border=0 cellspacing=0 cellpadding=2>");
				for(int j=0;j<infodt.Rows.Count;j++)
				{
					string link="<a target=_blank href=housedetail.aspx?sid="+infodt.Rows[j]["sid"].ToString()+"><font color=#6633FF>"+infodt.Rows[j]["name"].ToString()+"</font></a>";
					sb.Append("<tr><td width=100 height=23  class=word1>"+link +"</td><td class=word1>"+infodt.Rows[j]["qijia"].ToString()+"/㎡</td></tr>");
				}
				sb.Append("</table>");
				sb.Append("</td></tr></table>");
				sb.Append("</td></tr></table>");
				sb.Append("</td>");
				if(i%2==1) sb.Append("</tr>");
			}
			// After the loop i equals the zone count. An odd count leaves the last row with one
			// cell, so a blank cell and </tr> complete it: 3 zones give i=3, which takes this
			// branch. With 0 or 4 zones nothing is added.
			if(i%2==1) sb.Append("<td>&nbsp;</td></tr>"); 
			sb.Append("</table>");
			str=sb.ToString();
			content=content.Replace("$loupaninfo",str);
			
			
			//rank
			info=new LoupanBN(this);
			// The two tables share one layout. $renqi takes 12 entries by "[orderby] desc" and
			// $xiaoshou takes 12 by "[sellby] desc", each row showing a linked name and a red
			// qijia per ㎡.
			infodt=info.GetTopList2(12,"[orderby] desc");
			sb=new System.Text.StringBuilder();	
			sb.Append("<table width=95% border=0 align=center cellpadding=5 cellspacing=0>");
			i=-1;
			while(++i<infodt.Rows.Count)
			{
				string link="<a target=_blank href=housedetail.aspx?sid="+infodt.Rows[i]["sid"].ToString()+">"+infodt.Rows[i]["name"].ToString()+"</a>";
				sb.Append("<tr><td width=60%>"+link+"</td>");
				sb.Append("<td><font color=#cc0000>"+infodt.Rows[i]["qijia"].ToString()+"/㎡</font></td></tr>");			
			}
			sb.Append("</table>");
			str=sb.ToString();
			content=content.Replace("$renqi",str);
			
			//market
			info=new LoupanBN(this);
			infodt=info.GetTopList2(12,"[sellby] desc");
			sb=new System.Text.StringBuilder();	
			sb.Append("<table width=95% border=0 align=center cellpadding=5 cellspacing=0>");
			i=-1;
			while(++i<infodt.Rows.Count)
			{
				string link="<a target=_blank href=housedetail.aspx?sid="+infodt.Rows[i]["sid"].ToString()+">"+infodt.Rows[i]["name"].ToString()+"</a>";
				sb.Append("<tr><td width=60%>"+link+"</td>");
				sb.Append("<td><font color=#cc0000>"+infodt.Rows[i]["qijia"].ToString()+"/㎡</font></td></tr>");			
			}
			sb.Append("</table>");
			str=sb.ToString();
			content=content.Replace("$xiaoshou",str);
			
			//write
			string filename=(Server.MapPath("/"))+"houseshow\\index.htm";
			if(System.IO.File.Exists(filename))  System.IO.File.Delete(filename);
			System.IO.FileStream fs=System.IO.File.Create(filename);
			System.Text.Encoding utf8=System.Text.Encoding.GetEncoding("gb2312");
			byte[] bt=utf8.GetBytes(content);
			fs.Write(bt,0,bt.Length);
			fs.Close();
			CommonDialog.Show("生成页面成功!");
		}

		/// <summary>
		/// Writes twohouseshow\list1.htm, which holds only document.write statements, one per line.
		/// Each of up to 50 rows writes a white table row with six cells, so the page that runs
		/// this script must already have opened the table.
		/// </summary>
		private void bnSell_ServerClick(object sender, System.EventArgs e)
		{
			HousesellBN helpinfo=new HousesellBN(this);	
			// The condition "1=1" is passed as the filter argument, so the only limit on the rows
			// is the count of 50.
			System.Data.DataTable helpinfodt=helpinfo.GetTopList(50,"1=1");
			string ss="";
			System.Text.StringBuilder sb=new System.Text.StringBuilder();	
			for(int i=0;i<helpinfodt.Rows.Count;i++)
			{
				sb.Append("document.write('<TR bgColor=#ffffff>')\r\n");
				// Text columns go through ScriptText because they land inside the single-quoted
				// script string. A bare apostrophe in a name would otherwise end the string.
				sb.Append("document.write('<TD height=22 align=middle class=N-line1 C66666>"+ScriptText(helpinfodt.Rows[i]["housezone"])+"</TD>')\r\n");
				sb.Append("document.write('<TD height=22 align=middle class=N-line1 C66666>"+ScriptText(helpinfodt.Rows[i]["housename"])+"</TD> ')\r\n");
				sb.Append("document.write('<TD height=22 align=middle class=N-line1 C66666>"+ScriptText(helpinfodt.Rows[i]["type"])+"</TD> ')\r\n");
				// sellprice and area are converted to float and printed with one decimal, so
				// 123.456 becomes 123.5 and 80 becomes 80.0. A DBNull in either column makes
				// Convert.ToSingle throw, and the handler stops before any file is written.
				sb.Append("document.write('<TD height=22 align=middle class=N-line1 C66666>"+(Convert.ToSingle(helpinfodt.Rows[i]["sellprice"])).ToString("0.0")+"</TD> ')\r\n");
				sb.Append("document.write('<TD height=22 align=middle class=N-line1 C66666>"+(Convert.ToSingle(helpinfodt.Rows[i]["area"])).ToString("0.0")+"</TD> ')\r\n");
				// The sid is inserted unescaped, and the link is absolute from the site root to
				// twohouseshow/selldetail.aspx.
				sb.Append("document.write('<TD height=22 align=middle class=N-line1 C66666><a target=_blank href=/twohouseshow/selldetail.aspx?sid="+helpinfodt.Rows[i]["sid"].ToString()+">查看</a></TD> ')\r\n");
				sb.Append("document.write('</tr>')\r\n");
			}
			ss=sb.ToString();
			string filename=(Server.MapPath("/"))+"twohouseshow\\list1.htm";
			if(System.IO.File.Exists(filename))  System.IO.File.Delete(filename);
			System.IO.FileStream fs=System.IO.File.Create(filename);
			System.Text.Encoding utf8=System.Text.Encoding.GetEncoding("gb2312");
			byte[] bt=utf8.GetBytes(ss);
			fs.Write(bt,0,bt.Length);
			fs.Close();
			CommonDialog.Show("生成页面成功!");
		}

		/// <summary>
		/// Same shape as list1.htm, with 30 rows into twohouseshow\list2.htm. Here sellpriceh and
		/// areah are passed as text through ScriptText instead of being formatted as numbers, and
		/// the link goes to buydetail.aspx.
		/// </summary>
		private void bnBuy_ServerClick(object sender, System.EventArgs e)
		{
			HousebuyBN helpinfo=new HousebuyBN(this);	
			System.Data.DataTable helpinfodt=helpinfo.GetTopList(30,"1=1");
			string ss="";
			System.Text.StringBuilder sb=new System.Text.StringBuilder();	
			for(int i=0;i<helpinfodt.Rows.Count;i++)
			{
				sb.Append("document.write('<TR bgColor=#ffffff>')\r\n");
				sb.Append("document.write('<TD height=22 align=middle class=N-line1 C66666>"+ScriptText(helpinfodt.Rows[i]["housezone"])+"</TD>')\r\n");
				sb.Append("document.write('<TD height=22 align=middle class=N-line1 C66666>"+ScriptText(helpinfodt.Rows[i]["housename"])+"</TD> ')\r\n");
				sb.Append("document.write('<TD height=22 align=middle class=N-line1 C66666>"+ScriptText(helpinfodt.Rows[i]["type"])+"</TD> ')\r\n");
				sb.Append("document.write('<TD height=22 align=middle class=N-line1 C66666>"+ScriptText(helpinfodt.Rows[i]["sellpriceh"])+"</TD> ')\r\n");
				sb.Append("document.write('<TD height=22 align=middle class=N-line1 C66666>"+ScriptText(helpinfodt.Rows[i]["areah"])+"</TD> ')\r\n");
				sb.Append("document.write('<TD height=22 align=middle class=N-line1 C66666><a target=_blank href=/twohouseshow/buydetail.aspx?sid="+helpinfodt.Rows[i]["sid"].ToString()+">查看</a></TD> ')\r\n");
				sb.Append("document.write('</tr>')\r\n");
			}
			ss=sb.ToString();
			string filename=(Server.MapPath("/"))+"twohouseshow\\list2.htm";
			if(System.IO.File.Exists(filename))  System.IO.File.Delete(filename);
			System.IO.FileStream fs=System.IO.File.Create(filename);
			System.Text.Encoding utf8=System.Text.Encoding.GetEncoding("gb2312");
			byte[] bt=utf8.GetBytes(ss);
			fs.Write(bt,0,bt.Length);
			fs.Close();
			CommonDialog.Show("生成页面成功!");
		}

		/// <summary>
		/// Writes lendshow\list1.htm with 40 rows. The link is relative (lenddetail.aspx), so it
		/// resolves against the URL of the page that runs the script, not the script file.
		/// </summary>
		private void bnLend_ServerClick(object sender, System.EventArgs e)
		{
			HouselendBN helpinfo=new HouselendBN(this);	
			System.Data.DataTable helpinfodt=helpinfo.GetTopList(40,"1=1");
			string ss="";
			System.Text.StringBuilder sb=new System.Text.StringBuilder();	
			for(int i=0;i<helpinfodt.Rows.Count;i++)
			{
				sb.Append("document.write('<TR bgColor=#ffffff>')\r\n");
				sb.Append("document.write('<TD height=22 align=middle class=N-line1 C66666>"+ScriptText(helpinfodt.Rows[i]["housezone"])+"</TD>')\r\n");
				sb.Append("document.write('<TD height=22 align=middle class=N-line1 C66666>"+ScriptText(helpinfodt.Rows[i]["housename"])+"</TD> ')\r\n");
				sb.Append("document.write('<TD height=22 align=middle class=N-line1 C66666>"+ScriptText(helpinfodt.Rows[i]["type"])+"</TD> ')\r\n");
				sb.Append("document.write('<TD height=22 align=middle class=N-line1 C66666>"+(Convert.ToSingle(helpinfodt.Rows[i]["sellprice"])).ToString("0.0")+"</TD> ')\r\n");
				sb.Append("document.write('<TD height=22 align=middle class=N-line1 C66666>"+(Convert.ToSingle(helpinfodt.Rows[i]["area"])).ToString("0.0")+"</TD> ')\r\n");
				sb.Append("document.write('<TD height=22 align=middle class=N-line1 C66666><a target=_blank href=lenddetail.aspx?sid="+helpinfodt.Rows[i]["sid"].ToString()+">查看</a></TD> ')\r\n");
				sb.Append("document.write('</tr>')\r\n");
			}
			ss=sb.ToString();
			string filename=(Server.MapPath("/"))+"lendshow\\list1.htm";
			if(System.IO.File.Exists(filename))  System.IO.File.Delete(filename);
			System.IO.FileStream fs=System.IO.File.Create(filename);
			System.Text.Encoding utf8=System.Text.Encoding.GetEncoding("gb2312");
			byte[] bt=utf8.GetBytes(ss);
			fs.Write(bt,0,bt.Length);
			fs.Close();
			CommonDialog.Show("生成页面成功!");
		}

		private void bnHire_ServerClick(object sender, System.EventArgs e)
		{
			// Takes 17 rows into lendshow\list2.htm. Price and area come from sellpriceh and areah
			// as text, and the links go to hiredetail.aspx.
			HousehireBN helpinfo=new HousehireBN(this);	
			System.Data.DataTable helpinfodt=helpinfo.GetTopList(17,"1=1");
			string ss="";
			System.Text.StringBuilder sb=new System.Text.StringBuilder();	
			for(int i=0;i<helpinfodt.Rows.Count;i++)
			{
				sb.Append("document.write('<TR bgColor=#ffffff>')\r\n");
				sb.Append("document.write('<TD height=22 align=middle class=N-line1 C66666>"+ScriptText(helpinfodt.Rows[i]["housezone"])+"</TD>')\r\n");
				sb.Append("document.write('<TD height=22 align=middle class=N-line1 C66666>"+ScriptText(helpinfodt.Rows[i]["housename"])+"</TD> ')\r\n");
				sb.Append("document.write('<TD height=22 align=middle class=N-line1 C66666>"+ScriptText(helpinfodt.Rows[i]["type"])+"</TD> ')\r\n");
				sb.Append("document.write('<TD height=22 align=middle class=N-line1 C66666>"+ScriptText(helpinfodt.Rows[i]["sellpriceh"])+"</TD> ')\r\n");
				sb.Append("document.write('<TD height=22 align=middle class=N-line1 C66666>"+ScriptText(helpinfodt.Rows[i]["areah"])+"</TD> ')\r\n");
				sb.Append("document.write('<TD height=22 align=middle class=N-line1 C66666><a target=_blank href=hiredetail.aspx?sid="+helpinfodt.Rows[i]["sid"].ToString()+">查看</a></TD> ')\r\n");
				sb.Append("document.write('</tr>')\r\n");
			}
			ss=sb.ToString();
			string filename=(Server.MapPath("/"))+"lendshow\\list2.htm";
			if(System.IO.File.Exists(filename))  System.IO.File.Delete(filename);
			System.IO.FileStream fs=System.IO.File.Create(filename);
			System.Text.Encoding utf8=System.Text.Encoding.GetEncoding("gb2312");
			byte[] bt=utf8.GetBytes(ss);
			fs.Write(bt,0,bt.Length);
			fs.Close();
			CommonDialog.Show("生成页面成功!");
		}

		private void bnHezu_ServerClick(object sender, System.EventArgs e)
		{
			// Takes 16 rows into lendshow\list3.htm with five cells each: xing, age, type, address
			// and a link to hezudetail.aspx.
			HousehezuBN helpinfo=new HousehezuBN(this);	
			System.Data.DataTable helpinfodt=helpinfo.GetTopList(16,"1=1");
			string ss="";
			System.Text.StringBuilder sb=new System.Text.StringBuilder();	
			for(int i=0;i<helpinfodt.Rows.Count;i++)
			{
				sb.Append("document.write('<TR bgColor=#ffffff>')\r\n");
				sb.Append("document.write('<TD height=22 align=middle class=N-line1 C66666>"+ScriptText(helpinfodt.Rows[i]["xing"])+"</TD>')\r\n");
				sb.Append("document.write('<TD height=22 align=middle class=N-line1 C66666>"+ScriptText(helpinfodt.Rows[i]["age"])+"</TD>')\r\n");
				sb.Append("document.write('<TD height=22 align=middle class=N-line1 C66666>"+ScriptText(helpinfodt.Rows[i]["type"])+"</TD> ')\r\n");
				sb.Append("document.write('<TD height=22 align=middle class=N-line1 C66666>"+ScriptText(helpinfodt.Rows[i]["address"])+"</TD> ')\r\n");
				sb.Append("document.write('<TD height=22 align=middle class=N-line1 C66666><a target=_blank href=hezudetail.aspx?sid="+helpinfodt.Rows[i]["sid"].ToString()+">查看</a></TD> ')\r\n");
				sb.Append("document.write('</tr>')\r\n");
			}
			ss=sb.ToString();
			string filename=(Server.MapPath("/"))+"lendshow\\list3.htm";
			if(System.IO.File.Exists(filename))  System.IO.File.Delete(filename);
			System.IO.FileStream fs=System.IO.File.Create(filename);
			System.Text.Encoding utf8=System.Text.Encoding.GetEncoding("gb2312");
			byte[] bt=utf8.GetBytes(ss);
			fs.Write(bt,0,bt.Length);
			fs.Close();
			CommonDialog.Show("生成页面成功!");
		}

		/// <summary>
		/// Builds adviser\index.htm from template record 7. News types 8, 1, 10, 11, 12 and 13 fill
		/// $baodian, $qdnews, $anjie, $jingji, $gongjj and $hetong, ad records 9 and 10 fill
		/// $flash1 and $flash2, and 13 forum rows fill $bbs.
		/// </summary>
		private void bnZhiye_ServerClick(object sender, System.EventArgs e)
		{
			System.Text.StringBuilder sb=new System.Text.StringBuilder();	
			int i=-1;
			PageindexBN pinfo=new PageindexBN(this);
			PageindexDT pinfodt=pinfo.Get(7);
			string content=Solrizo.Utils.StringUtils.ToTxt(pinfodt.content);
			content=content.Replace("&quot;","\"");
			NewsBN news=new NewsBN(this);
			news.Querytypeid(8);
			System.Data.DataTable dt=news.GetTopList(20);
			i=-1;
			while(++i<dt.Rows.Count)
			{
				sb.Append("·<a href=../"+dt.Rows[i]["filename"].ToString()+" "+" target=_blank>");
				string title=dt.Rows[i]["title"].ToString();
				if(title.Length>25) title=title.Substring(0,25);
				sb.Append(title+"</a><br>");
			}
			string str=sb.ToString();
			content=content.Replace("$baodian",str);

			sb=new System.Text.StringBuilder();
			news=new NewsBN(this);
			news.Querytypeid(1);
			System.Data.DataTable dtguonei=news.GetTopList(15);
			i=-1;
			while(++i<dtguonei.Rows.Count)
			{
				sb.Append("·<a href=../"+dtguonei.Rows[i]["filename"].ToString()+" target=_blank>");
				string title=dtguonei.Rows[i]["title"].ToString();
				if(title.Length>17) title=title.Substring(0,17);
				sb.Append(title+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$qdnews",str);
			
			sb=new System.Text.StringBuilder();
			news=new NewsBN(this);
			news.Querytypeid(10);
			System.Data.DataTable dtzouxiang=news.GetTopList(12);
			i=-1;
			while(++i<dtzouxiang.Rows.Count)
			{
				sb.Append("·<a href=../"+dtzouxiang.Rows[i]["filename"].ToString()+" target=_blank>");
				string title=dtzouxiang.Rows[i]["title"].ToString();
				if(title.Length>20) title=title.Substring(0,20);
				sb.Append(title+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$anjie",str);
			
			sb=new System.Text.StringBuilder();
			news=new NewsBN(this);
			news.Querytypeid(11);
			System.Data.DataTable dtview=news.GetTopList(12);
			i=-1;
			while(++i<dtview.Rows.Count)
			{
				sb.Append("·<a href=../"+dtview.Rows[i]["filename"].ToString()+" "+" target=_blank>");
				string title=dtview.Rows[i]["title"].ToString();
				if(title.Length>17) title=title.Substring(0,17);
				sb.Append(title+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$jingji",str);
			
			sb=new System.Text.StringBuilder();
			news=new NewsBN(this);
			news.Querytypeid(12);
			System.Data.DataTable dtfinance=news.GetTopList(12);
			i=-1;
			while(++i<dtfinance.Rows.Count)
			{
				sb.Append("·<a href=../"+dtfinance.Rows[i]["filename"].ToString()+" "+" target=_blank>");
				string title=dtfinance.Rows[i]["title"].ToString();
				if(title.Length>20) title=title.Substring(0,20);
				sb.Append(title+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$gongjj",str);
			
			sb=new System.Text.StringBuilder();
			news=new NewsBN(this);
			news.Querytypeid(13);
			System.Data.DataTable dtivalue=news.GetTopList(12);
			i=-1;
			while(++i<dtivalue.Rows.Count)
			{
				sb.Append("·<a href=../"+dtivalue.Rows[i]["filename"].ToString()+" "+" target=_blank>");
				string title=dtivalue.Rows[i]["title"].ToString();
				if(title.Length>17) title=title.Substring(0,17);
				sb.Append(title+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$hetong",str);
			
			//$flash1
			AdmanageBN ad=new AdmanageBN(this);
			AdmanageDT addt=ad.Get(9);
			string url=addt.filename;
			if(addt.adtype.Equals(2))
			{
				str="<embed src="+url+" quality=high pluginspage=http://www.macromedia.com/go/getflashplayer type=application/x-shockwave-flash width="
					+addt.width.ToString()+" height="+addt.height.ToString()+"></embed>";
			}
			else 
			{
				str="<img src="+url+" width="+addt.width.ToString()+" height="+addt.height.ToString()+">";
			}
			content=content.Replace("$flash1",str);
			
			//$flash2
			addt=ad.Get(10);
			url=addt.filename;
			if(addt.adtype.Equals(2))
			{
				str="<embed src="+url+" quality=high pluginspage=http://www.macromedia.com/go/getflashplayer type=application/x-shockwave-flash width="
					+addt.width.ToString()+" height="+addt.height.ToString()+"></embed>";
			}
			else 
			{
				str="<img src="+url+" width="+addt.width.ToString()+" height="+addt.height.ToString()+">";
			}
			content=content.Replace("$flash2",str);
			
			//$bbs
			sb=new System.Text.StringBuilder();
			// Thirteen forum titles cut at 14 characters, compared with 14 titles cut at 17 on the
			// news page.
			DataTable dtbbs=Article.ArticleTopRepeater(13,"bbsarticle").Tables[0];
			i=-1;
			while(++i<dtbbs.Rows.Count)
			{
				sb.Append("·<a href=../bbsnet/topicshow.aspx?id="+dtbbs.Rows[i]["ArticleType"].ToString()+"&aid="+dtbbs.Rows[i]["ArticleId"].ToString()+"  target=_blank>");
				string title=dtbbs.Rows[i]["ArticleMotif"].ToString();
				if(title.Length>14) title=title.Substring(0,14);
				sb.Append(HtmlText(title)+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$bbs",str);
			//write
			string filename=(Server.MapPath("/"))+"adviser\\index.htm";
			if(System.IO.File.Exists(filename))  System.IO.File.Delete(filename);
			System.IO.FileStream fs=System.IO.File.Create(filename);
			System.Text.Encoding utf8=System.Text.Encoding.GetEncoding("gb2312");
			byte[] bt=utf8.GetBytes(content);
			fs.Write(bt,0,bt.Length);
			fs.Close();
			CommonDialog.Show("生成页面成功!");
		}

		/// <summary>
		/// Builds adviser\gongjj.htm from template record 8, with one list for $gongjijin and one
		/// ad slot.
		/// </summary>
		private void bnGongjj_ServerClick(object sender, System.EventArgs e)
		{
			System.Text.StringBuilder sb=new System.Text.StringBuilder();	
			int i=-1;
			PageindexBN pinfo=new PageindexBN(this);
			PageindexDT pinfodt=pinfo.Get(8);
			string content=Solrizo.Utils.StringUtils.ToTxt(pinfodt.content);
			content=content.Replace("&quot;","\"");

			NewsBN news=new NewsBN(this);
			news.Querytypeid(12);
			// GetList is used instead of GetTopList, so every type-12 row is listed with no count
			// limit. Titles are cut at 35 characters.
			System.Data.DataTable dt=news.GetList();
			i=-1;
			while(++i<dt.Rows.Count)
			{
				sb.Append("·<a href=../"+dt.Rows[i]["filename"].ToString()+" "+" target=_blank>");
				string title=dt.Rows[i]["title"].ToString();
				if(title.Length>35) title=title.Substring(0,35);
				sb.Append(title+"</a><br>");
			}
			string str=sb.ToString();
			content=content.Replace("$gongjijin",str);
			
			//$flash1
			AdmanageBN ad=new AdmanageBN(this);
			// Ad record 9 is the same one used for $flash1 on adviser\index.htm, so both pages
			// show that ad.
			AdmanageDT addt=ad.Get(9);
			string url=addt.filename;
			if(addt.adtype.Equals(2))
			{
				str="<embed src="+url+" quality=high pluginspage=http://www.macromedia.com/go/getflashplayer type=application/x-shockwave-flash width="
					+addt.width.ToString()+" height="+addt.height.ToString()+"></embed>";
			}
			else 
			{
				str="<img src="+url+" width="+addt.width.ToString()+" height="+addt.height.ToString()+">";
			}
			content=content.Replace("$flash1",str);
			
			string filename=(Server.MapPath("/"))+"adviser\\gongjj.htm";
			if(System.IO.File.Exists(filename))  System.IO.File.Delete(filename);
			System.IO.FileStream fs=System.IO.File.Create(filename);
			System.Text.Encoding utf8=System.Text.Encoding.GetEncoding("gb2312");
			byte[] bt=utf8.GetBytes(content);
			fs.Write(bt,0,bt.Length);
			fs.Close();
			CommonDialog.Show("生成页面成功!");
		}

		/// <summary>
		/// Builds company\index.htm from template record 9. Four news lists of 10 titles each, cut
		/// at 14, come first. Then come eight company lists drawn by direct SQL, and finally ad
		/// record 11.
		/// </summary>
		private void bnCompany_ServerClick(object sender, System.EventArgs e)
		{
			System.Text.StringBuilder sb=new System.Text.StringBuilder();	
			int i=-1;
			PageindexBN pinfo=new PageindexBN(this);
			PageindexDT pinfodt=pinfo.Get(9);
			string content=Solrizo.Utils.StringUtils.ToTxt(pinfodt.content);
			content=content.Replace("&quot;","\"");
			NewsBN news=new NewsBN(this);
			string str="";
			sb=new System.Text.StringBuilder();
			news=new NewsBN(this);
			news.Querytypeid(1);
			System.Data.DataTable dtguonei=news.GetTopList(10);
			i=-1;
			while(++i<dtguonei.Rows.Count)
			{
				sb.Append("·<a href=../"+dtguonei.Rows[i]["filename"].ToString()+" target=_blank>");
				string title=dtguonei.Rows[i]["title"].ToString();
				if(title.Length>14) title=title.Substring(0,14);
				sb.Append(title+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$qdnews",str);
			
			sb=new System.Text.StringBuilder();
			news=new NewsBN(this);
			news.Querytypeid(2);
			System.Data.DataTable dtguoneitap=news.GetTopList(10);
			i=-1;
			while(++i<dtguoneitap.Rows.Count)
			{
				sb.Append("·<a href=../"+dtguoneitap.Rows[i]["filename"].ToString()+" target=_blank>");
				string title=dtguoneitap.Rows[i]["title"].ToString();
				if(title.Length>14) title=title.Substring(0,14);
				sb.Append(title+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$guonei",str);
			
			sb=new System.Text.StringBuilder();
			news=new NewsBN(this);
			news.Querytypeid(8);
			System.Data.DataTable dtbaodian=news.GetTopList(10);
			i=-1;
			while(++i<dtbaodian.Rows.Count)
			{
				sb.Append("·<a href=../"+dtbaodian.Rows[i]["filename"].ToString()+" target=_blank>");
				string title=dtbaodian.Rows[i]["title"].ToString();
				if(title.Length>14) title=title.Substring(0,14);
				sb.Append(title+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$baodian",str);
			
			sb=new System.Text.StringBuilder();
			news=new NewsBN(this);
			news.Querytypeid(13);
			System.Data.DataTable dthetong=news.GetTopList(10);
			i=-1;
			while(++i<dthetong.Rows.Count)
			{
				sb.Append("·<a href=../"+dthetong.Rows[i]["filename"].ToString()+" target=_blank>");
				string title=dthetong.Rows[i]["title"].ToString();
				if(title.Length>14) title=title.Substring(0,14);
				sb.Append(title+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$hetong",str);

			// 房地产开发商
			string sql="";
			DataTable dt=new DataTable();
			// Picks up to eight companyfdc rows whose param2 is the sid of a membercompany row
			// with this type and state 1. There is no ORDER BY, so which eight are returned is not
			// fixed by the query.
			sql="select top 8 * from companyfdc where param2 in (select sid from membercompany where type=1 and state=1)";
			// The query runs directly through SqlHelper on the connection string from
			// BaseConfManager. Tables[0] is its only result set.
			dt=SqlHelper.ExecuteDataset(BaseConfManager.GetConnectionStr(),CommandType.Text,sql).Tables[0];
			sb=new System.Text.StringBuilder();	
			i=-1;
			while(++i<dt.Rows.Count)
			{
				// The links pass param2 as sid to info.aspx, which resolves inside the company
				// folder because that is where the page is written. Names are cut at 17 characters
				// and HTML-encoded.
				sb.Append("·<a href=info.aspx?sid="+dt.Rows[i]["param2"].ToString()+" target=_blank>");
				string title=dt.Rows[i]["name"].ToString();
				if(title.Length>17) title=title.Substring(0,17);
				sb.Append(HtmlText(title)+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$kaifa",str);

			// 房地产代理商
			sql="select top 8 * from companyfdc where param2 in (select sid from membercompany where type=7 and state=1)";
			dt=SqlHelper.ExecuteDataset(BaseConfManager.GetConnectionStr(),CommandType.Text,sql).Tables[0];
			sb=new System.Text.StringBuilder();	
			i=-1;
			while(++i<dt.Rows.Count)
			{
				sb.Append("·<a href=info.aspx?sid="+dt.Rows[i]["param2"].ToString()+" target=_blank>");
				string title=dt.Rows[i]["name"].ToString();
				if(title.Length>17) title=title.Substring(0,17);
				sb.Append(HtmlText(title)+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$daili",str);

			// 二手房中介公司名录
			sql="select top 8 * from companyfdc where param2 in (select sid from membercompany where type=2 and state=1)";
			dt=SqlHelper.ExecuteDataset(BaseConfManager.GetConnectionStr(),CommandType.Text,sql).Tables[0];
			sb=new System.Text.StringBuilder();	
			i=-1;
			while(++i<dt.Rows.Count)
			{
				// This list links to twohouseshow/indexz.aspx from the site root, unlike the
				// info.aspx links in the other company lists.
				sb.Append("·<a href=/twohouseshow/indexz.aspx?sid="+dt.Rows[i]["param2"].ToString()+" target=_blank>");
				string title=dt.Rows[i]["name"].ToString();
				if(title.Length>17) title=title.Substring(0,17);
				sb.Append(HtmlText(title)+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$zhongjie",str);

			// 物业公司
			sql="select top 8 * from companyfdc where param2 in (select sid from membercompany where type=5 and state=1)";
			dt=SqlHelper.ExecuteDataset(BaseConfManager.GetConnectionStr(),CommandType.Text,sql).Tables[0];
			sb=new System.Text.StringBuilder();	
			i=-1;
			while(++i<dt.Rows.Count)
			{
				sb.Append("·<a href=info.aspx?sid="+dt.Rows[i]["param2"].ToString()+" target=_blank>");
				string title=dt.Rows[i]["name"].ToString();
				if(title.Length>17) title=title.Substring(0,17);
				sb.Append(HtmlText(title)+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$wuye",str);


			//  装饰公司
			sql="select top 8 * from companyfdc where param2 in (select sid from membercompany where type=3 and state=1)";
			dt=SqlHelper.ExecuteDataset(BaseConfManager.GetConnectionStr(),CommandType.Text,sql).Tables[0];
			sb=new System.Text.StringBuilder();	
			i=-1;
			while(++i<dt.Rows.Count)
			{
				// Companies of type 3 link to zhuangshow/index.aspx with their param2, unlike the
				// info.aspx links of most other types.
				sb.Append("·<a href=/zhuangshow/index.aspx?sid="+dt.Rows[i]["param2"].ToString()+" target=_blank>");
				string title=dt.Rows[i]["name"].ToString();
				if(title.Length>17) title=title.Substring(0,17);
				sb.Append(HtmlText(title)+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$zhuangshi",str);

			// 建材公司
			sql="select top 8 * from companyfdc where param2 in (select sid from membercompany where type=4 and state=1)";
			dt=SqlHelper.ExecuteDataset(BaseConfManager.GetConnectionStr(),CommandType.Text,sql).Tables[0];
			sb=new System.Text.StringBuilder();	
			i=-1;
			while(++i<dt.Rows.Count)
			{
				sb.Append("·<a href=info.aspx?sid="+dt.Rows[i]["param2"].ToString()+" target=_blank>");
				string title=dt.Rows[i]["name"].ToString();
				if(title.Length>17) title=title.Substring(0,17);
				sb.Append(HtmlText(title)+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$jiancai",str);


			// 搬家公司
			sql="select top 8 * from companyfdc where param2 in (select sid from membercompany where type=6 and state=1)";
			dt=SqlHelper.ExecuteDataset(BaseConfManager.GetConnectionStr(),CommandType.Text,sql).Tables[0];
			sb=new System.Text.StringBuilder();	
			i=-1;
			while(++i<dt.Rows.Count)
			{
				sb.Append("·<a href=info.aspx?sid="+dt.Rows[i]["param2"].ToString()+" target=_blank>");
				string title=dt.Rows[i]["name"].ToString();
				if(title.Length>17) title=title.Substring(0,17);
				sb.Append(HtmlText(title)+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$banjia",str);

			// 中介服务公司
			sql="select top 8 * from companyfdc where param2 in (select sid from membercompany where type=8 and state=1)";
			dt=SqlHelper.ExecuteDataset(BaseConfManager.GetConnectionStr(),CommandType.Text,sql).Tables[0];
			sb=new System.Text.StringBuilder();	
			i=-1;
			while(++i<dt.Rows.Count)
			{
				sb.Append("·<a href=info.aspx?sid="+dt.Rows[i]["param2"].ToString()+" target=_blank>");
				string title=dt.Rows[i]["name"].ToString();
				if(title.Length>17) title=title.Substring(0,17);
				sb.Append(HtmlText(title)+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$fuwu",str);


			//$flash1
			AdmanageBN ad=new AdmanageBN(this);
			// The company page has a single ad slot, $flash1, taken from record 11.
			AdmanageDT addt=ad.Get(11);
			string url=addt.filename;
			if(addt.adtype.Equals(2))
			{
				str="<embed src="+url+" quality=high pluginspage=http://www.macromedia.com/go/getflashplayer type=application/x-shockwave-flash width="
					+addt.width.ToString()+" height="+addt.height.ToString()+"></embed>";
			}
			else 
			{
				str="<img src="+url+" width="+addt.width.ToString()+" height="+addt.height.ToString()+">";
			}
			content=content.Replace("$flash1",str);

			//write
			string filename=(Server.MapPath("/"))+"company\\index.htm";
			if(System.IO.File.Exists(filename))  System.IO.File.Delete(filename);
			System.IO.FileStream fs=System.IO.File.Create(filename);
			System.Text.Encoding utf8=System.Text.Encoding.GetEncoding("gb2312");
			byte[] bt=utf8.GetBytes(content);
			fs.Write(bt,0,bt.Length);
			fs.Close();
			CommonDialog.Show("生成页面成功!");
		}

		/// <summary>
		/// Builds zhuangshow\index.htm from template record 10. News types 14, 1, 19 and 22 fill
		/// $zixun, $qdnews, $zhinan and $shalong, ad records 12 and 13 fill $flash1 and $flash2,
		/// and 10 forum rows fill $bbs.
		/// </summary>
		private void bnZhuang_ServerClick(object sender, System.EventArgs e)
		{
			System.Text.StringBuilder sb=new System.Text.StringBuilder();	
			int i=-1;
			PageindexBN pinfo=new PageindexBN(this);
			PageindexDT pinfodt=pinfo.Get(10);
			string content=Solrizo.Utils.StringUtils.ToTxt(pinfodt.content);
			content=content.Replace("&quot;","\"");
			NewsBN news=new NewsBN(this);
			news.Querytypeid(14);
			// Twenty type-14 titles cut at 25 characters; the other three lists take 15 rows each.
			System.Data.DataTable dt=news.GetTopList(20);
			i=-1;
			while(++i<dt.Rows.Count)
			{
				sb.Append("·<a href=../"+dt.Rows[i]["filename"].ToString()+" "+" target=_blank>");
				string title=dt.Rows[i]["title"].ToString();
				if(title.Length>25) title=title.Substring(0,25);
				sb.Append(title+"</a><br>");
			}
			string str=sb.ToString();
			content=content.Replace("$zixun",str);
						
			sb=new System.Text.StringBuilder();
			news=new NewsBN(this);
			news.Querytypeid(1);
			System.Data.DataTable dtguonei=news.GetTopList(15);
			i=-1;
			while(++i<dtguonei.Rows.Count)
			{
				sb.Append("·<a href=../"+dtguonei.Rows[i]["filename"].ToString()+" target=_blank>");
				string title=dtguonei.Rows[i]["title"].ToString();
				if(title.Length>17) title=title.Substring(0,17);
				sb.Append(title+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$qdnews",str);
			
			sb=new System.Text.StringBuilder();
			news=new NewsBN(this);
			news.Querytypeid(19);
			System.Data.DataTable dtzouxiang=news.GetTopList(15);
			i=-1;
			while(++i<dtzouxiang.Rows.Count)
			{
				sb.Append("·<a href=../"+dtzouxiang.Rows[i]["filename"].ToString()+" target=_blank>");
				string title=dtzouxiang.Rows[i]["title"].ToString();
				if(title.Length>18) title=title.Substring(0,18);
				sb.Append(title+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$zhinan",str);
			
			sb=new System.Text.StringBuilder();
			news=new NewsBN(this);
			news.Querytypeid(22);
			System.Data.DataTable dtview=news.GetTopList(15);
			i=-1;
			while(++i<dtview.Rows.Count)
			{
				sb.Append("·<a href=../"+dtview.Rows[i]["filename"].ToString()+" "+" target=_blank>");
				string title=dtview.Rows[i]["title"].ToString();
				if(title.Length>18) title=title.Substring(0,18);
				sb.Append(title+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$shalong",str);
			
			//$flash1
			AdmanageBN ad=new AdmanageBN(this);
			AdmanageDT addt=ad.Get(12);
			string url=addt.filename;
			if(addt.adtype.Equals(2))
			{
				str="<embed src="+url+" quality=high pluginspage=http://www.macromedia.com/go/getflashplayer type=application/x-shockwave-flash width="
					+addt.width.ToString()+" height="+addt.height.ToString()+"></embed>";
			}
			else 
			{
				str="<img src="+url+" width="+addt.width.ToString()+" height="+addt.height.ToString()+">";
			}
			content=content.Replace("$flash1",str);
			
			//$flash2
			addt=ad.Get(13);
			url=addt.filename;
			if(addt.adtype.Equals(2))
			{
				str="<embed src="+url+" quality=high pluginspage=http://www.macromedia.com/go/getflashplayer type=application/x-shockwave-flash width="
					+addt.width.ToString()+" height="+addt.height.ToString()+"></embed>";
			}
			else 
			{
				str="<img src="+url+" width="+addt.width.ToString()+" height="+addt.height.ToString()+">";
			}
			content=content.Replace("$flash2",str);
			
			//$bbs
			sb=new System.Text.StringBuilder();
			// Ten forum rows with titles cut at 14 characters and HTML-encoded, in the same link
			// format as the other $bbs lists.
			DataTable dtbbs=Article.ArticleTopRepeater(10,"bbsarticle").Tables[0];
			i=-1;
			while(++i<dtbbs.Rows.Count)
			{
				sb.Append("·<a href=../bbsnet/topicshow.aspx?id="+dtbbs.Rows[i]["ArticleType"].ToString()+"&aid="+dtbbs.Rows[i]["ArticleId"].ToString()+"  target=_blank>");
				string title=dtbbs.Rows[i]["ArticleMotif"].ToString();
				if(title.Length>14) title=title.Substring(0,14);
				sb.Append(HtmlText(title)+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$bbs",str);
			//write
			string filename=(Server.MapPath("/"))+"zhuangshow\\index.htm";
			if(System.IO.File.Exists(filename))  System.IO.File.Delete(filename);
			System.IO.FileStream fs=System.IO.File.Create(filename);
			System.Text.Encoding utf8=System.Text.Encoding.GetEncoding("gb2312");
			byte[] bt=utf8.GetBytes(content);
			fs.Write(bt,0,bt.Length);
			fs.Close();
			CommonDialog.Show("生成页面成功!");
		}

		/// <summary>
		/// Builds lawshow\index.htm from template record 11. News types 15 to 18 fill $jiaoyi,
		/// $zulin, $wuye and $xindai, the five newest questions fill $qulist, and ad records 14 and
		/// 15 fill $flash1 and $flash2.
		/// </summary>
		private void bnLaw_ServerClick(object sender, System.EventArgs e)
		{
			System.Text.StringBuilder sb=new System.Text.StringBuilder();	
			int i=-1;
			PageindexBN pinfo=new PageindexBN(this);
			PageindexDT pinfodt=pinfo.Get(11);
			string content=Solrizo.Utils.StringUtils.ToTxt(pinfodt.content);
			content=content.Replace("&quot;","\"");
			NewsBN news=new NewsBN(this);
			news.Querytypeid(15);
			System.Data.DataTable dt=news.GetTopList(20);
			i=-1;
			while(++i<dt.Rows.Count)
			{
				sb.Append("·<a href=../"+dt.Rows[i]["filename"].ToString()+" "+" target=_blank>");
				string title=dt.Rows[i]["title"].ToString();
				if(title.Length>14) title=title.Substring(0,14);
				sb.Append(title+"</a><br>");
			}
			string str=sb.ToString();
			content=content.Replace("$jiaoyi",str);
			
			sb=new System.Text.StringBuilder();
			news=new NewsBN(this);
			news.Querytypeid(16);
			System.Data.DataTable dtguonei=news.GetTopList(15);
			i=-1;
			while(++i<dtguonei.Rows.Count)
			{
				sb.Append("·<a href=../"+dtguonei.Rows[i]["filename"].ToString()+" target=_blank>");
				string title=dtguonei.Rows[i]["title"].ToString();
				if(title.Length>14) title=title.Substring(0,14);
				sb.Append(title+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$zulin",str);
			
			sb=new System.Text.StringBuilder();
			news=new NewsBN(this);
			news.Querytypeid(17);
			System.Data.DataTable dtzouxiang=news.GetTopList(15);
			i=-1;
			while(++i<dtzouxiang.Rows.Count)
			{
				sb.Append("·<a href=../"+dtzouxiang.Rows[i]["filename"].ToString()+" target=_blank>");
				string title=dtzouxiang.Rows[i]["title"].ToString();
				if(title.Length>14) title=title.Substring(0,14);
				sb.Append(title+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$wuye",str);
			
			sb=new System.Text.StringBuilder();
			news=new NewsBN(this);
			news.Querytypeid(18);
			System.Data.DataTable dtview=news.GetTopList(15);
			i=-1;
			while(++i<dtview.Rows.Count)
			{
				sb.Append("·<a href=../"+dtview.Rows[i]["filename"].ToString()+" target=_blank>");
				string title=dtview.Rows[i]["title"].ToString();
				if(title.Length>20) title=title.Substring(0,20);
				sb.Append(title+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$xindai",str);

			//askus
			sb=new System.Text.StringBuilder();
			LawreferBN class1=new LawreferBN(this);
			// Five question rows from LawreferBN. Each is a complete table row with four cells, so
			// the template must place $qulist inside a table.
			System.Data.DataTable dt1=class1.GetTopList(5);
			i=-1;
			while(++i<dt1.Rows.Count)
			{
				sb.Append("<tr><td width=25 height=25 align=center><IMG height=16 src=/images/question.gif width=16></td>");
				// The title and username are HTML-encoded. The sid is inserted as is into a link
				// to detail.aspx, which is relative to the lawshow folder.
				sb.Append("<td width=366><a target=_blank href=detail.aspx?sid="+dt1.Rows[i]["sid"].ToString()+">"+HtmlText(dt1.Rows[i]["title"])+"</a></td>");
				sb.Append("<td width=75>"+HtmlText(dt1.Rows[i]["username"])+"</td>");
				// askdate is converted to DateTime and printed with ToShortDateString, so its
				// format follows the server's current culture.
				sb.Append("<td width=95>"+Convert.ToDateTime(dt1.Rows[i]["askdate"]).ToShortDateString()+"</td></tr>");			
			}
			str=sb.ToString();
			content=content.Replace("$qulist",str);
			
			//$flash1
			AdmanageBN ad=new AdmanageBN(this);
			AdmanageDT addt=ad.Get(14);
			string url=addt.filename;
			if(addt.adtype.Equals(2))
			{
				str="<embed src="+url+" quality=high pluginspage=http://www.macromedia.com/go/getflashplayer type=application/x-shockwave-flash width="
					+addt.width.ToString()+" height="+addt.height.ToString()+"></embed>";
			}
			else 
			{
				str="<img src="+url+" width="+addt.width.ToString()+" height="+addt.height.ToString()+">";
			}
			content=content.Replace("$flash1",str);
			
			//$flash2
			addt=ad.Get(15);
			url=addt.filename;
			if(addt.adtype.Equals(2))
			{
				str="<embed src="+url+" quality=high pluginspage=http://www.macromedia.com/go/getflashplayer type=application/x-shockwave-flash width="
					+addt.width.ToString()+" height="+addt.height.ToString()+"></embed>";
			}
			else 
			{
				str="<img src="+url+" width="+addt.width.ToString()+" height="+addt.height.ToString()+">";
			}
			content=content.Replace("$flash2",str);
			
			//write
			string filename=(Server.MapPath("/"))+"lawshow\\index.htm";
			if(System.IO.File.Exists(filename))  System.IO.File.Delete(filename);
			System.IO.FileStream fs=System.IO.File.Create(filename);
			System.Text.Encoding utf8=System.Text.Encoding.GetEncoding("gb2312");
			byte[] bt=utf8.GetBytes(content);
			fs.Write(bt,0,bt.Length);
			fs.Close();
			CommonDialog.Show("生成页面成功!");
		}

		/// <summary>
		/// Writes twohouseshow\listg.htm from 10 type-23 news rows. Each row produces three
		/// document.write lines forming one table row.
		/// </summary>
		private void bnGuide1_ServerClick(object sender, System.EventArgs e)
		{
			NewsBN news=new NewsBN(this);
			news.Querytypeid(23);
			System.Data.DataTable dt=news.GetTopList(10);
			string ss="";
			System.Text.StringBuilder sb=new System.Text.StringBuilder();	
			for(int i=0;i<dt.Rows.Count;i++)
			{
			   string title=dt.Rows[i]["title"].ToString();
			   System.DateTime dtime=Convert.ToDateTime(dt.Rows[i]["pubdate"]);
			   // The date is month/day without leading zeros or year, so month 3 day 7 prints as
			   // "3/7".
			   string date=dtime.Month.ToString()+"/"+dtime.Day.ToString();
			   string filename=dt.Rows[i]["filename"].ToString();
			   // Backslashes in the stored path become forward slashes so the href works as a URL
			   // path.
			   filename=filename.Replace('\\','/');
			   // The cut to 30 characters happens before ScriptText. Encoding can lengthen the
			   // text afterwards; a & becomes &amp;, for example.
			   if(title.Length>30) title=title.Substring(0,30);
			   sb.Append("document.write('<TR>')\r\n");
			   // Only the title is passed through ScriptText. The filename and the date are placed
			   // into the script string as they are.
			   sb.Append("document.write('<TD height=22>·<a href=../"+filename+" target=_blank class=word4>"+ScriptText(title)+"</a>&nbsp;("+date+")</TD>')\r\n");
			   sb.Append("document.write('</tr>')\r\n");
			}
			ss=sb.ToString();
			string filenamer=(Server.MapPath("/"))+"twohouseshow\\listg.htm";
			if(System.IO.File.Exists(filenamer))  System.IO.File.Delete(filenamer);
			System.IO.FileStream fs=System.IO.File.Create(filenamer);
			System.Text.Encoding utf8=System.Text.Encoding.GetEncoding("gb2312");
			byte[] bt=utf8.GetBytes(ss);
			fs.Write(bt,0,bt.Length);
			fs.Close();
			CommonDialog.Show("生成页面成功!");
		}

		/// <summary>
		/// Same as the previous list, but with type 24 and written to lendshow\listg.htm, a file
		/// with the same name in a different folder.
		/// </summary>
		private void bnGuide2_ServerClick(object sender, System.EventArgs e)
		{
			NewsBN news=new NewsBN(this);
			news.Querytypeid(24);
			System.Data.DataTable dt=news.GetTopList(10);
			string ss="";
			System.Text.StringBuilder sb=new System.Text.StringBuilder();	
			for(int i=0;i<dt.Rows.Count;i++)
			{
				string title=dt.Rows[i]["title"].ToString();
				System.DateTime dtime=Convert.ToDateTime(dt.Rows[i]["pubdate"]);
				string date=dtime.Month.ToString()+"/"+dtime.Day.ToString();
				string filename=dt.Rows[i]["filename"].ToString();
				filename=filename.Replace('\\','/');
				if(title.Length>30) title=title.Substring(0,30);
				sb.Append("document.write('<TR>')\r\n");
				sb.Append("document.write('<TD height=22>·<a href=../"+filename+" target=_blank class=word4>"+ScriptText(title)+"</a>&nbsp;("+date+")</TD>')\r\n");
				sb.Append("document.write('</tr>')\r\n");
			}
			ss=sb.ToString();
			string filenamer=(Server.MapPath("/"))+"lendshow\\listg.htm";
			if(System.IO.File.Exists(filenamer))  System.IO.File.Delete(filenamer);
			System.IO.FileStream fs=System.IO.File.Create(filenamer);
			System.Text.Encoding utf8=System.Text.Encoding.GetEncoding("gb2312");
			byte[] bt=utf8.GetBytes(ss);
			fs.Write(bt,0,bt.Length);
			fs.Close();
			CommonDialog.Show("生成页面成功!");
		}

		/// <summary>
		/// Same list format, with 10 type-16 rows written to lendshow\listf.htm.
		/// </summary>
		private void bnLawl_ServerClick(object sender, System.EventArgs e)
		{
			NewsBN news=new NewsBN(this);
			news.Querytypeid(16);
			System.Data.DataTable dt=news.GetTopList(10);
			string ss="";
			System.Text.StringBuilder sb=new System.Text.StringBuilder();	
			for(int i=0;i<dt.Rows.Count;i++)
			{
				string title=dt.Rows[i]["title"].ToString();
				System.DateTime dtime=Convert.ToDateTime(dt.Rows[i]["pubdate"]);
				string date=dtime.Month.ToString()+"/"+dtime.Day.ToString();
				string filename=dt.Rows[i]["filename"].ToString();
				filename=filename.Replace('\\','/');
				if(title.Length>30) title=title.Substring(0,30);
				sb.Append("document.write('<TR>')\r\n");
				sb.Append("document.write('<TD height=22>·<a href=../"+filename+" target=_blank class=word4>"+ScriptText(title)+"</a>&nbsp;("+date+")</TD>')\r\n");
				sb.Append("document.write('</tr>')\r\n");
			}
			ss=sb.ToString();
			string filenamer=(Server.MapPath("/"))+"lendshow\\listf.htm";
			if(System.IO.File.Exists(filenamer))  System.IO.File.Delete(filenamer);
			System.IO.FileStream fs=System.IO.File.Create(filenamer);
			System.Text.Encoding utf8=System.Text.Encoding.GetEncoding("gb2312");
			byte[] bt=utf8.GetBytes(ss);
			fs.Write(bt,0,bt.Length);
			fs.Close();
			CommonDialog.Show("生成页面成功!");
		}

		/// <summary>
		/// Builds the site's root index.htm from template record 4. It is the largest page, with
		/// more than a dozen placeholders drawn from news, zones, forum, estate rankings, three
		/// listing tables and the picture table.
		/// </summary>
		private void bnindex_ServerClick(object sender, System.EventArgs e)
		{

			System.Text.StringBuilder sb=new System.Text.StringBuilder();	
			int i=-1;
			PageindexBN pinfo=new PageindexBN(this);

			PageindexDT pinfodt=pinfo.Get(4);
			string content=Solrizo.Utils.StringUtils.ToTxt(pinfodt.content);
			content=content.Replace("&quot;","\"");
			

			//$daodu
			string str="";
			
			NewsBN news=new NewsBN(this);
			DataTable dt=new DataTable();
			// Order is set to pubdate descending and no type filter is applied before
			// GetTopList2(17), so this list draws on all news types.
			news.Order=" pubdate desc";
			dt=news.GetTopList2(17);
			i=-1;
			while(++i<dt.Rows.Count)
			{
				// Links start with / here because index.htm is written at the site root. The
				// channel pages use ../ instead.
				sb.Append("·<a href=/"+dt.Rows[i]["filename"].ToString()+"  target=_blank>");
				string title=dt.Rows[i]["title"].ToString();
				if(title.Length>27) title=title.Substring(0,27);
				sb.Append(title+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$daodu",str);
			
			//$zonelist
			ZoneBN info=new ZoneBN(this);			
			// Each zone becomes a single td with no tr, so the template must supply the row around
			// $zonelist.
			System.Data.DataTable dt2=info.GetList();
			sb=new System.Text.StringBuilder();	
			i=-1;
			while(++i<dt2.Rows.Count)
			{
				string c1=dt2.Rows[i]["sid"].ToString();
				string tt1=dt2.Rows[i]["zonename"].ToString();
				sb.Append("<td height=25 class=word5>");
				sb.Append("<a href=houseshow/houselist.aspx?sid="+c1+" target=_blank><font color=#6633ff>"+tt1+"</font></a>");
				sb.Append("</td>");
			}
			str=sb.ToString();
			content=content.Replace("$zonelist",str);
			
			//baodian
			news=new NewsBN(this);
			news.Querytypeid(8);
			dt=news.GetTopList(9);			
			sb=new System.Text.StringBuilder();	
			i=-1;
			while(++i<dt.Rows.Count)
			{
				sb.Append("·<a href=/"+dt.Rows[i]["filename"].ToString()+" target=_blank>");
				string title=dt.Rows[i]["title"].ToString();
				if(title.Length>15) title=title.Substring(0,15);
				sb.Append(title+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$baodian",str);

			//bbs		
			sb=new System.Text.StringBuilder();
			// Nine forum rows with titles cut at 15 characters; the links use the same format as
			// on the channel pages.
			DataTable dtbbs=Article.ArticleTopRepeater(9,"bbsarticle").Tables[0];
			i=-1;
			while(++i<dtbbs.Rows.Count)
			{
				sb.Append("·<a href=../bbsnet/topicshow.aspx?id="+dtbbs.Rows[i]["ArticleType"].ToString()+"&aid="+dtbbs.Rows[i]["ArticleId"].ToString()+"  target=_blank>");
				string title=dtbbs.Rows[i]["ArticleMotif"].ToString();
				if(title.Length>15) title=title.Substring(0,15);
				sb.Append(HtmlText(title)+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$bbs",str);

			//pindaoguide
			sb=new System.Text.StringBuilder();
			news=new NewsBN(this);
			// Types 23 and 24, which also feed the two listg.htm script files, give 16 titles each
			// here for $guide1 and $guide2.
			news.Querytypeid(23);
			dt=news.GetTopList(16);
			i=-1;
			while(++i<dt.Rows.Count)
			{
				sb.Append("·<a href=/"+dt.Rows[i]["filename"].ToString()+"  target=_blank>");
				string title=dt.Rows[i]["title"].ToString();
				if(title.Length>20) title=title.Substring(0,20);
				sb.Append(title+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$guide1",str);
			
			sb=new System.Text.StringBuilder();
			news=new NewsBN(this);
			news.Querytypeid(24);
			dt=news.GetTopList(16);
			i=-1;
			while(++i<dt.Rows.Count)
			{
				sb.Append("·<a href=/"+dt.Rows[i]["filename"].ToString()+"  target=_blank>");
				string title=dt.Rows[i]["title"].ToString();
				if(title.Length>20) title=title.Substring(0,20);
				sb.Append(title+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$guide2",str);
			
			sb=new System.Text.StringBuilder();
			news=new NewsBN(this);
			news.Querytypeid(14);
			dt=news.GetTopList(15);
			i=-1;
			while(++i<dt.Rows.Count)
			{
				sb.Append("·<a href=/"+dt.Rows[i]["filename"].ToString()+"  target=_blank>");
				string title=dt.Rows[i]["title"].ToString();
				if(title.Length>20) title=title.Substring(0,20);
				sb.Append(title+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$jznews",str);

			sb=new System.Text.StringBuilder();
			news=new NewsBN(this);
			news.Querytypeid(19);
			dt=news.GetTopList(15);
			i=-1;
			while(++i<dt.Rows.Count)
			{
				sb.Append("·<a href=/"+dt.Rows[i]["filename"].ToString()+"  target=_blank>");
				string title=dt.Rows[i]["title"].ToString();
				if(title.Length>20) title=title.Substring(0,20);
				sb.Append(title+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$jzguide",str);
			
			sb=new System.Text.StringBuilder();
			news=new NewsBN(this);
			news.Querytypeid(15);
			dt=news.GetTopList(13);
			i=-1;
			while(++i<dt.Rows.Count)
			{
				sb.Append("·<a href=/"+dt.Rows[i]["filename"].ToString()+"  target=_blank>");
				string title=dt.Rows[i]["title"].ToString();
				if(title.Length>20) title=title.Substring(0,20);
				sb.Append(title+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$lawsell",str);

			sb=new System.Text.StringBuilder();
			news=new NewsBN(this);
			news.Querytypeid(16);
			dt=news.GetTopList(13);
			i=-1;
			while(++i<dt.Rows.Count)
			{
				sb.Append("·<a href=/"+dt.Rows[i]["filename"].ToString()+"  target=_blank>");
				string title=dt.Rows[i]["title"].ToString();
				if(title.Length>20) title=title.Substring(0,20);
				sb.Append(title+"</a><br>");
			}
			str=sb.ToString();
			content=content.Replace("$lawlend",str);

			LoupanBN info1=new LoupanBN(this);			
			// Sixteen entries ordered by "[sellby] desc" fill $jingpin. Their links go to
			// houseshow/housedetail.aspx, relative to the root page.
			System.Data.DataTable dt1=info1.GetTopList2(16,"[sellby] desc");
			sb=new System.Text.StringBuilder();	
			sb.Append("<table width=100% border=0 align=center cellpadding=1 cellspacing=0>");
			i=-1;
			while(++i<dt1.Rows.Count)
			{
				string link="<a target=_blank href=houseshow/housedetail.aspx?sid="+dt1.Rows[i]["sid"].ToString()+">"+dt1.Rows[i]["name"].ToString()+"</a>";
				sb.Append("<tr><td width=60% height=21>"+link+"</td>");
				sb.Append("<td><font color=#cc0000>"+dt1.Rows[i]["qijia"].ToString()+"/㎡</font></td></tr>");			
			}
			sb.Append("</table>");
			str=sb.ToString();
			content=content.Replace("$jingpin",str);

			//loupan
			LoupanBN info2=new LoupanBN(this);			
			// Ten entries ordered by "[orderby] desc" are laid out in a grid of five per row, each
			// cell holding a 96 by 110 logo, the name and the qijia starting price.
			DataTable dt3=info2.GetTopList2(10,"[orderby] desc");
			sb=new System.Text.StringBuilder();	
			sb.Append("<TABLE style='BORDER-RIGHT: #446cae 1px solid; BORDER-LEFT: #446cae 1px solid; BORDER-BOTTOM: #446cae 1px solid' cellSpacing=4 cellPadding=1 width=100% bgColor=#ffffff>");
			i=-1;
			while(++i<dt3.Rows.Count)
			{
				// Index 0 mod 5 opens a row and index 4 mod 5 closes it. Ten entries therefore
				// give exactly two complete rows.
				if(i%5==0)sb.Append("<tr>");
				sb.Append("<TD vAlign=center align=middle bgColor=#efefef height=147>");
				sb.Append("<TABLE cellSpacing=0 cellPadding=0 width=100% border=0><TR><TD vAlign=middle align=center height=120>");
				sb.Append("<a href=houseshow/housedetail.aspx?sid="+dt3.Rows[i]["sid"].ToString()+" target=_blank>");
				sb.Append("<IMG height=110 src="+dt3.Rows[i]["logopic"].ToString()+" width=96 border=0></a></td></tr>");
				sb.Append("<TR><TD style='FONT-SIZE: 12px; LINE-HEIGHT: 18px' valign=middle align=center><b>");
				sb.Append("<a href=houseshow/housedetail.aspx?sid="+dt3.Rows[i]["sid"].ToString()+" target=_blank>");
				sb.Append(dt3.Rows[i]["name"].ToString()+"</a></b><BR>起价&nbsp;"+dt3.Rows[i]["qijia"].ToString()+"</td></tr></table></td>");
				if(i%5==4)sb.Append("</tr>");
			}
			sb.Append("</table>");
			str=sb.ToString();
			content=content.Replace("$loupan",str);
			
			//housesell
			HousesellBN info3=new HousesellBN(this);
			// Seventeen rows fill $2housesell in a 284-pixel table. Each row's mouseover and
			// mouseout call the page script functions mouseOver and mouseOut, passing the row and
			// a colour.
			DataTable dt4=info3.GetTopList(17,"1=1");	
			sb=new System.Text.StringBuilder();	
			sb.Append("<TABLE cellSpacing=0 cellPadding=2 width=284 bgColor=#ffffff border=0>");
			i=-1;
			while(++i<dt4.Rows.Count)
			{
				sb.Append("<TR onmouseover=mouseOver(this,'#eeeeee'); onmouseout=mouseOut(this,'#FFFFFF');><TD class=N-line2>");
				sb.Append("<a target=_blank href=/twohouseshow/selldetail.aspx?sid="+dt4.Rows[i]["sid"].ToString()+">");
				string name=dt4.Rows[i]["housename"].ToString();
				// House names are cut to 10 characters before HTML encoding.
				if(name.Length>10) name=name.Substring(0,10);
				sb.Append(HtmlText(name)+"</A></TD><TD class=N-line2 C66666 width=45>");
				sb.Append(HtmlText(dt4.Rows[i]["housezone"])+"</TD><TD class=N-line2 C66666 width=50>");
				sb.Append(HtmlText(dt4.Rows[i]["type"])+"</TD><TD class=N-line2 C66666 width=30 align=center>");
				// The price is shown with no decimals, and ToString("0") rounds, so 85.6 prints as
				// 86. A DBNull price makes Convert.ToSingle throw, which stops the handler before
				// the page is written.
				sb.Append((Convert.ToSingle(dt4.Rows[i]["sellprice"])).ToString("0")+"</TD></tr>");
			}
			sb.Append("</table>");
			str=sb.ToString();
			content=content.Replace("$2housesell",str);
			
			//houselend
			HouselendBN info4=new HouselendBN(this);
			// Same row layout for 17 rows into $2houselend, linking to lendshow/lenddetail.aspx,
			// with the price cell 35 pixels wide instead of 30.
			DataTable dt5=info4.GetTopList(17,"1=1");	
			sb=new System.Text.StringBuilder();	
			sb.Append("<TABLE cellSpacing=0 cellPadding=2 width=284 bgColor=#ffffff border=0>");
			i=-1;
			while(++i<dt5.Rows.Count)
			{
				sb.Append("<TR onmouseover=mouseOver(this,'#eeeeee'); onmouseout=mouseOut(this,'#FFFFFF');><TD class=N-line2>");
				sb.Append("<a target=_blank href=/lendshow/lenddetail.aspx?sid="+dt5.Rows[i]["sid"].ToString()+">");
				string name=dt5.Rows[i]["housename"].ToString();
				if(name.Length>10) name=name.Substring(0,10);
				sb.Append(HtmlText(name)+"</A></TD><TD class=N-line2 C66666 width=45>");
				sb.Append(HtmlText(dt5.Rows[i]["housezone"])+"</TD><TD class=N-line2 C66666 width=50>");
				sb.Append(HtmlText(dt5.Rows[i]["type"])+"</TD><TD class=N-line2 C66666 width=35 align=center>");
				sb.Append((Convert.ToSingle(dt5.Rows[i]["sellprice"])).ToString("0")+"</TD></tr>");
			}
			sb.Append("</table>");
			str=sb.ToString();
			content=content.Replace("$2houselend",str);
			
			//househezu
			HousehezuBN info5=new HousehezuBN(this);
			// Sixteen rows fill $2househezu. Each shows a linked xing, the type in brackets and
			// the first 8 characters of content.
			DataTable dt6=info5.GetTopList(16,"1=1");	
			sb=new System.Text.StringBuilder();	
			sb.Append("<TABLE align=center style='BORDER-RIGHT: #dfdfdf 1px solid; BORDER-TOP: #dfdfdf 1px solid; MARGIN-BOTTOM: 1px; BORDER-LEFT: #dfdfdf 1px solid; BORDER-BOTTOM: #dfdfdf 1px solid' cellSpacing=3 cellPadding=0 width=100% bgColor=#ecf5d6>");
			i=-1;
			while(++i<dt6.Rows.Count)
			{
				sb.Append("<tr><td height=22 width=45>");
				sb.Append("<a target=_blank href=/lendshow/hezudetail.aspx?sid="+dt6.Rows[i]["sid"].ToString()+">");
				sb.Append(HtmlText(dt6.Rows[i]["xing"])+"</a></td>");
				sb.Append("<td width=40 align=center>["+HtmlText(dt6.Rows[i]["type"])+"]</td>");
				string add=dt6.Rows[i]["content"].ToString();
				if(add.Length>8) add=add.Substring(0,8);
				sb.Append("<td align=center width=110>"+HtmlText(add)+"</td></tr>");
			}
			sb.Append("</table>");
			str=sb.ToString();
			content=content.Replace("$2househezu",str);

			//zhuangshi
			string picsql="select top 4 * from jiazhuangpic order by sid desc";
			DataTable ssdt=SqlHelper.ExecuteDataset(BaseConfManager.GetConnectionStr(),CommandType.Text,picsql).Tables[0];
			sb=new System.Text.StringBuilder();	
			sb.Append("<TABLE style='BORDER-RIGHT: #dfdfdf 1px solid; BORDER-TOP: #dfdfdf 1px solid; MARGIN-BOTTOM: 1px; BORDER-LEFT: #dfdfdf 1px solid; BORDER-BOTTOM: #dfdfdf 1px solid' cellSpacing=2 cellPadding=1 width=100% bgColor=#f9f9f9>");
			i=-1;
			while(++i<ssdt.Rows.Count)
			{
				sb.Append("<tr><td align=center><a target=_blank href=/zhuangshow/showimage.aspx?sid="+ssdt.Rows[i]["sid"].ToString()+">");
				sb.Append("<IMG border=0 height=80 width=140 src=/upimage/"+ssdt.Rows[i]["name"]+"></a></TD></TR>");
			}
			sb.Append("</table>");
			str=sb.ToString();
			content=content.Replace("$piclib",str);


			//write
			string filename=(Server.MapPath("/"))+"index.htm";
			if(System.IO.File.Exists(filename))  System.IO.File.Delete(filename);
			System.IO.FileStream fs=System.IO.File.Create(filename);
			System.Text.Encoding utf8=System.Text.Encoding.GetEncoding("gb2312");
			byte[] bt=utf8.GetBytes(content);
			fs.Write(bt,0,bt.Length);
			fs.Close();
			CommonDialog.Show("生成页面成功!");
		}
	}
}
