using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Solrizo.Common;
using Solrizo.UI.WebControls;

namespace Solrizo.Utils
{
	/// <summary>
	/// 方法为对webControl中的DataGrid的操作方式,静态方法
	/// </summary>
	public class DataGridUtils
	{
		/// <summary>
		/// DataGrid分页数据绑定操作
		/// </summary>
		public DataGridUtils()
		{
		}
		/// <summary>
		/// 获取CheckBox(名称为chkID)的IDs，index用于取数据的位置
		/// </summary>
		/// <param name="dgList">DataGrid控件</param>
		/// <returns> 获取的IDs数组</returns>
		public static string[] getID(DataGrid dgList)
		{
			return getID(dgList,"chkID");
		}
		/// <summary>
		/// 获取DataGrid中指定名称的CheckBox(名称为chkID)的IDs，index用于取数据的位置
		/// </summary>
		/// <param name="dgList">DataGrid控件</param>
		/// <param name="chkID">CheckBox控件的ID名称</param>
		/// <returns> 获取的IDs数组</returns>
		public static string[] getID(DataGrid dgList,string chkID)
		{			
			return getID(dgList,chkID,0);
		}
		/// <summary>
		/// 获取DataGrid中指定名称的CheckBox(名称为chkID)的IDs，index用于取数据的位置
		/// </summary>
		/// <param name="dgList">DataGrid控件</param>
		/// <param name="chkID">CheckBox控件的ID名称</param>
		/// <param name="index">DataGrid加数据的位置</param>
		/// <returns> 获取的IDs数组</returns>
		public static string[] getID(DataGrid dgList,string chkID,int index)
		{
			IList idlist=new ArrayList();
			foreach(DataGridItem dgItem in dgList.Items)
			{
				// The checkbox is looked up only in the first cell. The key text comes from cell
				// index. A control with that ID that is not a CheckBox makes the cast throw.
				Control cell=dgItem.Cells[0].FindControl(chkID);
				if(cell!=null)
					if(((CheckBox)cell).Checked)
						idlist.Add(dgItem.Cells[index].Text);
			}
			// Callers get null, not an empty array, when nothing is checked.
			if(idlist.Count==0)
				return null;
			string[]ids=new string[idlist.Count];
			idlist.CopyTo(ids, 0);
			return ids;
		}
		/// <summary>
		/// 可用于Grid绑定：ArrayList
		/// </summary>
		/// <param name="dg">DataGrid控件</param>
		/// <param name="list">绑定数据集合</param>
		public static void SetPage(DataGrid dg,IList list)
		{
			// Paging is adjusted before the source is set. Binding is left to the caller.
			SetPage(dg,list.Count);
			dg.DataSource=list; 
		}
		/// <summary>
		/// 可用于Grid绑定：DataTable
		/// </summary>
		/// <param name="dg">DataGrid控件</param>
		/// <param name="dt">绑定数据集合</param>
		public static void SetPage(DataGrid dg,DataTable dt)
		{
			SetPage(dg,dt.Rows.Count);
			dg.DataSource=dt; 
		}
		/// <summary>
		/// 私有方法：根据分页控件的设置进行控件值的设置 
		/// </summary>
		/// <param name="dg">DataGrid控件</param>
		/// <param name="recordnum">绑定数据集合总数</param>
		private static void SetPage(DataGrid dg,int recordnum)
		{
			// Ceiling division: 25 records at PageSize 10 gives 3 pages. Zero records gives 0,
			// raised to 1 so the page index stays at 0 rather than -1.
			long maxpage = (recordnum+dg.PageSize-1) /dg.PageSize;
			if (maxpage==0)
				maxpage=1;
			
			// Pulls the index back to the last page when the record count has shrunk.
			if (dg.CurrentPageIndex>=maxpage)
				dg.CurrentPageIndex=(int)maxpage-1;
			// The exact full type name is compared, so subclasses of these grids do not get
			// MaxRecord set.
			if(dg.GetType().FullName.Equals("Solrizo.Common.DataGridTable"))
				((Solrizo.Common.DataGridTable)dg).MaxRecord=recordnum;
			else if(dg.GetType().FullName.Equals("Solrizo.UI.WebControls.DataGridTable"))
				((Solrizo.UI.WebControls.DataGridTable)dg).MaxRecord=recordnum;

			 
		}
	}
}
