namespace Solrizo.DravoLia.Structure
{
	/// <summary>
	/// 楼盘信息DT
	/// 
	/// </summary>
	public class LoupanDT
	{
		
		
		
		
		/// <summary>
		/// Record key, first in allFields.
		/// </summary>
		public int sid;

		/// <summary>
		/// 楼盘名称
		/// </summary>
		public string name;
        



		/// <summary>
		/// 所在区域
		/// </summary>
		public string district;
        



		/// <summary>
		/// 楼盘简介
		/// </summary>
		public string introduction;
        



		/// <summary>
		/// 开发商
		/// </summary>
		public string developer;
        



		/// <summary>
		/// 规划单位
		/// </summary>
		public string planer;
        



		/// <summary>
		/// 物业公司
		/// </summary>
		public string wuye;
        



		/// <summary>
		/// 销售证号
		/// </summary>
		public string sellcard;
        



		/// <summary>
		/// 地址
		/// </summary>
		public string address;
        



		/// <summary>
		/// 物业类别
		/// </summary>
		public string category;
        



		/// <summary>
		/// 占地面积
		/// </summary>
		public string buildarea;
        



		/// <summary>
		/// 绿化比例
		/// </summary>
		public string lvhua;
        



		/// <summary>
		/// 容积率
		/// </summary>
		public double rongji;
        



		/// <summary>
		/// 产权年限
		/// </summary>
		public string qixian;
        



		/// <summary>
		/// 起价
		/// </summary>
		public double qijia;
        



		/// <summary>
		/// 均价
		/// </summary>
		public double junjia;
        



		/// <summary>
		/// 物业费
		/// </summary>
		public double wuyecost;
        



		/// <summary>
		/// 装修情况
		/// </summary>
		public string zhuangxiu;
        



		/// <summary>
		/// 开盘时间
		/// </summary>
		public string selldate;
        



		/// <summary>
		/// 周边环境
		/// </summary>
		public string entironment;
        



		/// <summary>
		/// 交通状况
		/// </summary>
		public string traffic;
        



		/// <summary>
		/// 室内配套
		/// </summary>
		public string peitao;
        



		/// <summary>
		/// 建筑材料
		/// </summary>
		public string jiancai;
        



		/// <summary>
		/// 销售电话
		/// </summary>
		public string selltel;
        



		/// <summary>
		/// 排序
		/// </summary>
		public int orderby;
        



		/// <summary>
		/// 销售排序
		/// </summary>
		public int sellby;
        



		/// <summary>
		/// 区域编号
		/// </summary>
		public int zoneid;
        



		/// <summary>
		/// 是否是logo广告位
		/// </summary>
		public int islogoad;
        



		/// <summary>
		/// 搜索评分
		/// </summary>
		public double clickscore;
        



		/// <summary>
		/// 点击数
		/// </summary>
		public int clicknum;
        



		/// <summary>
		/// 广告位编号
		/// </summary>
		public int logoid;
        



		/// <summary>
		/// 地图id
		/// </summary>
		public int weizhiid;
        



		/// <summary>
		/// 是否审核
		/// </summary>
		public int isvalid;
        

		/// <summary>
		/// Int with no summary, listed between isvalid and logopic.
		/// </summary>
		public int companyid;

		/// <summary>
		/// 楼盘图片
		/// </summary>
		public string logopic;
        



		/// <summary>
		/// 楼盘推荐
		/// </summary>
		public int iscommend;
        
		/// <summary>
		/// Thirty-six names in declaration order; rongji, qijia, junjia, wuyecost and clickscore
		/// are doubles, while buildarea and lvhua are strings.
		/// </summary>
		public string allFields = "sid,name,district,introduction,developer,planer,wuye,sellcard,address,category,buildarea,lvhua,rongji,qixian,qijia,junjia,wuyecost,zhuangxiu,selldate,entironment,traffic,peitao,jiancai,selltel,orderby,sellby,zoneid,islogoad,clickscore,clicknum,logoid,weizhiid,isvalid,companyid,logopic,iscommend";


	}
}
