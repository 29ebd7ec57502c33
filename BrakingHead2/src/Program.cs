using System;
using System.Windows.Forms;

namespace BrakingHead2
{
	internal static class Program
	{
		/// <summary>
		/// Главная точка входа для приложения.
		/// </summary>
		[MTAThread]
		static void Main()
		{
			// Runs the message loop until the main form closes.
			Application.Run(new frmMain());
		}
	}
}
