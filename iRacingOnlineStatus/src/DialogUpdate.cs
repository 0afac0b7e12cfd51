using System;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;

namespace iRacingOnlineStatus
{
    public partial class DialogUpdate : Form
    {
        private string changelogUrl;

        public DialogUpdate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The dialog is disposed on return. The result is OK from Update, or Cancel from Cancel or
        /// closing.
        /// </summary>
        public static DialogResult ShowDialog(string title, string changelogUrl, IWin32Window owner)
        {
            using (DialogUpdate dlg = new DialogUpdate())
            {
                dlg.Text = title;
                dlg.lblTitle.Text = title;
                dlg.changelogUrl = changelogUrl;
                return dlg.ShowDialog(owner);
            }
        }

        /// <summary>
        /// Loading starts only once the dialog is visible, with placeholder text meanwhile.
        /// </summary>
        private void DialogUpdate_Shown(object sender, EventArgs e)
        {
            txtChangelog.Text = "Loading changelog...";
            WebClient wc = new WebClient();
            wc.Encoding = Encoding.UTF8;
            wc.DownloadStringCompleted += (sender2, e2) =>
            {
                wc.Dispose();
                // The dialog may already be closed and disposed when the download ends.
                if (!IsDisposed)
                {
                    // Result is read only when there is no error. Any failure shows the fallback
                    // text.
                    txtChangelog.Text = e2.Error == null ? HtmlToText(e2.Result) : "Changelog not available";
                    txtChangelog.Select(0, 0);
                }
            };
            wc.DownloadStringAsync(new Uri(changelogUrl));
        }

        //plain text of an html page: block tags become line breaks, other tags are dropped
        private static string HtmlToText(string html)
        {
            // Order matters: whole script, style, head and title elements go first, and whitespace
            // collapses before tags become line breaks, so source line breaks never show.
            string s = Regex.Replace(html, @"<(script|style|head|title)\b[^>]*>.*?</\1\s*>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<!--.*?-->", "", RegexOptions.Singleline);
            s = Regex.Replace(s, @"\s+", " ");
            s = Regex.Replace(s, @"<li\b[^>]*>", "\n - ", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"</?(br|ul|ol|tr)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"</?(p|div|h[1-6]|table)\b[^>]*>", "\n\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<[^>]*>", "");
            // Entities are decoded last so an escaped "<" is not taken for a tag.
            s = HttpUtility.HtmlDecode(s);

            StringBuilder text = new StringBuilder();
            // Starting as blank drops leading empty lines. Runs of empty lines collapse into one.
            bool blank = true;
            foreach (string line in s.Split('\n'))
            {
                string l = line.Trim();
                if (l.Length == 0)
                {
                    if (!blank)
                    {
                        text.Append("\r\n");
                    }
                    blank = true;
                    continue;
                }
                if (l.StartsWith("- "))
                {
                    // Indents list items from <li> by one space.
                    l = " " + l;
                }
                text.Append(l).Append("\r\n");
                blank = false;
            }
            return text.ToString().TrimEnd();
        }
    }
}
