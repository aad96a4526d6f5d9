/*
 * Starts the program by running autorunForm as its main window.
 */
using System;

namespace autorun
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			System.Windows.Forms.Application.Run(new autorunForm());
		}
	}
}
