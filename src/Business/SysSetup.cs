/*
 * Returns the stored value of a named system setting, or an empty string when none exists.
 */
using System;

namespace Business
{
	/// <summary>
	/// 系统设置
	/// </summary>
	public class SysSetup
	{
		public string GetSysSetup(string name)
		{
			object o = DbHelper.GetValue("SELECT SetupValue FROM SysSetup WHERE SetupName=@p0", name);
			return o == null ? "" : o.ToString();
		}
	}
}
