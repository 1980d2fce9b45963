/*
 * Holds the cloud sign-in state and the forms built on it. SignInForm signs in, stores the User in
 * Custom.users and has CloudAccount load its subusers and idle devices; UploadFileForm marks the
 * chosen devices in zenrotixCloud.deviceNames, saves the composition G-code and starts the upload,
 * reporting to a new UploadStatusForm kept in Main.main.au. SubusersForm edits the loaded subusers
 * in place and sends them back on Save, so it relies on LoadSubusers having run for that user.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Belraren.Cloud;
using Belraren.model;
using Newtonsoft.Json.Linq;

namespace Belraren.view
{
    /// <summary>
    /// The cloud account of this run: signed in or not, and as whom (a key of Custom.users).
    /// </summary>
    public class CloudAccount
    {
        /// <summary>
        /// Read right after zenrotixCloud.SignIn to tell whether the sign-in worked.
        /// </summary>
        public bool signStatus;
        /// <summary>
        /// Null until the first sign-in; UploadFileForm uses it to find the User in Custom.users.
        /// </summary>
        public string currentCloudUser;

        /// <summary>
        /// Fills the user's subusers (with their devices) and idle devices from the cloud.
        /// The answer reads {"subusers":{"name":"serial|serial",…},"idleDevice":"serial|…"}.
        /// </summary>
        public void LoadSubusers(User user)
        {
            JObject res = Main.main.zenrotixCloud.getSubusers(user.name, user.password);
            // Both lists are cleared first, so loading again replaces rather than adds, and an
            // answer without a subusers object leaves them empty.
            user.subusers.Clear();
            user.idleDevice.Clear();
            if (res?["subusers"] is JObject subusers)
            {
                foreach (var item in subusers)
                {
                    UserBase sub = new UserBase(item.Key, "");
                    // "D1|D2" gives two devices, each starting offline and owned by the subuser
                    // named by the key.
                    sub.devices.AddRange(Serials((string)item.Value).Select(s => new Device(s, "offline", false, item.Key)));
                    user.subusers.Add(item.Key, sub);
                }
                // Idle devices are read only when a subusers object came back.
                user.idleDevice.AddRange(Serials((string)res["idleDevice"]));
            }
        }

        private static string[] Serials(string ids)
        {
            // Null gives no serials, and empty entries from "D3||" are dropped, leaving just D3.
            return (ids ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }

    /// <summary>
    /// Signs in to the cloud account; a wrong account or password leaves you signed out.
    /// </summary>
    public class SignInForm : Form
    {
        public TextBox textAccount = new TextBox { Location = new Point(100, 15), Width = 180 };
        public TextBox textPassword = new TextBox { Location = new Point(100, 45), Width = 180, UseSystemPasswordChar = true };
        public Button buttonSignIn = new Button { Location = new Point(180, 80), Width = 100 };
        public Label labelError = new Label { Location = new Point(10, 115), Size = new Size(280, 35), ForeColor = Color.Red };

        public SignInForm()
        {
            Text = Trans.T("Sign In");
            ClientSize = new Size(300, 155);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            buttonSignIn.Text = Trans.T("Sign In");
            buttonSignIn.Click += buttonSignIn_Click;
            AcceptButton = buttonSignIn;
            Controls.AddRange(new Control[]
            {
                new Label { Text = Trans.T("Account"), Location = new Point(10, 18), AutoSize = true },
                new Label { Text = Trans.T("Password"), Location = new Point(10, 48), AutoSize = true },
                textAccount, textPassword, buttonSignIn, labelError,
            });
        }

        private void buttonSignIn_Click(object sender, EventArgs e)
        {
            // Only the account is trimmed; the password is sent and stored as typed.
            string account = textAccount.Text.Trim();
            Main.main.zenrotixCloud.SignIn(account, textPassword.Text);
            if (!Main.main.cloudAccount.signStatus)
            {
                labelError.Text = Trans.T("Sign in failed: wrong account or password.");
                return;
            }
            User user = new User(account, textPassword.Text);
            // Signing in again with the same account replaces its stored User.
            Custom.users[account] = user;
            // The current user is set before loading, and the window closes only after the
            // subusers are in.
            Main.main.cloudAccount.currentCloudUser = account;
            Main.main.cloudAccount.LoadSubusers(user);
            Close();
        }
    }

    /// <summary>
    /// Chooses the account's online devices and uploads the editor's G-code to them.
    /// </summary>
    public class UploadFileForm : Form
    {
        public CheckedListBox checkedListDevice = new CheckedListBox { Location = new Point(10, 30), Size = new Size(260, 150), CheckOnClick = true };
        public Button buttonUpload = new Button { Location = new Point(170, 190), Width = 100 };
        public Button buttonSubusers = new Button { Location = new Point(10, 190), Width = 100 };

        public UploadFileForm()
        {
            Text = Trans.T("Upload to Cloud Devices");
            ClientSize = new Size(280, 225);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            buttonUpload.Text = Trans.T("Upload");
            buttonUpload.Click += buttonUpload_Click;
            buttonSubusers.Text = Trans.T("Subusers");
            // A new SubusersForm is made on each click for the current user's data.
            buttonSubusers.Click += (s, e) => new SubusersForm(Custom.users[Main.main.cloudAccount.currentCloudUser]).Show();
            Controls.AddRange(new Control[]
            {
                new Label { Text = Trans.T("Online devices"), Location = new Point(10, 8), AutoSize = true },
                checkedListDevice, buttonUpload, buttonSubusers,
            });
            VisibleChanged += (s, e) =>
            {
                string name = Main.main.cloudAccount.currentCloudUser;
                // Checked each time the form is shown or hidden, so the button appears only when
                // the signed-in user has subusers.
                buttonSubusers.Visible = name != null && Custom.users.TryGetValue(name, out User user) && user.subusers.Count > 0;
            };
        }

        /// <summary>
        /// Kept for the next upload: SignIn fills its device list.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            e.Cancel = true;
            Hide();
        }

        private void buttonUpload_Click(object sender, EventArgs e)
        {
            Main main = Main.main;
            for (int i = 0; i < checkedListDevice.Items.Count; i++)
            {
                // Every listed device is written, unchecked ones as false, keyed by the text shown
                // in the list.
                main.zenrotixCloud.deviceNames[(string)checkedListDevice.Items[i]] = checkedListDevice.GetItemChecked(i);
            }
            // The G-code is written before the upload reads it from the work folder.
            main.editor.SaveConpositionGcode();
            // The status window is in place before the upload starts so the upload can report to
            // it.
            main.au = new UploadStatusForm();
            main.au.Show();
            main.zenrotixCloud.UploadFile(Path.Combine(Main.globalSettings.Workdir, "composition.gcode"));
        }
    }

    /// <summary>
    /// The cloud upload's progress: what is going on, the speed and a progress bar.
    /// </summary>
    public class UploadStatusForm : Form
    {
        public Label labelProcess = new Label { Location = new Point(10, 10), Size = new Size(300, 35) };
        public Label labelSpeed = new Label { Location = new Point(10, 80), Size = new Size(300, 20), Visible = false };
        public ProgressBar progress = new ProgressBar { Location = new Point(10, 50), Size = new Size(300, 22), Visible = false };

        public UploadStatusForm()
        {
            Text = Trans.T("Upload");
            ClientSize = new Size(320, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.AddRange(new Control[] { labelProcess, progress, labelSpeed });
        }

        public void changeTextProcess(string text)
        {
            labelProcess.Text = text;
        }

        /// <summary>
        /// Speed and percent, on the parts that showProgress makes visible.
        /// </summary>
        public void changeUnvisebleText(string speed, double percent)
        {
            labelSpeed.Text = speed;
            // The value is clamped to the bar's range: 130 shows as 100, -5 as 0 and 42.9 as 42.
            progress.Value = (int)Math.Max(0, Math.Min(100, percent));
        }

        public void finishText(string text)
        {
            labelProcess.Text = text;
            progress.Value = 100;
        }

        public void showProgress()
        {
            progress.Visible = true;
            labelSpeed.Visible = true;
        }

        public void closeform()
        {
            Close();
        }
    }

    /// <summary>
    /// The account's subusers, each in a UserBox with its devices; idle devices can be given to a
    /// subuser or taken back, and Save sends the assignment to the cloud.
    /// </summary>
    public class SubusersForm : Form
    {
        private readonly User user;
        private readonly UserBox[] boxes;
        public ComboBox comboIdle = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 };
        public ComboBox comboUser = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 };
        public Button buttonAdd = new Button { Width = 80 };
        public Button buttonRemove = new Button { Width = 80 };
        public Button buttonSave = new Button { Width = 80 };

        public SubusersForm(User user)
        {
            this.user = user;
            Text = Trans.T("Subusers");
            Panel panel = new Panel { Location = new Point(0, 0), Size = new Size(340, 260), AutoScroll = true };
            boxes = user.subusers.Values.Select(u => new UserBox(u)).ToArray();
            // Boxes stack 65 pixels apart in subuser order, so the third starts at y = 135; the
            // panel scrolls once they pass its height.
            for (int i = 0; i < boxes.Length; i++)
            {
                boxes[i].LayoutBox(panel, new Point(10, 5 + 65 * i));
            }
            comboIdle.Items.AddRange(user.idleDevice.ToArray<object>());
            comboUser.Items.AddRange(user.subusers.Keys.ToArray<object>());
            comboIdle.Location = new Point(10, 270);
            comboUser.Location = new Point(175, 270);
            buttonAdd.Location = new Point(10, 305);
            buttonRemove.Location = new Point(95, 305);
            buttonSave.Location = new Point(245, 305);
            buttonAdd.Text = Trans.T("Give");
            buttonRemove.Text = Trans.T("Take back");
            buttonSave.Text = Trans.T("Save");
            buttonAdd.Click += buttonAdd_Click;
            buttonRemove.Click += buttonRemove_Click;
            buttonSave.Click += (s, e) =>
            {
                // Sends the edited subuser table; the window closes without waiting on any answer.
                Main.main.zenrotixCloud.manageSubusers(user.name, user.password, user.subusers);
                Close();
            };
            ClientSize = new Size(340, 340);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.AddRange(new Control[] { panel, comboIdle, comboUser, buttonAdd, buttonRemove, buttonSave });
        }

        /// <summary>
        /// Gives the chosen idle device to the chosen subuser.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Nothing happens unless both a device and a subuser are chosen.
            if (comboIdle.SelectedItem is string serial && comboUser.SelectedItem is string name)
            {
                // The serial moves out of both the idle list and its combo, so it cannot be given
                // twice.
                user.idleDevice.Remove(serial);
                comboIdle.Items.Remove(serial);
                user.subusers[name].devices.Add(new Device(serial, "offline", false, name));
                Refill(name);
            }
        }

        /// <summary>
        /// Takes the device chosen in the subuser's box back to the idle devices.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // The device to take back is the one chosen in the selected subuser's box, not in the
            // idle combo.
            if (comboUser.SelectedItem is string name && boxes.First(b => b.name == name).combo.SelectedItem is string serial)
            {
                // Every device with that serial is removed, and the serial is added once to the
                // idle devices.
                user.subusers[name].devices.RemoveAll(d => d.serialNumber == serial);
                user.idleDevice.Add(serial);
                comboIdle.Items.Add(serial);
                Refill(name);
            }
        }

        private void Refill(string name)
        {
            UserBox box = boxes.First(b => b.name == name);
            // The box's combo is cleared before addDeviceToCombo refills it, so entries are not
            // doubled.
            box.combo.Items.Clear();
            box.addDeviceToCombo();
        }
    }
}
