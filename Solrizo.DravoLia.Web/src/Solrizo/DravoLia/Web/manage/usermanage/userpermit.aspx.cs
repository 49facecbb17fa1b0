/*
 * Shows and saves a user's module permissions. The first request loads the user named by sid,
 * splits its comma-separated permitlist into a lookup table, and renders one checkbox per module
 * row as raw HTML in Label1, pre-checking those whose value appears in the list. Saving writes the
 * posted checkbox values back as the new permitlist and reports the result by script; Return goes
 * back to the user list.
 */
namespace Solrizo.DravoLia.Web.manage.usermanage
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Data.SqlClient;
    using Solrizo.DravoLia.BaseClass;
    using Solrizo.Utils;

    public class userpermit : BasePage
    {
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.Button btnSave;
        protected System.Web.UI.WebControls.TextBox TextBox1;
        protected System.Web.UI.WebControls.Button btnReturn;

        private void Page_Load(object sender, System.EventArgs e)
        {
            if(!this.IsPostBack)
            {
                // Without sid, TextBox1 keeps whatever it already holds, and Convert.ToInt32 below
                // throws unless that is numeric.
                if(Request["sid"]!=null)
                {
                    TextBox1.Text=Request["sid"].ToString();
                }
                System.Collections.Hashtable hashtable=new System.Collections.Hashtable();
                Solrizo.DravoLia.Business.HousesysuserBN BN=new Solrizo.DravoLia.Business.HousesysuserBN(this.Page);
                Solrizo.DravoLia.Structure.HousesysuserDT DT=BN.Get(Convert.ToInt32(TextBox1.Text));
                string str=DT.permitlist;
                string[] strs=str.Split(',');
                foreach(string s in strs)
                {
                    // Hashtable.Add throws ArgumentException on a repeated key, so permitlist must
                    // not list the same entry twice.
                    hashtable.Add(s,s);
                }

                //初始化模块
                Solrizo.DravoLia.Business.HousesysmoduleBN moduleBN=new Solrizo.DravoLia.Business.HousesysmoduleBN(this.Page);
                DataRow[] rows=moduleBN.GetList().Select();
                System.Text.StringBuilder sb=new System.Text.StringBuilder();
                sb.Append("<table align=center border='1' cellpadding='2' cellspacing='2' width='60%'>");
                foreach(DataRow dr in rows)
                {
                    // Every checkbox shares the name Checkbox1, which lets the save handler read
                    // all checked values as one field.
                    sb.Append("<tr height='26'><td><INPUT id='Checkbox1' value='");
                    // Column 3 supplies the value compared with permitlist, column 2 the visible
                    // label.
                    sb.Append(dr[3].ToString());
                    sb.Append("' type='checkbox' ");
                    if(hashtable.ContainsKey(dr[3].ToString())) sb.Append(" checked ");
                    sb.Append(" name='Checkbox1'>&nbsp;&nbsp;");
                    sb.Append(dr[2].ToString());
                    sb.Append("</td></tr>");
                }
                sb.Append("</table>");

                this.Label1.Text=sb.ToString();
            }

        }

        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
        {
            this.Code="001009";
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
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            Solrizo.DravoLia.Business.HousesysuserBN BN=new Solrizo.DravoLia.Business.HousesysuserBN(this.Page);
            Solrizo.DravoLia.Structure.HousesysuserDT DT=BN.Get(Convert.ToInt32(TextBox1.Text));
            // Checked boxes sharing one name post as a comma-joined string, e.g. values 4 and 7
            // give "4,7", the same format Page_Load splits; with none checked the field is absent
            // and null is stored.
            DT.permitlist=this.Request["Checkbox1"];
            // Edit's bool result picks the script: success alerts and returns to userlist.aspx,
            // failure only alerts.
            if(BN.Edit(DT))
                this.RegisterStartupScript("","<script language=javascript>alert('设置权限成功！');window.location.href='userlist.aspx';</script>");
            else
                this.RegisterStartupScript("","<script language=javascript>alert('设置权限失败！');</script>");
        }

        private void btnReturn_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("userlist.aspx");
        }
    }
}
