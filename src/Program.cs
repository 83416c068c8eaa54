/*
 * Runs the About form as the program's main window on a single-threaded apartment thread.
 */
using System;
using System.Windows.Forms;

namespace DegiTan
{
	public class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new About());
		}
	}
}
