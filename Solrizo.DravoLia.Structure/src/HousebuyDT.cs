using System;

namespace Solrizo.DravoLia.Structure
{
	/// <summary>
	/// 房屋求购DT
	/// 
	/// </summary>
	public class HousebuyDT
	{
		
		
		
		
		/// <summary>
		/// Record key, first in allFields.
		/// </summary>
		public int sid;

		/// <summary>
		/// 小区名称
		/// </summary>
		public string housename;
        



		/// <summary>
		/// 区域板块
		/// </summary>
		public string housezone;
        



		/// <summary>
		/// 类型
		/// </summary>
		public string type;
        



		/// <summary>
		/// 建造年代
		/// </summary>
		public string builddate;
        



		/// <summary>
		/// 购房总面积大小
		/// </summary>
		public double sellprice;
        



		/// <summary>
		/// 面积值结束
		/// </summary>
		public double sellprice2;
        



		/// <summary>
		/// 出售价格
		/// </summary>
		public double area;
        



		/// <summary>
		/// 结束值
		/// </summary>
		public double area2;
        



		/// <summary>
		/// 物业费
		/// </summary>
		public string wuye;
        



		/// <summary>
		/// 产权
		/// </summary>
		public string chanquan;
        



		/// <summary>
		/// 地址
		/// </summary>
		public string address;
        



		/// <summary>
		/// 几室
		/// </summary>
		public string head;
        



		/// <summary>
		/// 几厅
		/// </summary>
		public string stair;
        



		/// <summary>
		/// 几卫
		/// </summary>
		public string total;
        



		/// <summary>
		/// 楼层
		/// </summary>
		public string housestair;
        



		/// <summary>
		/// 户型结构
		/// </summary>
		public string structure;
        



		/// <summary>
		/// 房屋配套
		/// </summary>
		public string houseset;
        



		/// <summary>
		/// 环境配套
		/// </summary>
		public string aroundset;
        



		/// <summary>
		/// 交通状况
		/// </summary>
		public string traffic;
        



		/// <summary>
		/// 装修状况
		/// </summary>
		public string fitment;
        



		/// <summary>
		/// 注册时间
		/// </summary>
		public DateTime regdate;
        



		/// <summary>
		/// 有效天数
		/// </summary>
		public int validdate;
        



		/// <summary>
		/// 备注留言
		/// </summary>
		public string beizhu;
        



		/// <summary>
		/// 联系人姓名
		/// </summary>
		public string cman;
        



		/// <summary>
		/// 座机号码
		/// </summary>
		public string ctel;
        



		/// <summary>
		/// 手机号码
		/// </summary>
		public string cmobile;
        



		/// <summary>
		/// 电子邮箱
		/// </summary>
		public string cemail;
        



		/// <summary>
		/// 是否审核
		/// </summary>
		public int isvalid;
        



		/// <summary>
		/// 置顶
		/// </summary>
		public int istop;
        



		/// <summary>
		/// 加急
		/// </summary>
		public int isurgent;
        
		/// <summary>
		/// Int paired with memtype below; both are listed after isurgent in allFields.
		/// </summary>
		public int memsid;
        
		/// <summary>
		/// Held as a string here, while the member records elsewhere keep type as an int.
		/// </summary>
		public string memtype;
        



		/// <summary>
		/// 区域面积提示
		/// </summary>
		public string sellpriceh;
        



		/// <summary>
		/// Text paired with area and area2, as sellpriceh is paired with the sellprice range.
		/// </summary>
		public string areah;
        
		/// <summary>
		/// Thirty-five names in field declaration order; the sellprice pair is listed before the
		/// area pair, the same order as the fields.
		/// </summary>
		public string allFields = "sid,housename,housezone,type,builddate,sellprice,sellprice2,area,area2,wuye,chanquan,address,head,stair,total,housestair,structure,houseset,aroundset,traffic,fitment,regdate,validdate,beizhu,cman,ctel,cmobile,cemail,isvalid,istop,isurgent,memsid,memtype,sellpriceh,areah";


	}
}
