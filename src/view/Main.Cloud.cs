using System;
using System.Windows.Forms;
using Belraren.Cloud;
using Belraren.model;

namespace Belraren.view
{
    /// <summary>
    /// The main window's LAN and cloud parts: the LAN window (Windows menu), sign in / sign out on
    /// the tool strip, the cloud upload window and its progress dialog.
    /// </summary>
    public partial class Main
    {
        public CloudAccount cloudAccount = new CloudAccount();
        public ZenrotixCloud zenrotixCloud;
        public UploadFileForm uploadFileFrom;
        /// <summary>
        /// The progress dialog of the running cloud upload.
        /// </summary>
        public UploadStatusForm au;
        public ToolStripButton toolSignIn;
        public ToolStripButton toolSignOut;
        public ToolStripMenuItem toolLanConnection;

        private void InitCloud()
        {
            uploadFileFrom = new UploadFileForm();
            zenrotixCloud = new ZenrotixCloud();
            toolLanConnection = new ToolStripMenuItem(Trans.T("LAN Connection"), null, (s, e) =>
            {
                zenrotixCloud.Show();
                zenrotixCloud.BringToFront();
            });
            toolWindows.DropDownItems.Add(toolLanConnection);
            // Right-aligned items run from the right edge: sign out ends up right of the account.
            toolSignOut = new ToolStripButton(Trans.T("Sign Out")) { Alignment = ToolStripItemAlignment.Right, Visible = false };
            toolSignOut.Click += toolSignOut_Click;
            toolSignIn = new ToolStripButton(Trans.T("Sign In")) { Alignment = ToolStripItemAlignment.Right };
            toolSignIn.Click += toolSignIn_Click;
            toolStrip.Items.Add(toolSignOut);
            toolStrip.Items.Add(toolSignIn);
        }

        /// <summary>
        /// Signed out: the sign-in dialog. Signed in (the button shows the account): the window
        /// that uploads the G-code to the account's devices.
        /// </summary>
        private void toolSignIn_Click(object sender, EventArgs e)
        {
            if (cloudAccount.signStatus)
            {
                uploadFileFrom.Show();
                uploadFileFrom.BringToFront();
            }
            else
            {
                new SignInForm().Show();
            }
        }

        private void toolSignOut_Click(object sender, EventArgs e)
        {
            cloudAccount.signStatus = false;
            cloudAccount.currentCloudUser = null;
            zenrotixCloud.deviceNames.Clear();
            uploadFileFrom.checkedListDevice.Items.Clear();
            uploadFileFrom.Hide();
            toolSignIn.Text = Trans.T("Sign In");
            toolSignOut.Visible = false;
        }
    }
}
