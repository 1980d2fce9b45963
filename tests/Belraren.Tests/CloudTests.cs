/*
 * Drives the LAN connection window and the cloud sign-in, upload and subuser forms of a freshly
 * started main window by clicking their controls, and reads private controls and methods through
 * reflection. Results that arrive asynchronously are polled with WaitFor, not read once. Each test
 * owns its main window and its service in using blocks, so both are disposed even when an
 * assertion fails. The LAN tests also close the connection and hide the window in finally, so a
 * failure leaves no open connection behind. The helper files written to the temp folder are the
 * only inputs, and the later assertions depend on their exact contents.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Belraren.Cloud;
using Belraren.model;
using Belraren.view;
using StandIns;
using Xunit;

namespace Belraren.Tests
{
    /// <summary>
    /// The LAN window (J19) against the LAN printer stand-in, and the cloud account (J20) against
    /// the cloud service stand-in (service.example must map to 127.0.0.1 in /etc/hosts).
    /// </summary>
    public class CloudTests
    {
        /// <summary>
        /// Looks up a private instance field by name. If no field has that name, GetField returns
        /// null and the cast throws, so a renamed control fails the test here rather than further
        /// on.
        /// </summary>
        static T Get<T>(object o, string field) =>
            (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Chooses the overload whose parameter types equal the runtime types of the arguments, so
        /// a null argument cannot be passed because GetType on null throws. Both private and public
        /// instance methods can be found.
        /// </summary>
        static object Call(object o, string method, params object[] args) =>
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance,
                null, args.Select(a => a.GetType()).ToArray(), null).Invoke(o, args);

        /// <summary>
        /// Turns a poll that ran out of time into a failed assertion whose message is what.
        /// </summary>
        static void WaitFor(Func<bool> condition, string what) => Assert.True(TestSetup.WaitFor(condition), what);


        /// <summary>
        /// Writes a header line with a non-ASCII character, then numbered moves: line i is "G1
        /// X{i%100} Y{i%50}", so i=123 gives "G1 X23 Y23". Lines are joined by newline with no
        /// trailing newline.
        /// </summary>
        static string GCodeFile(string name, int lines)
        {
            string file = Path.Combine(Path.GetTempPath(), name);
            File.WriteAllText(file, ";Fläche\n" + string.Join("\n", Enumerable.Range(1, lines).Select(i => "G1 X" + i % 100 + " Y" + i % 50)));
            return file;
        }

        /// <summary>
        /// Defines two accounts. The first has devices WBX0001 and WBX0002 online and WBX0003
        /// offline; student1 owns WBX0002 and student2 owns nothing. The sign-in and subuser tests
        /// below assert against exactly these values.
        /// </summary>
        static string AccountsFile()
        {
            string file = Path.Combine(Path.GetTempPath(), "belraren-accounts.json");
            File.WriteAllText(file, @"{""accounts"":[
              {""account"":""teacher@example.com"",""password"":""teach123"",""devices"":{""WBX0001"":""online"",""WBX0002"":""online"",""WBX0003"":""offline""},
               ""subusers"":{""student1"":[""WBX0002""],""student2"":[]}},
              {""account"":""maker@example.com"",""password"":""make123"",""devices"":{""WBX0100"":""online""}}]}");
            return file;
        }

        [Fact]
        public void LanWindowListsConnectsUploadsPrintsAndCancels()
        {
            using (var printer = new LanPrinterStandIn { LinesPerSecond = 20, Log = _ => { } })
            using (var main = TestSetup.StartMain())
            {
                // Announcing lets the printer appear in the window's list without an address being
                // typed.
                printer.Start(announce: true, withHttp: false);
                main.LoadGCode(GCodeFile("lan cube.gcode", 400), false, false);
                main.toolLanConnection.PerformClick();
                ZenrotixCloud lan = main.zenrotixCloud;
                try
                {
                    var list = Get<ListView>(lan, "printerListView");
                    // Finds the row by its second column. The row's columns are the address, the
                    // name, and WT0042 in the third.
                    ListViewItem Listed() => list.Items.Cast<ListViewItem>().FirstOrDefault(i => i.SubItems[1].Text == "Belraren LAN");
                    WaitFor(() => Listed() != null, "the stand-in printer is listed");
                    Assert.Equal(new[] { "127.0.0.1", "Belraren LAN", "WT0042" }, Listed().SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                    // Selecting a row copies its address into t_mac_address, which Connect then
                    // uses.
                    Listed().Selected = true;
                    Assert.Equal("127.0.0.1", Get<TextBox>(lan, "t_mac_address").Text);

                    Get<Button>(lan, "buttonConnect").PerformClick();
                    var upload = Get<Button>(lan, "buttonUpload");
                    // Both conditions are awaited together, because the status text and the Upload
                    // button's enabled state are updated asynchronously.
                    WaitFor(() => Get<Label>(lan, "lConnectionStatus").Text == "Connected" && upload.Enabled, "connected");
                    WaitFor(() => Get<Label>(lan, "lTemperature").Text != "", "the temperature shows");
                    Assert.Equal("Idle", Get<Label>(lan, "lPrinterStatus").Text);

                    upload.PerformClick();
                    WaitFor(() => Get<Label>(lan, "lUploadStatus").Text == "Upload finished", "the upload ends");
                    WaitFor(() => Get<Label>(lan, "lPrinterStatus").Text == "Printing", "the printer prints");
                    // The printer stores "lan cube.gcode" as LANCUBE.GCO: the space is dropped,
                    // the name is upper-cased and the extension is cut to three letters. The
                    // stored bytes are the editor text in UTF-8 plus one trailing newline.
                    Assert.Equal(Encoding.UTF8.GetBytes(main.editor.GetText() + "\n"), printer.Files["LANCUBE.GCO"]);
                    // After the upload the window sends only the G-code select-file command
                    // followed by the start-print command, in that order.
                    Assert.Equal(new[] { "M23 LANCUBE.GCO", "M24" }, printer.Received);
                    Assert.Equal(100, Get<ProgressBar>(lan, "progressBar2").Value);

                    var cancel = Get<Button>(lan, "buttonCancel");
                    Assert.True(cancel.Enabled);
                    cancel.PerformClick();
                    WaitFor(() => Get<Label>(lan, "lPrinterStatus").Text == "Print Cancel", "the print is cancelled");
                    // A cancelled print disables Cancel again.
                    Assert.False(cancel.Enabled);

                    Get<Button>(lan, "buttonCloseConnection").PerformClick();
                    Assert.Equal("Disconnected", Get<Label>(lan, "lConnectionStatus").Text);
                    Assert.True(Get<Button>(lan, "buttonConnect").Enabled);
                }
                finally
                {
                    // Closing is repeated here so that an assertion failing above still ends the
                    // connection before the next test.
                    Get<Button>(lan, "buttonCloseConnection").PerformClick();
                    lan.Hide();
                }
            }
        }

        [Fact]
        public void PrinterStatesShowTheirTextsAndASilentAddressGivesAConnectionError()
        {
            using (var main = TestSetup.StartMain())
            {
                main.toolLanConnection.PerformClick();
                ZenrotixCloud lan = main.zenrotixCloud;
                // Nothing listens at the typed address yet, so connecting must fail. Which of the
                // two texts appears depends on how the attempt fails.
                Get<TextBox>(lan, "t_mac_address").Text = "127.0.0.1";
                Get<Button>(lan, "buttonConnect").PerformClick();
                var connection = Get<Label>(lan, "lConnectionStatus");
                WaitFor(() => connection.Text == "Connection Error" || connection.Text == "Connection Timeout", "nobody answers: " + connection.Text);
                // After a failed attempt Connect is usable again and there is no connection to
                // close.
                Assert.True(Get<Button>(lan, "buttonConnect").Enabled);
                Assert.False(Get<Button>(lan, "buttonCloseConnection").Enabled);

                using (var printer = new LanPrinterStandIn { Log = _ => { } })
                {
                    // Without an announcement the printer is not listed, so the connection relies
                    // on the address already typed.
                    printer.Start(announce: false, withHttp: false);
                    Get<Button>(lan, "buttonConnect").PerformClick();
                    try
                    {
                        var status = Get<Label>(lan, "lPrinterStatus");
                        var cancel = Get<Button>(lan, "buttonCancel");
                        // Each row shows something the row before does not, so each waits for its own state;
                        // SerialDisconnected keeps the text shown before it.
                        foreach (var (state, text, canCancel) in new[]
                        {
                            ("Pause", "Pause", true), ("SerialDisconnected", "Pause", false), ("PrintFinished", "Print Finished", false),
                            ("Cancel", "Print Cancel", false), ("Error", "Error", false), ("burning", "Unkown", false), ("Idle", "Idle", false),
                        })
                        {
                            // Setting the printer's state is the only step; the window must pick
                            // up the change by itself. "burning" is not a known state, so the
                            // fallback text appears. Only Pause leaves Cancel enabled, and placing
                            // SerialDisconnected right after Pause shows that it keeps the
                            // previous text while still turning Cancel off.
                            printer.State = state;
                            WaitFor(() => status.Text == text && cancel.Enabled == canCancel, state + " shows " + text);
                        }
                    }
                    finally
                    {
                        Get<Button>(lan, "buttonCloseConnection").PerformClick();
                        lan.Hide();
                    }
                }
            }
        }

        [Fact]
        public void IpRuleBase64HelpersAndSameLanNet()
        {
            using (var main = TestSetup.StartMain())
            {
                ZenrotixCloud cloud = main.zenrotixCloud;
                foreach (string ip in new[] { "127.0.0.1", "0.0.0.0", "255.255.255.255", "10.249.199.9" })
                {
                    // IPChecked is private, so Call reaches it. It accepts four dotted numbers
                    // from 0 to 255.
                    Assert.True((bool)Call(cloud, "IPChecked", ip), ip);
                }
                foreach (string ip in new[] { "", "256.1.1.1", "1.2.3", "1.2.3.4.5", "a.b.c.d", "127.0.0.1:8896", " 127.0.0.1" })
                {
                    // It rejects empty text, an octet above 255, three or five parts, letters, a
                    // port suffix and leading whitespace.
                    Assert.False((bool)Call(cloud, "IPChecked", ip), ip);
                }

                // The encoding of the account string is checked against fixed text, and the round
                // trip with accented and CJK characters shows that text is encoded as UTF-8.
                Assert.Equal("dGVhY2hlckBleGFtcGxlLmNvbQ==", cloud.base64_encode("teacher@example.com"));
                Assert.Equal("Fläche 账号", cloud.base64_decode(cloud.base64_encode("Fläche 账号")));
                Assert.Null(cloud.base64_encode(null));
                Assert.Null(cloud.base64_decode(null));
                // Input that is not valid base64 decodes to null instead of throwing.
                Assert.Null(cloud.base64_decode("not base64!"));

                // In these cases addresses count as one LAN exactly when their first three octets
                // match.
                Assert.True(cloud.IsSameLanNet(IPAddress.Parse("192.168.1.5"), IPAddress.Parse("192.168.1.200")));
                Assert.False(cloud.IsSameLanNet(IPAddress.Parse("192.168.1.5"), IPAddress.Parse("192.168.2.5")));
                Assert.False(cloud.IsSameLanNet(IPAddress.Parse("10.0.1.5"), IPAddress.Parse("11.0.1.5")));
            }
        }

        [Fact]
        public void SignInUploadToChosenDevicesAndSignOut()
        {
            using (var service = new CloudServiceStandIn(AccountsFile()) { Log = _ => { } })
            using (var main = TestSetup.StartMain())
            {
                service.Start();
                main.LoadGCode(GCodeFile("cloud part.gcode", 50), false, false);

                main.toolSignIn.PerformClick();
                // The sign-in form opened by the click is taken as the last open form of its type.
                SignInForm signIn = Application.OpenForms.OfType<SignInForm>().Last();
                signIn.textAccount.Text = "teacher@example.com";
                signIn.textPassword.Text = "wrong";
                signIn.buttonSignIn.PerformClick();
                // A wrong password leaves the account signed out, shows an error and keeps the
                // menu text.
                Assert.False(main.cloudAccount.signStatus);
                Assert.NotEqual("", signIn.labelError.Text);
                Assert.Equal("Sign In", main.toolSignIn.Text);

                signIn.textPassword.Text = "teach123";
                signIn.buttonSignIn.PerformClick();
                Assert.True(main.cloudAccount.signStatus);
                Assert.Equal("teacher@example.com", main.toolSignIn.Text);
                Assert.True(main.toolSignOut.Visible);
                // A successful sign-in stores the password in Custom.users under the account name.
                Assert.Equal("teach123", Custom.users["teacher@example.com"].password);
                // Only the online devices are listed, in file order; the offline WBX0003 is left
                // out.
                Assert.Equal(new[] { "WBX0001", "WBX0002" }, main.uploadFileFrom.checkedListDevice.Items.Cast<string>());

                // While signed in, the same menu entry opens the upload form. DoEvents lets the
                // form show before Visible is checked.
                main.toolSignIn.PerformClick();
                Application.DoEvents();
                Assert.True(main.uploadFileFrom.Visible);
                main.uploadFileFrom.buttonUpload.PerformClick();
                // With no device checked, pressing Upload sends nothing to the service.
                Assert.Empty(service.Uploads);
                Assert.True(main.au.IsDisposed);

                main.uploadFileFrom.checkedListDevice.SetItemChecked(0, true);
                main.uploadFileFrom.checkedListDevice.SetItemChecked(1, true);
                main.uploadFileFrom.buttonUpload.PerformClick();
                // One upload goes to each checked device, in list order.
                Assert.Equal(new[] { "WBX0001", "WBX0002" }, service.Uploads.Select(u => u.device));
                var sent = service.Uploads[0];
                Assert.Equal("post.gcode", sent.fileName);
                // The cloud upload sends the editor text without the trailing newline that the LAN
                // upload adds, and always under the name post.gcode.
                Assert.Equal(Encoding.UTF8.GetBytes(main.editor.GetText()), sent.content);
                Assert.Equal("true", sent.fields["print"]);
                Assert.Equal("false", sent.fields["save"]);
                // The chosen devices are joined with "|", and the credentials are sent
                // base64-encoded with the same encoder the window uses.
                Assert.Equal("WBX0001|WBX0002", sent.fields["deviceNames"]);
                Assert.Equal(main.zenrotixCloud.base64_encode("teacher@example.com"), sent.fields["account"]);
                Assert.Equal(main.zenrotixCloud.base64_encode("teach123"), sent.fields["password"]);
                Assert.Equal("File upload completed", main.au.labelProcess.Text);
                Assert.Equal(100, main.au.progress.Value);
                main.au.closeform();

                // Signing out clears the status, restores the menu text, hides Sign Out and
                // empties both the device list and deviceNames.
                main.toolSignOut.PerformClick();
                Assert.False(main.cloudAccount.signStatus);
                Assert.Equal("Sign In", main.toolSignIn.Text);
                Assert.False(main.toolSignOut.Visible);
                Assert.Empty(main.uploadFileFrom.checkedListDevice.Items);
                Assert.Empty(main.zenrotixCloud.deviceNames);
                signIn.Close();
            }
        }

        [Fact]
        public void SubusersAreListedAndTheirDevicesSaved()
        {
            using (var service = new CloudServiceStandIn(AccountsFile()) { Log = _ => { } })
            using (var main = TestSetup.StartMain())
            {
                service.Start();
                main.toolSignIn.PerformClick();
                SignInForm signIn = Application.OpenForms.OfType<SignInForm>().Last();
                signIn.textAccount.Text = "teacher@example.com";
                signIn.textPassword.Text = "teach123";
                signIn.buttonSignIn.PerformClick();
                Assert.Equal(new[] { "WBX0001", "WBX0002" }, main.uploadFileFrom.checkedListDevice.Items.Cast<string>());

                main.toolSignIn.PerformClick();
                Application.DoEvents();
                Assert.True(main.uploadFileFrom.buttonSubusers.Visible);
                main.uploadFileFrom.buttonSubusers.PerformClick();
                SubusersForm form = Application.OpenForms.OfType<SubusersForm>().Last();
                // Each subuser's box is a GroupBox named b_ plus the subuser's name, inside the
                // form's only Panel, holding exactly one ComboBox. Single throws if this layout
                // changes.
                var combos = form.Controls.OfType<Panel>().Single().Controls.OfType<GroupBox>().ToDictionary(b => b.Name, b => b.Controls.OfType<ComboBox>().Single());
                Assert.Equal(new[] { "WBX0002" }, combos["b_student1"].Items.Cast<string>());
                Assert.Empty(combos["b_student2"].Items);
                // The idle list holds the devices that no subuser owns, including the offline
                // WBX0003 that the upload list omits.
                Assert.Equal(new[] { "WBX0001", "WBX0003" }, form.comboIdle.Items.Cast<string>());

                form.comboIdle.SelectedItem = "WBX0003";
                form.comboUser.SelectedItem = "student2";
                // Add moves the selected idle device to the selected subuser.
                form.buttonAdd.PerformClick();
                Assert.Equal(new[] { "WBX0003" }, combos["b_student2"].Items.Cast<string>());
                form.comboUser.SelectedItem = "student1";
                combos["b_student1"].SelectedItem = "WBX0002";
                // Remove takes the device selected in that subuser's box away from the subuser.
                form.buttonRemove.PerformClick();
                Assert.Empty(combos["b_student1"].Items);
                form.buttonSave.PerformClick();

                // Reads back what Save stored on the service. A subuser without devices is an
                // empty string, and WBX0002, freed from student1, joins WBX0001 as idle.
                var saved = main.zenrotixCloud.getSubusers("teacher@example.com", "teach123");
                Assert.Equal("", (string)saved["subusers"]["student1"]);
                Assert.Equal("WBX0003", (string)saved["subusers"]["student2"]);
                Assert.Equal("WBX0001|WBX0002", (string)saved["idleDevice"]);
                main.uploadFileFrom.Hide();
            }
        }
    }
}
