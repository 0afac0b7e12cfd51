/*
 * Makes sure the updater runs as an administrator. Without admin rights, it relaunches update.exe
 * from the startup folder with the runas verb and returns. With them, it shows Form1 until it
 * closes, then starts iRacingOnlineStatus.exe if that file exists next to it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Security.Principal;
using System.Windows.Forms;

namespace update
{
	internal static class Program
	{
		[STAThread]
		private static void Main(string[] para)
		{
			if (!IsAdministrator())
			{
				string updatePath = Application.StartupPath + "\\update.exe";
				var processStartInfo = new ProcessStartInfo(updatePath);
				processStartInfo.Verb = "runas";
				var cancelEventArgs = new CancelEventArgs();
				// Application.Exit lets open forms cancel the exit, and the elevated copy starts
				// only if none did.
				Application.Exit(cancelEventArgs);
				try
				{
					if (!cancelEventArgs.Cancel)
					{
						Process.Start(processStartInfo);
					}
				}
				catch (Exception)
				{
				}
				return;
			}
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new Form1());
			// Runs only after the form's message loop has ended.
			string clientPath = Application.StartupPath + "\\iRacingOnlineStatus.exe";
			if (File.Exists(clientPath))
			{
				var clientStartInfo = new ProcessStartInfo(clientPath);
				clientStartInfo.Verb = "";
				Process.Start(clientStartInfo);
			}
		}

		[STAThread]
		private static bool IsAdministrator()
		{
			var windowsIdentity = WindowsIdentity.GetCurrent();
			var windowsPrincipal = new WindowsPrincipal(windowsIdentity);
			return windowsPrincipal.IsInRole(WindowsBuiltInRole.Administrator);
		}

		public static string ver;
	}
}
