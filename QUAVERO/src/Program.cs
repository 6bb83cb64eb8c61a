using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QUAVERO
{
	internal static class Program
	{
		/// <summary>
		/// 登录返回的角色列表
		/// </summary>
		public static List<Dictionary<string, object>> listusb;

		/// <summary>
		/// 登录返回的UKey权限列表
		/// </summary>
		public static List<Dictionary<string, object>> listikey;

		/// <summary>
		/// 应用程序的主入口点。
		/// </summary>
		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			FrmLogin frmLogin = new FrmLogin();
			Application.Run(frmLogin);
			// 登录成功后打开主窗口，否则退出
			if (frmLogin.OK)
			{
				Application.Run(new FrmMain());
			}
		}
	}
}
