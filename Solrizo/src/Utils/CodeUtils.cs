using System;
using System.Data;

namespace Solrizo.Utils
{
	/// <summary>
	/// 用于生成编码
	/// </summary>
	public class CodeUtils
	{
		public CodeUtils()
		{
		}

		/// <summary>
		/// 生成数据的下一个编码(如ID="0001")
		/// </summary>
		/// <returns> 下一个编码</returns>
		public static string NextCode(string parentCode, int childLen, DataTable dt, string colStr)
		{
			string strNextCode=null;
			
			// childLen zeros make a pad mask, e.g. childLen 4 gives "{0:0000}", so 1 formats as
			// "0001".
			string sMask = null;
			for(int i=0;i<childLen;i++)
				sMask+="0";
			sMask="{0:"+sMask+"}";

			int intParentCodeLen;
			// A null parent or "0" means the top level. Only codes exactly childLen long are
			// considered there.
			if(parentCode==null)
				intParentCodeLen = 0;
			else if(parentCode=="0")
				intParentCodeLen = 0;
			else
				intParentCodeLen = parentCode.Length;

			DataView dataView=dt.DefaultView;

			if(intParentCodeLen==0)
				dataView.RowFilter = "len(" + colStr + ")=" + childLen;
			else
			{
				dataView.RowFilter = "substring("+
					colStr +
					",1,"+intParentCodeLen+")='"
					+parentCode.Replace("'","''")+"' and len("
					+colStr+")="
					+Convert.ToString(intParentCodeLen+childLen);
			}
			dataView.Sort=colStr;
			if(dataView!=null)
				if(dataView.Count==0)
					strNextCode=string.Format(sMask,1);
				else
				{
					int i = dataView.Count;
					for(int j=0;j<i;j++)
					{
						string sTemp;
						sTemp=dataView[j].Row[colStr].ToString();
						sTemp=sTemp.Substring(intParentCodeLen,childLen);
						// At the top and under a parent alike, the first sorted child whose number
						// is above its 1-based position marks a gap. For example, "0101" and "0103"
						// under "01" yield "0102", and "01" and "03" at the top yield "02". Setting
						// i stops the loop. A segment that is not a number makes Convert.ToInt32 throw.
						if(j+1<Convert.ToInt32(sTemp))
						{
							strNextCode=string.Format(sMask,j+1);
							i=j+1;
						}
					};

					if(strNextCode==null)
						strNextCode=string.Format(sMask,dataView.Count+1);
				}
			else
				strNextCode=string.Format(sMask,1);
			
			if(parentCode!=null)
				if(!parentCode.Equals("0"))
					strNextCode=parentCode+strNextCode;
			
			return strNextCode;
		}
		
	}
}
