/*
 * Runs the external avrdude program to write a firmware file to a printer's flash, or prints the
 * command for doing it by hand. One window is made and shown again and again: Prepare resets the
 * file, ports and status for each use, and Arguments builds the command from the settings, the
 * chosen port and the stored firmware path. Flash starts avrdude with both output streams
 * redirected and copies its lines into the text box on the UI thread; its exit code decides the
 * final status.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Belraren.model;
using Belraren.view;

namespace Belraren.machine
{
    /// <summary>
    /// The firmware update window: shows the firmware file and the printer's port, and flashes the
    /// file with avrdude (ShowAndUpdate), or tells the steps to do it by hand (ShowAndManualUpdate).
    /// avrdude's programmer, part and baud rate are the settings AvrdudeProgrammer (wiring),
    /// AvrdudePart (m2560) and AvrdudeBaud (115200) under the program's key.
    /// </summary>
    public class WFirmware : Form
    {
        /// <summary>
        /// When true, a successful flash hides the window without waiting for the user.
        /// </summary>
        private readonly bool closeWhenDone;
        private readonly Label labelFile = new Label { AutoSize = true, Location = new Point(12, 12) };
        private readonly Label labelPort = new Label { AutoSize = true, Location = new Point(12, 44) };
        private readonly ComboBox comboPort = new ComboBox { Location = new Point(90, 40), Width = 200 };
        private readonly TextBox textOutput = new TextBox
        {
            Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false,
            Location = new Point(12, 76), Size = new Size(560, 230),
            Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
        };
        private readonly Button buttonUpdate = new Button { Location = new Point(310, 38), Width = 120 };
        private readonly Label labelStatus = new Label { AutoSize = true, Location = new Point(440, 44) };
        /// <summary>
        /// Set by Prepare and read by Arguments and Flash, so Prepare must run before either.
        /// </summary>
        private string firmwareLocation;

        /// <param name="closeWhenDone">close the window by itself once the flash succeeded</param>
        public WFirmware(bool closeWhenDone)
        {
            this.closeWhenDone = closeWhenDone;
            ClientSize = new Size(584, 318);
            StartPosition = FormStartPosition.CenterParent;
            Controls.AddRange(new Control[] { labelFile, labelPort, comboPort, buttonUpdate, labelStatus, textOutput });
            buttonUpdate.Click += (s, e) => Flash();
            Text = "Firmware update".Translate();
            buttonUpdate.Text = "Update".Translate();
        }

        /// <summary>
        /// A missing key, a missing value or a value that is not text gives the default.
        /// </summary>
        private static string Setting(string name, string defaultValue) => Custom.BaseKey?.GetValue(name) as string ?? defaultValue;

        public void ShowAndUpdate(string firmwareLocation, string port, string[] ports)
        {
            Prepare(firmwareLocation, port, ports);
            buttonUpdate.Visible = true;
            textOutput.Text = "Press Update to write the firmware to the printer on the port above.".Translate();
            Show();
        }

        public void ShowAndManualUpdate(string firmwareLocation, string port, string[] ports)
        {
            Prepare(firmwareLocation, port, ports);
            buttonUpdate.Visible = false;
            // The printed command uses the port passed in, not the combo box, since no flash is
            // started from this window.
            textOutput.Text = string.Join(Environment.NewLine,
                "This printer is updated by hand:".Translate(),
                "1. " + "Switch the printer off and connect it to this computer by USB.".Translate(),
                "2. " + "Run this command, and switch the printer on right after it starts:".Translate(),
                "   avrdude " + Arguments(port),
                "3. " + "Wait until avrdude says the flash is verified, then restart the printer.".Translate());
            Show();
        }

        private void Prepare(string firmwareLocation, string port, string[] ports)
        {
            this.firmwareLocation = firmwareLocation;
            labelFile.Text = "File".Translate() + ": " + firmwareLocation;
            labelPort.Text = "Port".Translate() + ":";
            comboPort.Items.Clear();
            comboPort.Items.AddRange(ports ?? new string[0]);
            // With no port given the first listed port is chosen, so "" with COM3 and COM4 selects
            // COM3; otherwise the given port is shown even if it is not in the list.
            comboPort.Text = string.IsNullOrEmpty(port) && ports?.Length > 0 ? ports[0] : port;
            labelStatus.Text = "";
            buttonUpdate.Enabled = true;
        }

        private string Arguments(string port)
        {
            return string.Format("-p {0} -c {1} -P {2} -b {3} -D -U \"flash:w:{4}:i\"",
                Setting("AvrdudePart", "m2560"), Setting("AvrdudeProgrammer", "wiring"), port,
                Setting("AvrdudeBaud", "115200"), firmwareLocation);
        }

        /// <summary>Runs avrdude; its output goes into the window, the end into the status.</summary>
        private void Flash()
        {
            if (!File.Exists(firmwareLocation))
            {
                labelStatus.Text = "Path doesn't exist!".Translate();
                return;
            }
            // The button stays off until avrdude exits or fails to start, so one flash runs at a
            // time.
            buttonUpdate.Enabled = false;
            labelStatus.Text = "Updating...".Translate();
            // The combo's text is used, so a port typed by hand is flashed too.
            textOutput.Text = "avrdude " + Arguments(comboPort.Text) + Environment.NewLine;
            var process = new Process
            {
                StartInfo = new ProcessStartInfo("avrdude", Arguments(comboPort.Text))
                {
                    UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true, CreateNoWindow = true,
                },
                EnableRaisingEvents = true,
            };
            // Standard output and error share one handler, so their lines are interleaved in
            // arrival order; the last line of a stream comes as null and is skipped.
            DataReceivedEventHandler output = (s, e) =>
            {
                if (e.Data != null)
                {
                    Main.InvokeUI(() => textOutput.AppendText(e.Data + Environment.NewLine), false);
                }
            };
            process.OutputDataReceived += output;
            process.ErrorDataReceived += output;
            process.Exited += (s, e) => Main.InvokeUI(() =>
            {
                // WaitForExit without a timeout also waits for the redirected output to be read to
                // its end, so no line arrives after the result is shown.
                process.WaitForExit();
                bool ok = process.ExitCode == 0;
                labelStatus.Text = ok ? "Firmware updated".Translate() : "Update failed".Translate();
                labelStatus.ForeColor = ok ? Color.Green : Color.Red;
                buttonUpdate.Enabled = true;
                process.Dispose();
                // A failed flash always keeps the window open so its output can be read.
                if (ok && closeWhenDone)
                {
                    Hide();
                }
            }, false);
            try
            {
                process.Start();
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
            }
            catch (Win32Exception e)
            {
                labelStatus.Text = "Update failed".Translate();
                textOutput.AppendText(e.Message + Environment.NewLine);
                buttonUpdate.Enabled = true;
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // The window is made once and shown again for the next update.
            e.Cancel = true;
            Hide();
        }
    }
}
