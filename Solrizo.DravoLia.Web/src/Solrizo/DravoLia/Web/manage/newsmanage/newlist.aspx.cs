/*
 * Lists news items in a paged grid with a category filter and a batch delete. Paging state travels
 * in a packed parameter string held in txtParamstr. The filter button copies the category chosen
 * in DropDownList1 into txFilter, and dgdList_DataBinding applies a filter whenever txFilter is
 * non-empty. The delete button removes each returned item's static page and database row and
 * reports how many rows were deleted.
 */
namespace Solrizo.DravoLia.Web.manage.newsmanage
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Solrizo.DravoLia.Business;
	using Solrizo.DravoLia.Structure;
	using Solrizo.Common;
	using Solrizo.DravoLia.BaseClass;
	using Solrizo.Utils;
    using System.IO;

    /// <summary>
    /// 新闻列表
    /// </summary>
    public class newlist : BasePage
    {
        protected DataGridTable dgdList;
        protected System.Web.UI.WebControls.TextBox txtParamstr;
        protected System.Web.UI.WebControls.DropDownList DropDownList1;
        protected System.Web.UI.WebControls.Button bntype;
        protected System.Web.UI.WebControls.TextBox txFilter;
        protected System.Web.UI.WebControls.Button Button1;

        private void Page_Load(object sender, System.EventArgs e)
        {

            // Set on every request; the client function's return value decides whether the delete
            // postback proceeds.
            Button1.Attributes["onclick"] = "return deleteit(this.form)"; //删除时候的确认提示
            if (!IsPostBack)
            {
                ParamValue = UnPack();
                this.txtParamstr.Text = PackPart(ParamValue);

                //考虑分页要保存的参数																			 
                string  pageno= GetValue("pageno");
                
                // pageno is one-based: pageno 2 restores page index 1.
                if (pageno != null)
                dgdList.CurrentPageIndex = Convert.ToInt32(pageno)-1;

                dgdList.DataBind();

                // The category list is filled only on the first request; later postbacks keep its
                // items and selection through view state.
                BindType();

            }
            else
            {
                this.ParamValue = UnPackPart(this.txtParamstr.Text);
            }
        }

        private void BindType()
        {
            DropDownList1.Items.Clear();
            NewstypeBN newstypeBN = new NewstypeBN(this.Page);
            DataTable tb = newstypeBN.GetList();
            DropDownList1.DataSource = tb;

            // The leading item has value 0 and precedes one item per category row.
            ListItem lic = new ListItem("请选择信息类别", "0");
            DropDownList1.Items.Add(lic);
            for (int i = 0; i < tb.Rows.Count; i++)
            {
                ListItem li = new ListItem(tb.Rows[i]["typename"].ToString(), tb.Rows[i]["sid"].ToString());
                DropDownList1.Items.Add(li);

            }
        }

        #region Web 窗体设计器生成的代码
        protected override void OnInit(EventArgs e)
        {

            this.Code = "001001";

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
            this.bntype.Click += new System.EventHandler(this.bntype_Click);
            this.dgdList.DataBinding += new System.EventHandler(this.dgdList_DataBinding);
            this.dgdList.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dgdList_PageIndexChanged);
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion


        #region 事件

        private void dgdList_DataBinding(object sender, System.EventArgs e)
        {
            NewsBN newsBN = new NewsBN(this.Page);

            // The filter is on only while txFilter holds text, and the type id passed is
            // DropDownList1's current selection, not txFilter's value. Choosing the leading item
            // gives txFilter "0", and the list is filtered by type id 0.
            if (txFilter.Text != "")
                newsBN.Querytypeid(Convert.ToInt32(DropDownList1.SelectedValue));

            DataTable tb = newsBN.GetList();

            CommonBasePage.SetPage(dgdList, tb );
           // The current page is saved one-based and repacked so the next request can restore it.
           this.AddValue("pageno",Convert.ToString(dgdList.CurrentPageIndex+1));

            this.txtParamstr.Text = this.PackPart(ParamValue);


        }


        //Datagrid设定
        private void dgdList_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            dgdList.CurrentPageIndex = e.NewPageIndex;
            dgdList.DataBind();
        }

        private void bntype_Click(object sender, System.EventArgs e)
        {
            // Copying the selection into txFilter turns filtering on for this and later postbacks,
            // including paging; the current page index is not reset.
            txFilter.Text = DropDownList1.SelectedValue;
            dgdList.DataBind();
        }


        private void Button1_Click(object sender, System.EventArgs e)
        {
            // ids comes from DataGridUtils.getID; a null result skips both the deletion and the
            // message.
            string[] ids=DataGridUtils.getID(this.dgdList);
            if(ids!=null)
            {
                int count=0;
                NewsBN newsBN = new NewsBN(this.Page);
                for(int i=0;i<ids.Length;i++)
                {
                    bool res=false;
                    NewsDT newsDT = newsBN.Get(Convert.ToInt32(ids[i]));
                    // The path is rebuilt as in newdel: site root plus stored filename, with
                    // forward slashes turned into backslashes; file errors are ignored.
                    string filePath = Server.MapPath("/") + newsDT.filename; //文件
                    filePath = filePath.Replace("/", "\\");
                    if (File.Exists(filePath)) 
                    {
                        try
                        {
                            File.Delete(filePath); //删除该文件
                        }
                        catch (System.Exception)
                        {
                        }
                    }

                    res=newsBN.Delete(Convert.ToInt32(ids[i]));
                    // Only rows whose Delete returned true are counted: with three ids and two
                    // successful deletes the alert reports 2.
                    if(res)
                    count+=1;
                }
                newsBN.Dispose();
                // The startup script shows the count and reloads newlist.aspx as a fresh request.
                this.RegisterStartupScript("","<script language=javascript>alert('共删除了" + count.ToString().Trim() + "条信息');window.location='newlist.aspx';</script>");
            }
        }
		#endregion
    }
}
