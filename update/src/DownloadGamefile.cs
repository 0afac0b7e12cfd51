/*
 * Downloads one file in the background and shows its progress on the form. The first progress bar
 * tracks the download, and the button shows what stage it is at. When the download succeeds, the
 * saved path goes to the form's Update, which extracts it. The form and target path are stored in
 * fields because the completion handler needs them later.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace update
{
	internal class DownloadGamefile
	{
		public void DownloadFile(string address, string location, Form1 frm)
		{
			this.frm = frm;
			WebClient webClient = new WebClient();
			string server = File.ReadAllText("update_server.dat").Trim();
			this.loc = location;
			frm.button1.Text = "Downloading";
			frm.button1.Enabled = false;
			// Shows the address without the server prefix and the one character after it, so
			// server "S" and address "S/a.zip" show "a.zip". An address shorter than that prefix
			// throws.
			frm.label1.Text = address.Substring(server.Length + 1);
			webClient.DownloadFileCompleted += this.Completed;
			webClient.DownloadProgressChanged += this.DownloadProgress;
			webClient.DownloadFileAsync(new Uri(address), location);
		}

		private void DownloadProgress(object sender, DownloadProgressChangedEventArgs e)
		{
			this.frm.progressBar1.Maximum = 100;
			this.frm.progressBar1.Value = e.ProgressPercentage;
		}

		private void Completed(object sender, AsyncCompletedEventArgs e)
		{
			// A cancelled download lets the user press the button to exit. A failed one reports
			// the error and quits. Only a finished download goes on to extraction.
			if (e.Cancelled)
			{
				this.frm.button1.Text = "Failed!";
				this.frm.button1.Enabled = true;
				return;
			}
			if (e.Error != null)
			{
				MessageBox.Show(this.frm, e.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Application.Exit();
				return;
			}
			this.frm.button1.Text = "Updating";
			this.frm.button1.Enabled = false;
			this.frm.Update(this.loc);
		}

		private Form1 frm;

		private string loc;
	}
}
