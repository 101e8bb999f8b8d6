/*
 * Starts the Windows Forms app with visual styles enabled and runs the Main form until it closes.
 */
using System;
using System.Windows.Forms;

namespace Launcher
{
	internal abstract class Startup
	{
		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new ArbitrageMaximum.Main());
		}
	}
}
