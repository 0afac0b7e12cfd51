/*
 * Runs an updater on the form's load. It deletes leftovers from earlier runs and checks that both
 * config files exist. It reads the server base from update_server.dat, fetches the current version
 * from the server, and starts downloading the matching zip into update.zip. DownloadGamefile then
 * calls back into Update, which extracts the entries into the working folder. After two seconds
 * Update exits through button1_Click.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Ionic.Zip;

namespace update
{
	public partial class Form1 : Form
	{
		public Form1()
		{
			InitializeComponent();
		}

		[STAThread]
		internal void Update(string loc)
		{
			ZipFile zipFile = ZipFile.Read(loc);
			progressBar2.Maximum = zipFile.Entries.Count;
			progressBar2.Value = 0;
			string folder = Path.GetFullPath(".") + Path.DirectorySeparatorChar;
			foreach (ZipEntry zipEntry in zipFile)
			{
				label2.Text = zipEntry.FileName;
				// Backslashes become slashes so the resolved path can be compared with the folder.
				// For example, "..\x" resolves above the folder and fails the StartsWith check.
				string dest = Path.GetFullPath(Path.Combine(".", zipEntry.FileName.Replace('\\', '/')));
				// Only entries that are not named update.exe or Ionic.Zip.dll and that land inside
				// the working folder are extracted.
				if (zipEntry.FileName != "update.exe" && zipEntry.FileName != "Ionic.Zip.dll" && dest.StartsWith(folder))
				{
					zipEntry.Extract(".", ExtractExistingFileAction.OverwriteSilently);
				}
				progressBar2.Value += 1;
				// Extraction runs on the UI thread, so pumping messages here lets the labels and
				// bar repaint.
				Application.DoEvents();
			}
			zipFile.Dispose();
			label2.Text = "";
			label1.Text = "Update Done....";
			button1.Text = "Done";
			button1.Enabled = true;
			// Waits about two seconds while keeping the window responsive, then exits.
			DateTime t = DateTime.Now.AddSeconds(2.0);
			while (DateTime.Now < t)
			{
				Application.DoEvents();
			}
			button1_Click(null, null);
		}

		private void Form1_Load(object sender, EventArgs e)
		{
			label2.Text = "";
			label1.Text = "";
			DownloadGamefile downloadGamefile = new DownloadGamefile();
			// Removes update.zip and any *.tmp or *.PendingOverwrite files left in the working
			// folder.
			if (File.Exists("update.zip"))
			{
				File.Delete("update.zip");
			}
			string[] files = Directory.GetFiles(".\\", "*.tmp");
			for (int i = 0; i < files.Length; i++)
			{
				File.Delete(files[i]);
			}
			files = Directory.GetFiles(".\\", "*.PendingOverwrite");
			for (int j = 0; j < files.Length; j++)
			{
				File.Delete(files[j]);
			}
			WebClient webClient = new WebClient();
			if (!File.Exists("update_server.dat"))
			{
				MessageBox.Show("Update failed\nMissing file: update_server.dat\nReinstall the application or contact the author to report the problem.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				// Returning here starts no download, and the button stays disabled.
				return;
			}
			if (!File.Exists("version.ver"))
			{
				MessageBox.Show("Update failed\nMissing file: version.ver\nReinstall the application or contact the author to report the problem.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			string server = File.ReadAllText("update_server.dat").Trim();
			string version;
			try
			{
				version = webClient.DownloadString(server + "/version.ver").Trim();
			}
			catch (WebException ex)
			{
				MessageBox.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Application.Exit();
				return;
			}
			// Only the first line of the version text is used, so "1.2\nnotes" becomes "1.2".
			if (version.Contains("\n"))
			{
				version = version.Split(new char[] { '\n' })[0].Trim();
			}
			downloadGamefile.DownloadFile(server + "/iRacingFriends_" + version + ".zip", "update.zip", this);
		}

		private void button1_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}
	}
}
