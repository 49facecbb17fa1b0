using System;

namespace Solrizo.DravoLia.Structure
{
	/// <summary>
	/// 房屋合租求租DT
	/// 
	/// </summary>
	public class HousehezuDT
	{
		
		
		
		
		/// <summary>
		/// Record key, first in allFields.
		/// </summary>
		public int sid;

		/// <summary>
		/// 姓名
		/// </summary>
		public string xing;
        



		/// <summary>
		/// 性别
		/// </summary>
		public string sex;
        



		/// <summary>
		/// 年龄
		/// </summary>
		public int age;
        



		/// <summary>
		/// 座机
		/// </summary>
		public string tel;
        



		/// <summary>
		/// 手机
		/// </summary>
		public string mobile;
        



		/// <summary>
		/// 电子邮箱
		/// </summary>
		public string email;
        



		/// <summary>
		/// 求租类型
		/// </summary>
		public string type;
        



		/// <summary>
		/// 地址
		/// </summary>
		public string address;
        



		/// <summary>
		/// 求租要求
		/// </summary>
		public string content;
        



		/// <summary>
		/// 注册日期
		/// </summary>
		public DateTime regdate;
        



		/// <summary>
		/// 是否有效
		/// </summary>
		public int isvalid;
        



		/// <summary>
		/// 是否置顶
		/// </summary>
		public int istop;
        



		/// <summary>
		/// 是否急售
		/// </summary>
		public int isurgent;
        

		/// <summary>
		/// Int with no summary; listed after isurgent in allFields.
		/// </summary>
		public int memsid;

		/// <summary>
		/// Last field, stored as a string and listed last in allFields.
		/// </summary>
		public string memtype;

		/// <summary>
		/// Sixteen names in field declaration order, ending memsid,memtype.
		/// </summary>
		public string allFields = "sid,xing,sex,age,tel,mobile,email,type,address,content,regdate,isvalid,istop,isurgent,memsid,memtype";


	}
}
