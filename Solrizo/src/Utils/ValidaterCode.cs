/*
 * Makes random verification codes from a character set and draws a code as a small JPEG written
 * into an HTTP response. A single cryptographic random generator is created lazily under a lock
 * and shared by all calls. The overloads fill in the default set of digits and the default length
 * of 4.
 */
using System;
using System.IO;
using System.Web;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Cryptography;

namespace Solrizo.Utils{
	/// <summary>
	/// 随机验证码
	/// </summary>
	public class ValidaterCode
	{
		/// <summary>
		/// Shared by every call; it is created on first use inside CreateRandomCode before
		/// NextIndex reads it.
		/// </summary>
		private static RandomNumberGenerator _rnd = null;
		//线程锁
		private static object _rndLock = new object();
		//默认的随机字符范围
		private const string DEFAULT_CHAR = "0123456789";
		//默认的随机字符长度
		private const int DEFAULT_LENGTH = 4;
		public ValidaterCode()
		{
		}
		/// <summary>
		/// 建立随机的验证码，指定位数及随机字符集合
		/// </summary>
		/// <param name="codeCount">验证码位数</param>
		/// <param name="allChar">随机字符集</param>
		public static string CreateRandomCode(int codeCount,string allChar)
		{
			//设定线程锁
			lock(_rndLock)
			{
				// The lock ensures that concurrent first calls create only one generator.
				if(_rnd == null)
					_rnd = RandomNumberGenerator.Create();
			}
			char[] allCharArray = allChar.ToCharArray();
			StringBuilder RandomCode = new StringBuilder();
			int temp = -1;
            int length = allChar.Length;
			for(int i=0;i<codeCount;i++)
			{
				// Two consecutive characters never repeat when the set has more than one
				// character; e.g. with digits, "3373" cannot occur, but "3735" can.
				int t = NextIndex(length);
                //避免俩次随机出来的数字一样
				while(temp == t && length > 1)
					t = NextIndex(length);
				temp = t;
				RandomCode.Append(allCharArray[t]);
			}
			return RandomCode.ToString();
		}
		/// <summary>
		/// 取得0到max之间(不含max)的随机下标
		/// </summary>
		/// <param name="max">上限</param>
		private static int NextIndex(int max)
		{
			if(max <= 0)
				return 0;
			// Four random bytes are read as an unsigned number and reduced modulo max; e.g.
			// 1234567 with max 10 gives index 7.
			byte[] data = new byte[4];
			_rnd.GetBytes(data);
			return (int)(BitConverter.ToUInt32(data,0) % (uint)max);
		}
		/// <summary>
		/// 建立随机的验证码，指定位数及随机字符(随机字符为默认字符)
		/// </summary>
		/// <param name="codeCount">验证码位数</param>
		public static string CreateRandomCode(int codeCount)
		{
			return CreateRandomCode(codeCount,DEFAULT_CHAR);
		}
		/// <summary>
		/// 建立随机的验证码，指定随机字符集合(位长默认为4位)
		/// </summary>
		/// <param name="allChar">随机字符集</param>
		public static string CreateRandomCode(string allChar)
		{
			return CreateRandomCode(DEFAULT_LENGTH,allChar);
		}
		/// <summary>
		/// 建立随机的验证码(使用指定的默认长度及默认字符)
		/// </summary>
		public static string CreateRandomCode()
		{
			return CreateRandomCode(DEFAULT_LENGTH,DEFAULT_CHAR);
		}

		/// <summary>
		/// 使用指定的验证码建立验证码图片，并返回验证码图片的数据二进至制流
		/// </summary>
		/// <param name="response">输出响应</param>
		/// <param name="checkCode">验证码</param>
		public static void CreateImage(HttpResponse response,string checkCode)
		{
			//计算输出验证码的宽度
			int codewidth = (int)(checkCode.Length*11.5);
			//创建一个图像图面
			Bitmap image = new Bitmap(codewidth,20);
			// The bitmap is 11.5 pixels wide per character and 20 high; e.g. a 4-character code
			// gives a 46-pixel width.
			Graphics g = Graphics.FromImage(image);
			Font f = new Font("Arial",10,FontStyle.Bold);
			//创建字体刷
			Brush b = new SolidBrush(Color.Red);
			//清除背景色
			g.Clear(Color.White);
			//画图
			g.DrawString(checkCode,f,b,3,3);
			MemoryStream ms = new MemoryStream();
			image.Save(ms,ImageFormat.Jpeg);			
			//输出报头信息
			response.ClearContent();
			// Output already buffered in the response is cleared first, so only the image bytes
			// are sent.
			response.ContentType = "image/Jpeg";			
			//写自身的图像数据
			response.BinaryWrite(ms.ToArray());
			g.Dispose();
			image.Dispose();		
		}
	}
}
