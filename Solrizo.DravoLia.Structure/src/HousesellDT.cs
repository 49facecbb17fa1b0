using System;

namespace Solrizo.DravoLia.Structure
{
	/// <summary>
	/// 二手房出售DT
	/// 
	/// </summary>
	public class HousesellDT
	{
		
		
		
		
		/// <summary>
		/// sid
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
		/// 房屋类别
		/// </summary>
		public string type;
        



		/// <summary>
		/// 建造年代
		/// </summary>
		public string builddate;
        



		/// <summary>
		/// 出售价格
		/// </summary>
		public double sellprice;
        



		/// <summary>
		/// 每平方价格
		/// </summary>
		public double perprice;
        



		/// <summary>
		/// 面积大小
		/// </summary>
		public double area;
        



		/// <summary>
		/// 面积说明
		/// </summary>
		public string areaexplain;
        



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
		/// 有效数
		/// </summary>
		public int validdate;
        



		/// <summary>
		/// 备注信息
		/// </summary>
		public string beizhu;
        



		/// <summary>
		/// 联系人姓名
		/// </summary>
		public string cman;
        



		/// <summary>
		/// 座机
		/// </summary>
		public string ctel;
        



		/// <summary>
		/// 手机
		/// </summary>
		public string cmobile;
        



		/// <summary>
		/// 电子邮箱
		/// </summary>
		public string cemail;
        



		/// <summary>
		/// 审核情况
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
		/// 楼盘logo
		/// </summary>
		public string logo;
        

		/// <summary>
		/// Int after logo, as in the lend record.
		/// </summary>
		public int memsid;

		/// <summary>
		/// String, listed between memsid and bianhao.
		/// </summary>
		public string memtype;

		/// <summary>
		/// 编号
		/// </summary>
		public string bianhao;
        



		/// <summary>
		/// 楼盘推荐
		/// </summary>
		public string param1;

		/// <summary>
		/// Thirty-six names in declaration order; the only record here listing perprice and
		/// areaexplain.
		/// </summary>
		public string allFields = "sid,housename,housezone,type,builddate,sellprice,perprice,area,areaexplain,wuye,chanquan,address,head,stair,total,housestair,structure,houseset,aroundset,traffic,fitment,regdate,validdate,beizhu,cman,ctel,cmobile,cemail,isvalid,istop,isurgent,logo,memsid,memtype,bianhao,param1";


	}
}
