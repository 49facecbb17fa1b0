/*
 * Code-behind for adding a back-office user: the click handler first asks HousesysuserBN for users
 * with the entered name and refuses if any row comes back. Otherwise it stores a new
 * HousesysuserDT with the name, an MD5 hash of the first password box and the current time as
 * registration date.
 */
namespace Solrizo.DravoLia.Web.manage.usermanage
{
    using System;
    using System.Data;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Data.SqlClient;
    using Solrizo.DravoLia.BaseClass;
    using Solrizo.Utils;

    public class useradd : BasePage
    {
        protected System.Web.UI.WebControls.TextBox txname;
        protected System.Web.UI.HtmlControls.HtmlInputText Password1;
        protected System.Web.UI.HtmlControls.HtmlInputText Password2;
        protected System.Web.UI.WebControls.Button Button1;

        private void Page_Load(object sender, System.EventArgs e)
        {
            this.Button1.Attributes.Add("onclick","return CheckFeedback();");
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
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion

        private void Button1_Click(object sender, System.EventArgs e)
        {
            Solrizo.DravoLia.Business.HousesysuserBN BN=new Solrizo.DravoLia.Business.HousesysuserBN(this.Page);
            // Any row from GetList, called after Queryusername on the same BN instance, is treated
            // as an existing user with this name.
            BN.Queryusername(txname.Text);
            DataTable dt=BN.GetList();
            if(dt.Rows.Count>0)
            {
                CommonDialog.Show("该用户已经存在!");   
            }
            else
            {
                Solrizo.DravoLia.Structure.HousesysuserDT DT=new Solrizo.DravoLia.Structure.HousesysuserDT(); 
                DT.username=this.txname.Text;
                // Only the hash is stored; the edit page later compares the password box against
                // this stored hash to decide whether to rehash.
                DT.password=Solrizo.Common.Cipher.EncryptMD5(this.Password1.Value);
                DT.regdate=System.DateTime.Now;
                BN.Add(DT);
                CommonDialog.Show("用户添加成功!");   
            }
        }       
    }
}
