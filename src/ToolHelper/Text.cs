using System;

namespace ToolHelper
{
	/// <summary>
	/// 文本处理
	/// </summary>
	public class Text
	{
		/// <summary>
		/// 截取前 n 个字符
		/// </summary>
		public string CutString(string s, int n)
		{
			return s.Length > n ? s.Substring(0, n) : s;
		}

		/// <summary>
		/// 把 "S/M/L" 形式的尺码表转为显示文本
		/// </summary>
		public string Getchima(string sizes)
		{
			return String.Join("、", sizes.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries));
		}
	}
}
