/*
 * Runs MainContainer as the application's main window, with visual styles enabled.
 */
using System;
using System.Windows.Forms;

namespace AL204
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainContainer());
		}
	}
}
