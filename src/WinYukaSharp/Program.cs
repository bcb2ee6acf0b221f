using System;
using System.Windows.Forms;

using YukaCore;

namespace WinYukaSharp
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Both calls must come before any window is created, or
			// SetCompatibleTextRenderingDefault throws.
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainWindow());
		}
	}
}
