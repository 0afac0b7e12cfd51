/*
 * Edits the notification options and the list font size. On load it fills its controls from the
 * saved application settings. OK writes them back and saves them, while Cancel leaves them as they
 * were. After saving, the new font size goes to the list items, Form1.FontHeightinPixel is cleared
 * and the owner and its children are repainted.
 */
using System;
using System.Windows.Forms;

namespace iRacingOnlineStatus
{
    public partial class frmOptions : Form
    {
        private Form1 mainForm;

        public frmOptions(Form1 owner)
        {
            InitializeComponent();
            mainForm = owner;
        }

        private void frmOptions_Load(object sender, EventArgs e)
        {
            Properties.Settings settings = Properties.Settings.Default;
            chkOnline.Checked = settings.NotifyOnline;
            chkOffline.Checked = settings.NotifyOffline;
            chkSession.Checked = settings.NotifySession;
            chkLeaveSession.Checked = settings.NotifyLeaveSession;
            chkInGame.Checked = settings.NotifyInGame;
            chkSound.Checked = settings.NotifyWithSound;
            // The saved size is clamped into the control's range because setting Value outside
            // Minimum..Maximum throws. For example, a saved 40 with a maximum of 20 shows 20.
            numFontSize.Value = Math.Max(numFontSize.Minimum, Math.Min(numFontSize.Maximum, settings.fontSize));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Properties.Settings settings = Properties.Settings.Default;
            settings.NotifyOnline = chkOnline.Checked;
            settings.NotifyOffline = chkOffline.Checked;
            settings.NotifySession = chkSession.Checked;
            settings.NotifyLeaveSession = chkLeaveSession.Checked;
            settings.NotifyInGame = chkInGame.Checked;
            settings.NotifyWithSound = chkSound.Checked;
            settings.fontSize = (int)numFontSize.Value;
            settings.Save();

            //the list measures its row height again when FontHeightinPixel is 0
            ListControl.IListItem.FontSize = settings.fontSize;
            Form1.FontHeightinPixel = 0;
            if (mainForm != null)
            {
                // Passing true also invalidates the child controls, so the list is redrawn with
                // the new font.
                mainForm.Invalidate(true);
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
