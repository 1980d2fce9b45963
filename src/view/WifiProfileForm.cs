/*
 * Lets the user type a network name and password and save them as a two-line text file chosen
 * through a save dialog. The form closes only after a file has been saved, so cancelling the
 * dialog leaves the values in place for another try. SaveProfile is public, so the file can also
 * be written to a given path without the dialog.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Belraren.model;

namespace Belraren.view
{
    /// <summary>
    /// Writes the profile a printer reads to join a 2.4 GHz WiFi network: a text file with the lines
    /// "ssid=..." and "password=...", saved where the user picks (e.g. the printer's SD card).
    /// </summary>
    public class WifiProfileForm : Form
    {
        public const string DefaultFileName = "wifi.cfg";

        public readonly TextBox textSsid = new TextBox { Left = 110, Top = 15, Width = 200 };
        public readonly TextBox textPassword = new TextBox { Left = 110, Top = 45, Width = 200, UseSystemPasswordChar = true };
        public readonly Button buttonSave = new Button { Left = 110, Top = 80, Width = 200 };
        readonly Label labelSsid = new Label { Left = 10, Top = 18, Width = 95 };
        readonly Label labelPassword = new Label { Left = 10, Top = 48, Width = 95 };

        public WifiProfileForm()
        {
            Text = "WiFi Profile".Translate();
            labelSsid.Text = "WiFi Name".Translate() + ":";
            labelPassword.Text = "Password".Translate() + ":";
            buttonSave.Text = "Save".Translate();
            ClientSize = new System.Drawing.Size(330, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Controls.AddRange(new Control[] { labelSsid, textSsid, labelPassword, textPassword, buttonSave });
            buttonSave.Click += buttonSave_Click;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // The dialog starts at the name wifi.cfg, so the printer finds the file under its
            // default name unless the user changes it.
            using (SaveFileDialog dialog = new SaveFileDialog { FileName = DefaultFileName, Filter = "WiFi profile|*.cfg" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    SaveProfile(dialog.FileName);
                    Close();
                }
            }
        }

        public void SaveProfile(string path)
        {
            // Lines end in a bare \n, and the file is UTF-8 with no byte-order mark, so it begins
            // directly with "ssid=". An existing file at the path is overwritten. Both values are
            // written exactly as typed.
            File.WriteAllText(path, "ssid=" + textSsid.Text + "\npassword=" + textPassword.Text + "\n", new UTF8Encoding(false));
        }
    }
}
