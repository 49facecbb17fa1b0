using System;

namespace Solrizo.DravoLia.Structure
{
	/// <summary>
	/// 房屋出租DT
	/// 
	/// </summary>
	public class HousehireDT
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
		/// 房屋配置
		/// </summary>
		public string type;
        



		/// <summary>
		/// 出租总价
		/// </summary>
		public double sellprice;
        



		/// <summary>
		/// 假设是房屋配置一则是价格数值
		/// </summary>
		public double sellprice2;
        



		/// <summary>
		/// area and area2 are doubles paired like sellprice and sellprice2, with areah as their
		/// text.
		/// </summary>
		public double area;
        



		/// <summary>
		/// Second value of the area pair; listed straight after area in allFields.
		/// </summary>
		public double area2;
        



		/// <summary>
		/// 物业费
		/// </summary>
		public string wuye;
        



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
		/// Int with no summary; listed after isurgent and before memtype in allFields.
		/// </summary>
		public int memsid;

		/// <summary>
		/// String, listed before sellpriceh and areah in allFields.
		/// </summary>
		public string memtype;

		/// <summary>
		/// 出租价格提示文字
		/// </summary>
		public string sellpriceh;
        



		/// <summary>
		/// 多少面积
		/// </summary>
		public string areah;

		/// <summary>
		/// Thirty-three names in field declaration order; unlike the sell and lend records there is
		/// no builddate or chanquan.
		/// </summary>
		public string allFields = "sid,housename,housezone,type,sellprice,sellprice2,area,area2,wuye,address,head,stair,total,housestair,structure,houseset,aroundset,traffic,fitment,regdate,validdate,beizhu,cman,ctel,cmobile,cemail,isvalid,istop,isurgent,memsid,memtype,sellpriceh,areah";


	}
}
