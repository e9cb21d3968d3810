/*
 * Starts the application with the stat form, given an empty string, as its main window.
 */
using System;
using System.Windows.Forms;

namespace SuliStat
{
	public class Program
	{
		[STAThread]
		public static void Main()
		{
			Application.Run(new stat(""));
		}
	}
}
