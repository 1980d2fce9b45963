/*
 * Drives a printer over a serial port through one of two back ends: a PrinterConnection for
 * Marlin-style firmware, or an S3GLib Machine when the driver type contains "X3G". IsSalifish,
 * derived from FirmwareType, picks the back end on each call. OnPrinterChanged must run before
 * connecting: it sets FirmwareType, stores the PrinterConfig, rewires both back ends' events
 * through InitConnection, and loads the saved baud and reboot choices. State, progress,
 * temperature and log events from either back end are marshalled onto the UI thread with
 * Main.InvokeUI, where they toggle the connection, jog and upload controls. Baud rate and the
 * reboot flag are kept in the registry per printer.
 */
using MatterHackers.MatterControl;
using MatterHackers.MatterControl.PrinterCommunication;
using Microsoft.Win32;
using S3GLib;
using S3GLib.Command;
using S3GLib.Drivers;
using S3GLib.Enum;
using S3GLib.GCode;
using S3GLib.Machine;
using S3GLib.Point;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using Belraren.connector;
using Belraren.machine;
using Belraren.model;
using static Belraren.model.Custom;
using Belraren.view.utils;
using static Belraren.model.RepetierEditor;

namespace Belraren.view
{
    public partial class SerialForm : Form
    {
        /// <summary>
        /// Appended to every temperature shown in the status box, so a reading of 205 shows as
        /// "205℃".
        /// </summary>
        public const string tUnit = "℃";
        
        /// <summary>
        /// The "printer" subkey under BaseKey, created in the constructor; CurrentBaud opens a
        /// child key per printer name beneath it.
        /// </summary>
        private RegistryKey PrinterRegistryKey;

        /// <summary>
        /// True when OnExtruderTrainsChanged received rightExtruder equal to 1; SetToolTitle then
        /// swaps the Left and Right captions of the two hotend labels.
        /// </summary>
        private bool defaultIsLeft;

        /// <summary>
        /// The handlers below consult this to choose the S3GLib Machine path over the
        /// PrinterConnection path; it is true only after SetDriveType saw "X3G" in the driver type.
        /// </summary>
        private bool IsSalifish => FirmwareType == FirmwareTypes.salifish;

        /// <summary>
        /// Asks whichever back end FirmwareType selects and treats a missing object as
        /// disconnected, so GetFirmwareVersion can return early without touching either back end.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                if (IsSalifish)
                {
                    if (machine == null)
                        return false;
                    return machine.isConnected();
                }
                else
                {
                    if (printerConnection == null)
                        return false;
                    return printerConnection.IsConnected;
                }
            }
        }


        /// <summary>
        /// Set by buttonConnect_Click just before connecting, and later passed to the firmware
        /// updater as the port to use.
        /// </summary>
        public string CurrentPort { get; private set; }
        /// <summary>
        /// Stored as the string value "CurrentBaud" under a subkey named after
        /// Printer.Settings.PrinterName, so each printer keeps its own choice; reading returns an
        /// empty string when nothing was saved. Both accessors dereference Printer, so
        /// OnPrinterChanged must have run first.
        /// </summary>
        public string CurrentBaud
        {
            get {
                using (var key = PrinterRegistryKey.CreateSubKey(Printer.Settings.PrinterName))
                    return key.GetValue("CurrentBaud","").ToString();
            }
            set {
                using (var key = PrinterRegistryKey.CreateSubKey(Printer.Settings.PrinterName))
                    key.SetValue("CurrentBaud", value);
            }

        }

        /// <summary>
        /// Back end for Marlin and WMarlin; InitConnection replaces it with the new printer's
        /// Connection.
        /// </summary>
        private PrinterConnection printerConnection;
        private PrinterConfig Printer;
        /// <summary>
        /// S3GLib back end over mSerial; it is built in the constructor, kept across printer
        /// changes, and used only when IsSalifish.
        /// </summary>
        private S3GLib.Machine.Machine machine;
        private MJSerialObj mSerial;
        private Belraren.machine.FirmwareChecker firmwareChecker;
        private Belraren.machine.WFirmware wFirmware;

        /// <summary>
        /// Set only by SetDriveType. It decides IsSalifish and, for WMarlin, routes printing
        /// through an SD card upload.
        /// </summary>
        public FirmwareTypes FirmwareType { get; private set; }

        private RepetierEditor Editor => Main.main.editor;

        /// <summary>
        /// Fallback used when the baud combo text does not parse as an integer.
        /// </summary>
        private readonly int defaultBaud = 57600;
        /// <summary>
        /// Feed rates passed with the jog and home commands, speedXY for X and Y and speedZ for Z.
        /// </summary>
        private int speedXY = 2000;
        private int speedZ = 800;

        /// <summary>
        /// Custom Z homing G-code, read from the "home_z_gcode" setting in InitConnection; when it
        /// is non-empty, the S3G homing methods run it in place of a plain Z home.
        /// </summary>
        private string HomeZGcode = "";
        /// <summary>
        /// Set by the Firmware Check button so that CheckFirmwareVersion reports "no update" only
        /// for a check the user asked for; the flag is cleared after that message is shown.
        /// </summary>
        private bool firmwareManualChecked;
        /// <summary>
        /// Registry value name, under the current printer key, that holds the Force reboot checkbox
        /// as "true" or "false".
        /// </summary>
        private string rebootKey = "reboot";

        /// <summary>
        /// Backing fields for CanPrint and SendingFile; assign them only through the properties so
        /// the print button state is recomputed.
        /// </summary>
        private bool canPrint;
        private bool sendingFile;
        /// <summary>
        /// Minimum number of characters gathered into one queued chunk when UploadFileToSdCard
        /// batches lines.
        /// </summary>
        private const int BlockSize = 200;


        /// <summary>
        /// Creates the registry key, the S3G serial object and machine, and the firmware checker
        /// with its download events, then applies translated captions and subscribes to language
        /// and editor content changes. No back end events are wired here; InitConnection does that.
        /// </summary>
        public SerialForm()
        {
            InitializeComponent();

            PrinterRegistryKey = BaseKey.CreateSubKey("printer");

            mSerial = new MJSerialObj();
            machine = new Machine(mSerial);
            firmwareChecker = new FirmwareChecker();
            firmwareChecker.DownloadCloudFileReported += OnDownloadFirmwareFileChanged;
            firmwareChecker.DownloadCloudFileCompleted += OnDownloadFirmwareFileCompleted;
            wFirmware = new Belraren.machine.WFirmware(false);

            translate();

            // Re-runs translate on every language change, so the captions and the swapped extruder
            // titles both follow the new language.
            Main.main.languageChanged += new languageChangedEvent(translate);

            SubscribeGcodeContentEvent();

        }

        /// <summary>
        /// Applies translated captions. It must end with SetToolTitle, because the line that sets
        /// labelTempT0 to "Right" would otherwise undo a Left/Right swap made for defaultIsLeft.
        /// </summary>
        private void translate()
        {
            this.Text          = "Serial Connection"                  .Translate();
            buttonRefreshPort.Text="Refresh"                          .Translate();
            buttonConnect      .Text="Connect"                        .Translate();
            buttonDisconnect   .Text="Disconnect"                     .Translate();
            buttonSend         .Text="Send"                           .Translate();
            checkBoxAutoScroll.Text="Auto Scroll"                     .Translate();
            buttonStop.Text="Stop"                                    .Translate();
            buttonResume.Text="Resume"                                .Translate();
            labelPort.Text="Port"                                     .Translate();
            labelCustomGcode.Text="Cumstom Gcode"                     .Translate();
            labelStatus.Text        ="Status:"                        .Translate();
            labelTempT0.Text       = "Right"  .Translate() + ":";
            labelTempT1.Text       = "Left"  .Translate() + ":";
            labelTempBed.Text      = "Bed"  .Translate() + ":";
            buttonFirmwareCheck.Text="Firmware Check"                 .Translate();
            labelBaud.Text         = "Baud"                           .Translate();
            checkBoxReboot.Text    = "Force reboot"                   .Translate();

            SetToolTitle();
        }


        /// <summary>
        /// Order matters here. SetDriveType runs before InitConnection so that the disconnect
        /// inside InitConnection takes the branch for the new printer's type. Printer must also be
        /// assigned before ReadBaudFromSetting reads CurrentBaud, which keys the registry by
        /// printer name.
        /// </summary>
        public void OnPrinterChanged(object sender, EventArgs e)
        {
            SetDriveType(Main.main.threeDControl.meshViewHelper.Printer.Connection.DriverType);
            Printer = Main.main.threeDControl.meshViewHelper.Printer;
            InitConnection(Printer);
            ReadBaudFromSetting(Printer);
            // Setting Checked raises CheckedChanged when the value differs, which writes the same
            // value back through SaveCurrentDtr.
            checkBoxReboot.Checked = GetCurrentDtr();
        }
        /// <summary>
        /// A rightExtruder of 1 sets defaultIsLeft; the T0 label then reads "Left:" and the T1
        /// label "Right:".
        /// </summary>
        public void OnExtruderTrainsChanged(object sender,int rightExtruder)
        {
            defaultIsLeft = (rightExtruder==1);
            SetToolTitle();
        }

        private void SetToolTitle()
        {
            labelTempT0.Text = (defaultIsLeft ? "Left" : "Right").Translate() + ":";
            labelTempT1.Text = (defaultIsLeft ? "Right" : "Left").Translate() + ":";
        }

        /// <summary>
        /// Fills the baud combo from the comma-separated "baud_rate_options" setting and selects
        /// the saved CurrentBaud, or the first option when none is saved; for example,
        /// "115200,250000" with nothing saved selects 115200. The combo is not focused here, so the
        /// resulting SelectedIndexChanged does not write back to the registry.
        /// </summary>
        private void ReadBaudFromSetting(PrinterConfig printer)
        {
            if (printer == null) return;

            var baudOptions = printer.Settings.GetValue("baud_rate_options").Split(',');
            if(baudOptions.Count() > 0)
            {
                comboBoxBaud.Items.Clear();
                comboBoxBaud.Items.AddRange(baudOptions);

                var currentBaud = CurrentBaud;
                comboBoxBaud.SelectedItem = string.IsNullOrEmpty(currentBaud)?baudOptions.First():currentBaud;

            }           
        }

        /// <summary>
        /// Matches on substrings of the driver type. "WMarlin" is tested first so it is not treated
        /// as plain Marlin, "X3G" selects the S3G path, and anything else is Marlin. Only WMarlin
        /// labels the button "Upload And Print", because only that type sends the file to the SD
        /// card in buttonPrint_Click.
        /// </summary>
        private void SetDriveType(string mDriveType)
        {
            if (mDriveType.Contains("WMarlin"))
            {
                buttonPrint.Text = "Upload And Print".Translate();
                FirmwareType = FirmwareTypes.WMarlin;

                return;
            }
            if (mDriveType.Contains("X3G"))
            {
                FirmwareType = FirmwareTypes.salifish;
                buttonPrint.Text = "Print".Translate();

                return;
            }
            FirmwareType = FirmwareTypes.Marlin;
            buttonPrint.Text = "Print".Translate();
        }

        /// <summary>
        /// Rebinds the form to a printer. Old handlers are removed before the old connection is
        /// disconnected, so its closing state changes no longer reach this form; the new
        /// Connection's events are then attached. The machine handlers and the static S3GLib logger
        /// handler are removed and added again here, which keeps a single subscription of each
        /// however often the printer changes.
        /// </summary>
        public void InitConnection(PrinterConfig Printer)
        {
            //移除之前的事件绑定
            PrinterConnectionEventDispose();
            //中断之前的连接
            if(printerConnection != null)
            {
                // buttonDisconnect_Click reads this.printerConnection before the next line clears
                // the field, so it disables the old connection on a background task.
                buttonDisconnect_Click(null, null);
                printerConnection = null;
            }
            //从设置中重新获取HomeZGcode
            HomeZGcode = Printer.Settings.GetValue("home_z_gcode");


            printerConnection = Printer.Connection;
            printerConnection.LineSent += this.OnSendLogChanged;
            printerConnection.LineReceived += this.OnReceivedLogChanged;
            printerConnection.HotendTemperatureRead += this.OnHotendTemperatureRead;
            printerConnection.BedTemperatureRead += this.OnBedTemperatureRead;
            printerConnection.CommunicationStateChanged += this.OnComunicationStateChanged;

            printerConnection.FileDataSendChanged += OnFileDataSendChanged;
            printerConnection.PrintProgressChanged += OnPrintProgressChanged;

            printerConnection.FirmwareVersionRead += OnFirmwareVersionRead;


            this.machine.MachineStateChanged += this.OnSalifishCommunicationStateChanged;
            this.machine.MachineProgressChanged += this.OnSalifishMachineProgressChanged;
            S3GLib.Base.logger.LogEvent += this.OnSalifishLogChanged;

        }

        /// <summary>
        /// Loads an S3G machine model from XML, first creating a new serial object and machine if
        /// none exists. A machine created here has none of the handlers that InitConnection
        /// attaches.
        /// </summary>
        public void LoadSalifishMachineModel(XmlNode xmlNode)
        {
            if (machine == null)
            {
                mSerial = new MJSerialObj();
                machine =new Machine(mSerial);
            }
            machine.LoadMachineModel(xmlNode);
        }
     

        /// <summary>
        /// Detaches this form from both back ends. The S3G machine is also disconnected here, so
        /// every printer change drops any S3G link.
        /// </summary>
        private void PrinterConnectionEventDispose()
        {
            if (printerConnection != null)
            {
                printerConnection.LineSent -= this.OnSendLogChanged;
                printerConnection.LineReceived -= this.OnReceivedLogChanged;
                printerConnection.HotendTemperatureRead -= this.OnHotendTemperatureRead;
                printerConnection.BedTemperatureRead -= this.OnBedTemperatureRead;
                printerConnection.CommunicationStateChanged -= this.OnComunicationStateChanged;

                printerConnection.FileDataSendChanged -= OnFileDataSendChanged;
                printerConnection.PrintProgressChanged -= OnPrintProgressChanged;

                printerConnection.FirmwareVersionRead -= OnFirmwareVersionRead;
            }
            if(machine != null)
            {
                machine.disconnect();
                machine.MachineStateChanged -= this.OnSalifishCommunicationStateChanged;
                machine.MachineProgressChanged -= this.OnSalifishMachineProgressChanged;
                S3GLib.Base.logger.LogEvent -= this.OnSalifishLogChanged;
            }
        }

        /// <summary>
        /// Maps each PrinterConnection state to a status text and control layout on the UI thread.
        /// While connecting, all connection controls are locked; states with an open link enable
        /// Disconnect and, when idle or paused, also enable the jog and send controls. Every branch
        /// goes through SetSendControlEnable, which also resets the upload progress display.
        /// </summary>
        private void OnComunicationStateChanged(object sender, EventArgs e)
        {
            Main.InvokeUI(() =>
            {
                string statusString = "-";

                switch (printerConnection.CommunicationState)
                {
                    case CommunicationStates.AttemptingToConnect:
                        statusString = "Connecting...";
                        // SetConnectionControlSame(false) also disables Disconnect, unlike
                        // SetConnectionControlDiff, so no connection button can be pressed while
                        // the attempt is in progress.
                        SetConnectionControlSame(false);
                        SetSendControlEnable(false);
                        break;
                    case CommunicationStates.FailedToConnect:
                        statusString = "Failed to connect";
                        SetConnectionControlDiff(true);
                        SetSendControlEnable(false);
                        break;
                    case CommunicationStates.PreparingToPrint:
                        statusString = "Preparing to print";
                        SetConnectionControlDiff(false);
                        SetSendControlEnable(true);
                        break;
                    case CommunicationStates.PrintingFromSd:
                        statusString = "Printing from Sd";
                        SetConnectionControlDiff(false);
                        SetSendControlEnable(false);
                        break;
                    case CommunicationStates.PrintFinished:
                        statusString = "Print finished";
                        SetConnectionControlDiff(false);
                        SetSendControlEnable(true);
                        break;
                    case CommunicationStates.ConnectionLost:
                        statusString = "Connection lost";
                        SetConnectionControlDiff(true);
                        SetSendControlEnable(false);
                        break;
                    case CommunicationStates.Disconnected:
                        SetConnectionControlDiff(true);
                        SetSendControlEnable(false);
                        statusString = "Disconnected";
                        break;
                    case CommunicationStates.Connected:
                        SetConnectionControlDiff(false);
                        SetSendControlEnable(true);
                        statusString = "Connected";
                        break;
                    case CommunicationStates.PrintingFromGCode:
                        SetConnectionControlDiff(false);
                        SetSendControlEnable(false);
                        statusString = "Printing";
                        break;
                    case CommunicationStates.Paused:
                        SetConnectionControlDiff(false);
                        SetSendControlEnable(true);
                        statusString = "Paused";
                        break;
                    case CommunicationStates.Disconnecting:
                        SetConnectionControlDiff(false);
                        SetSendControlEnable(false);
                        statusString = "Disconnecting";
                        break;
                    default:
                        // States not listed above show their enum name and are treated as
                        // disconnected.
                        statusString = printerConnection.CommunicationState.ToString();
                        SetConnectionControlDiff(true);
                        SetSendControlEnable(false);
                        break;
                }
                labelStatusValue.Text = statusString.Translate();
                // Stop stays available in every state where a link exists, including printing and
                // paused.
                buttonStop.Enabled = printerConnection.CommunicationState != CommunicationStates.AttemptingToConnect
                && printerConnection.CommunicationState != CommunicationStates.Disconnecting
                && printerConnection.CommunicationState != CommunicationStates.Disconnected
                && printerConnection.CommunicationState != CommunicationStates.ConnectionLost
                && printerConnection.CommunicationState != CommunicationStates.FailedToConnect;

                // CanPrint is assigned after SetSendControlEnable has cleared SendingFile, so
                // ChangeUploadButtonEnable sees both new values.
                CanPrint = (printerConnection.CommunicationState == CommunicationStates.Connected
                || printerConnection.CommunicationState == CommunicationStates.PrintFinished
                || printerConnection.CommunicationState == CommunicationStates.PreparingToPrint);

                buttonResume.Visible = printerConnection.CommunicationState == CommunicationStates.Paused;


            }, false);
        }

        /// <summary>
        /// S3G counterpart of OnComunicationStateChanged. Reaching Connected also starts a firmware
        /// version query. Printing is allowed only in Connected, and Stop only when the machine is
        /// not disconnected, connecting or in error.
        /// </summary>
        private void OnSalifishCommunicationStateChanged(object sender, MachineStateChangeEvent e)
        {
            Main.InvokeUI(() =>
            {
                string statusString = "-";

                switch (e.getState().state)
                {
                    case MachineState.State.Disconnected:
                        SetConnectionControlDiff(true);
                        SetSendControlEnable(false);
                        statusString = "Disconnected";
                        break;
                    case MachineState.State.Connecting:
                        statusString = "Connecting...";
                        SetConnectionControlSame(false);
                        SetSendControlEnable(false);
                        break;
                    case MachineState.State.Connected:
                        SetConnectionControlDiff(false);
                        SetSendControlEnable(true);
                        statusString = "Connected";
                        GetFirmwareVersion();
                        break;
                    case MachineState.State.PrintingFromGCode:
                        SetConnectionControlDiff(false);
                        SetSendControlEnable(false);
                        statusString = "Printing";
                        break;
                    case MachineState.State.PrintingFromSD:
                        statusString="Printing from Sd";
                        SetConnectionControlDiff(false);
                        SetSendControlEnable(false);
                        break;
                    case MachineState.State.Paused:
                        SetConnectionControlDiff(false);
                        SetSendControlEnable(true);
                        statusString = "Paused";
                        break;
                    case MachineState.State.Error:
                        statusString = "Error";
                        SetConnectionControlDiff(true);
                        SetSendControlEnable(false);
                        break;
                    // Other states keep the "-" status text.
                    default:
                        SetConnectionControlDiff(true);
                        SetSendControlEnable(false);
                        break;
                }
                labelStatusValue.Text = statusString.Translate();

                buttonStop.Enabled = e.getState().state != MachineState.State.Disconnected
                && e.getState().state != MachineState.State.Connecting
                && e.getState().state != MachineState.State.Error;

                CanPrint = (e.getState().state == MachineState.State.Connected);
                buttonResume.Visible = e.getState().state == MachineState.State.Paused;

            }, false);
        }

        /// <summary>
        /// Shows build progress as lines done over total lines; 250 of 1000 lines gives 25.00% and
        /// a bar value of 25. Above 99.4 percent (995 of 1000 gives 99.5), the bar is filled and
        /// the label hidden, so the build is shown as complete.
        /// </summary>
        private void OnSalifishMachineProgressChanged(object sender, MachineProgressEvent e)
        {
            Main.InvokeUI(() =>
            {
                var linesTotal = e.getTotalLines();
                var percent = 100.0 * e.getLines() / linesTotal;

                // progressBar2.Maximum keeps the control's default, so this guard keeps Value
                // within range; the cast then truncates, for example 25.7 to 25.
                if (percent <= progressBar2.Maximum)
                {
                    progressBar2.Value = (int)percent;
                    labelFileSendState.Visible = true;
                }
                if(percent > 99.4)
                {
                    labelFileSendState.Text = "100%";
                    labelFileSendState.Visible = false;
                    progressBar2.Value = progressBar2.Maximum;
                }
                else
                {
                    labelFileSendState.Text = percent.ToString("0.00") + "%";
                }

            }, false);
        }

        /// <summary>
        /// S3GLib log messages appear in the log as sent lines.
        /// </summary>
        private void OnSalifishLogChanged(object sender, LoggerEvent e)
        {
            OnLogChanged(e.Message, true);
        }

        /// <summary>
        /// "Diff" sets Disconnect opposite to the other connection controls. Passing true means
        /// disconnected (port, baud and Connect usable); false means connected (only Disconnect
        /// usable).
        /// </summary>
        private void SetConnectionControlDiff(bool enable)
        {
            comboBoxPort.Enabled =comboBoxBaud.Enabled=  buttonConnect.Enabled = buttonRefreshPort.Enabled =checkBoxReboot.Enabled= enable;
            buttonDisconnect.Enabled = !enable;
        }

        /// <summary>
        /// "Same" gives Disconnect the same value as the rest. It is wrapped in Main.InvokeUI
        /// because buttonDisconnect_Click calls it from a background task.
        /// </summary>
        private void SetConnectionControlSame(bool enable)
        {
            Main.InvokeUI(() =>
            {
                comboBoxPort.Enabled =
                buttonRefreshPort.Enabled =
                checkBoxReboot.Enabled=
                comboBoxBaud.Enabled =
                buttonConnect.Enabled = buttonDisconnect.Enabled = enable;
            }, false);           
        }

        /// <summary>
        /// Enables or disables the jog group, the G-code box, Send and Firmware Check together. It
        /// also resets the upload progress every time, which clears SendingFile.
        /// </summary>
        private void SetSendControlEnable(bool enable)
        {
            groupBoxMove.Enabled = enable;
            textBoxGcode.Enabled = enable;
            buttonSend.Enabled = enable;
            buttonFirmwareCheck.Enabled = enable;
            ResetFileSendState();

        }


        /// <summary>
        /// The editor may not exist yet when the form is built. In that case a single retry runs on
        /// a background task after 2 seconds, and if Editor is still null, no subscription is made.
        /// </summary>
        public void SubscribeGcodeContentEvent()
        {
            if (Editor == null)
            {
                Task.Run(() => {
                    Task.Delay(2000).Wait();
                    if (Editor != null)
                    {  
                        Editor.GCodeContentChanged += OnGcodeContentChanged;
                    }
                });               
            }
            else
            {
                Editor.GCodeContentChanged += OnGcodeContentChanged;
            }
                
        }

        /// <summary>
        /// Edits to the content can change whether the editor holds enough lines to print.
        /// </summary>
        private void OnGcodeContentChanged(object sender, List<GCodeShort> lines)
        {
            ChangeUploadButtonEnable();
        }

        /// <summary>
        /// The setter recomputes the print button, so callers do not need to.
        /// </summary>
        public bool CanPrint
        {
            get { return canPrint; }
            private set
            {
                canPrint = value;
                ChangeUploadButtonEnable();
            }
        }
        public bool SendingFile
        {
            get { return sendingFile; }
            private set
            {
                sendingFile = value;
                ChangeUploadButtonEnable();
            }
        }

        /// <summary>
        /// Print is enabled only when the printer is in a printable state, the editor holds more
        /// than one line, and no upload is under way. A null Editor or line list makes hasContent
        /// false, because a lifted comparison with null yields false.
        /// </summary>
        private void ChangeUploadButtonEnable()
        {
            bool hasContent = Editor?.lines?.Count > 1;
            buttonPrint.Enabled = CanPrint && hasContent && !SendingFile;
        }

        /// <summary>
        /// Connects on the selected port. An empty selection triggers a port refresh that picks the
        /// first port, and with no ports the click does nothing. An unparsable baud falls back to
        /// defaultBaud.
        /// </summary>
        private void buttonConnect_Click(object sender, EventArgs e)
        {
            string port = comboBoxPort.Text;
            if (String.IsNullOrEmpty(port))
            {
                buttonRefreshPort_Click(null, null);
                port = comboBoxPort.Text;
                if (string.IsNullOrEmpty(port))
                    return;
            }
            CurrentPort = port;
            try
            {
                int baud;
                if (!int.TryParse(comboBoxBaud.Text, out baud))
                {
                    baud = defaultBaud;
                }

                if (IsSalifish)
                {
                    machine.connect(port, baud);
                }
                else
                {
                    // Stores the chosen port in the printer settings, locks the connection
                    // controls until a state event re-enables them, and passes the reboot checkbox
                    // to Connect.
                    this.Printer.Settings.Helpers.SetComPort(port);
                    SetConnectionControlSame(false);
                    printerConnection.Connect(port, baud, false, checkBoxReboot.Checked);
                }


            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Refreshes the port list every time the form is shown, because OnClosing only hides it.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible)
            {
                ClearPortsAndSelectDefault();
            }
        }

        private void buttonRefreshPort_Click(object sender, EventArgs e)
        {
            ClearPortsAndSelectDefault();
        }

        /// <summary>
        /// Rebuilds the list from SerialPort.GetPortNames and selects the first entry. With no
        /// ports the combo stays empty, which buttonConnect_Click treats as nothing to connect to.
        /// </summary>
        private void ClearPortsAndSelectDefault()
        {
            string[] portList = SerialPort.GetPortNames();

            comboBoxPort.Items.Clear();
            comboBoxPort.Items.AddRange(portList);
            if (comboBoxPort.Items.Count > 0)
            {
                comboBoxPort.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Public so that InitConnection and the firmware update path can drop the link. The S3G
        /// machine disconnects synchronously; the PrinterConnection path runs on a background task,
        /// so the click returns before the confirmation dialog and Disable finish.
        /// </summary>
        public void buttonDisconnect_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsSalifish)
                {
                    machine?.disconnect();
                }
                else
                {
                    // The task works on the connection of this moment, which InitConnection may
                    // replace before the task runs.
                    var printerConnection = this.printerConnection;
                    Task.Run(() =>
                    {
                        if (printerConnection == null)
                        {
                            return;
                        }
                        // With no open serial port there is nothing to disable, so the connection
                        // controls are simply unlocked.
                        if (printerConnection.serialPort == null)
                        {
                            SetConnectionControlSame(true);
                            return;
                        }

                        // During a print the user must confirm; answering No leaves both the print
                        // and the connection running.
                        if (printerConnection.PrinterIsPrinting)
                        {
                            if (MessageBox.Show("WARNING: Disconnecting will stop the current print.\n\nAre you sure you want to disconnect?".Translate(), "Disconnect and stop the current print?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {


                                // Stop(false) ends the print first, then Disable closes the link.
                                printerConnection.Stop(false);
                                printerConnection.Disable();
                            }
                        }                        
                        else
                        {
                            printerConnection.Disable();
                        }
                    });
                }
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Closing only hides the form, so the connection, handlers and log survive and the same
        /// instance is shown again later.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            e.Cancel = true;
            Hide();
        }

        /// <summary>
        /// Marlin print path: the editor saves its composition to composition.gcode in the work
        /// directory, and PrinterConnection.StartPrint streams that file. It runs on a task, and as
        /// an async void method its caller cannot await it.
        /// </summary>
        public async void PrintLineByLineAsync()
        {
            await Task.Run(async () =>
            {
                string composGcode = Main.globalSettings.Workdir + Path.DirectorySeparatorChar + "composition.gcode";
                Editor.SaveConpositionGcode();
                await printerConnection.StartPrint(composGcode, null);
            });
        }

        /// <summary>
        /// Queues every given line on the connection, then marks it PrintingFromGCode and sets
        /// FileTotal to the line count and sendingFile to true.
        /// </summary>
        public async void PrintLineByLineAsync(List<GCodeShort> lines, string longName)
        {
            await Task.Run(() =>
            {

                foreach (var v in lines)
                {
                    printerConnection.QueueFileData(v.text);
                }
                printerConnection.CommunicationState = CommunicationStates.PrintingFromGCode;
                printerConnection.FileTotal = lines.Count;
                printerConnection.sendingFile = true;

            });
        }

        /// <summary>
        /// WMarlin upload: wraps the lines between M28 and M29, the Marlin commands that open and
        /// close a file write on the SD card. Fewer than two lines are ignored, which matches the
        /// print button's hasContent rule.
        /// </summary>
        public void UploadFileToSdCard(List<GCodeShort> lines, string longName)
        {
            if (lines.Count < 2) return;
            if (string.IsNullOrEmpty(longName))
                longName = "SERIAL";
            int LinesSend = 0;


            // Only a .gcode or .gco path is reduced to its file name before
            // FileNameHelper.Get83GcodeName builds the SD name; an empty name becomes "SERIAL"
            // first.
            if (longName.ToUpper().EndsWith(".GCODE") || longName.ToUpper().EndsWith(".GCO"))
            {
                longName = Path.GetFileName(longName);
            }
            string sdCardFileName = FileNameHelper.Get83GcodeName(longName);
            // The WMarlin send stream is reset and the target name recorded before anything is
            // queued.
            printerConnection.WMarlinSendFileStream.Reset();
            printerConnection.LastSendFileName = sdCardFileName;

            printerConnection.QueueFileData("M28 " + sdCardFileName);
            SendingFile = true;

            LinesSend++;
            string longLine = "";
            // Lines are joined with CRLF into chunks of at least BlockSize characters, and the
            // last line flushes whatever remains. For example, three 90-character lines grow to
            // 92, 184 and then 276 characters with CRLF, so all three go into one chunk.
            foreach (GCodeShort line in lines)
            {
                longLine += line.text + "\r\n";
                if (longLine.Length >= BlockSize || line == lines.Last())
                {
                    printerConnection.QueueFileData( longLine);
                    longLine = "";
                    LinesSend++;
                }
            }
            printerConnection.QueueFileData("M29");
            LinesSend++;

            // LinesSend counts queued items, not G-code lines. In the example above it is 1 for
            // M28, 1 for the chunk and 1 for M29, giving 3.
            printerConnection.FileTotal = LinesSend;
            printerConnection.sendingFile = true;
        }


        /// <summary>
        /// Handles upload progress from the connection. Below the maximum, the percentage is shown
        /// with three decimals (for example 12.345%) and SendingFile stays true. A state containing
        /// "EndWriteFile" fills the bar and clears SendingFile; one containing "Error" resets the
        /// bar and shows an error text.
        /// </summary>
        private void OnFileDataSendChanged(object sender, (string state, double percentage) state)
        {
            Main.InvokeUI(() =>
            {
                if (state.percentage < progressBar2.Maximum)
                {
                    progressBar2.Value = (int)state.percentage;
                    labelFileSendState.Visible = true;
                    labelFileSendState.Text = "Uploading...".Translate() + state.percentage.ToString("0.000") + "%";
                    SendingFile = true;
                }
                if (state.state.Contains("EndWriteFile"))
                {
                    labelFileSendState.Visible = false;
                    progressBar2.Value = progressBar2.Maximum;
                    SendingFile = false;
                }
                else if (state.state.Contains("Error"))
                {
                    labelFileSendState.Text = "File upload error!".Translate();
                    progressBar2.Value = 0;
                    SendingFile = false;
                }
            }, false);
        }

        /// <summary>
        /// Print progress below the maximum is shown with two decimals; at or above it, the bar is
        /// filled and the text hidden.
        /// </summary>
        private void OnPrintProgressChanged(object sender, double percent)
        {
            Main.InvokeUI(() =>
            {
                if (percent < progressBar2.Maximum)
                {
                    labelFileSendState.Visible = true;
                    labelFileSendState.Text = percent.ToString("0.00") + "%";
                    progressBar2.Value = (int)percent;
                }
                else
                {
                    labelFileSendState.Visible = false;
                    progressBar2.Value = progressBar2.Maximum;
                }
            }, false);
        }

        /// <summary>
        /// Clearing SendingFile through the property re-evaluates the print button.
        /// </summary>
        private void ResetFileSendState()
        {
            labelFileSendState.Text = "";
            labelFileSendState.Visible = false;
            progressBar2.Value = 0;
            SendingFile = false;
        }

        /// <summary>
        /// S3G builds directly from the editor lines on a background task. WMarlin asks for
        /// confirmation, then uploads to the SD card under the last loaded file name. Plain Marlin
        /// streams the saved composition. Both Marlin paths do nothing when not connected.
        /// </summary>
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            if (IsSalifish)
            {
                Task.Run(() =>
                {
                    PrintDerectSalifish(Editor.lines);
                });
            }
            else
            {
                if (printerConnection != null && printerConnection.IsConnected == true)
                {
                    if (FirmwareType == FirmwareTypes.WMarlin)
                    {
                        if (MessageBox.Show("Upload file to SD card is slow and not stable,would you like to continue?".Translate(), "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                        {
                            UploadFileToSdCard(Editor.lines, Main.main.lastFileLoadedName);
                        }
                    }
                    else
                    {
                        PrintLineByLineAsync();
                    }
                }
            }
        }


        private void buttonCancelUpload_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Stops whichever back end is active; the call is skipped when that object is null.
        /// </summary>
        private void buttonStop_Click(object sender, EventArgs e)
        {
            if (IsSalifish)
            {
                machine?.stopAll();
            }
            else
            {
                printerConnection?.PrinterStop();              
            }

        }


        private void OnSendLogChanged(object sender, string mes)
        {
            OnLogChanged(mes, true);
        }
        private void OnReceivedLogChanged(object sender, string mes)
        {
            OnLogChanged(mes, false);
        }

        /// <summary>
        /// Received lines are prefixed with "R: " and flagged through LogLine's second argument.
        /// Exceptions thrown by the Main.InvokeUI call are caught and dropped.
        /// </summary>
        private void OnLogChanged(string message, bool isSend)
        {
            try
            {
                Main.InvokeUI(() =>
                {
                    var line = new LogLine(isSend ? message : ("R: " + message), !isSend);
                    logBox1.Add(line);
                    logBox1.UpdateBox();
                },false);
            }
            catch(Exception e)
            {
                return;
            }
            
        }

        /// <summary>
        /// Index0Based 0 updates the T0 label and 1 updates T1; other indexes, and arguments that
        /// are not TemperatureEventArgs, are ignored. Which caption T0 carries depends on
        /// defaultIsLeft.
        /// </summary>
        private void OnHotendTemperatureRead(object sender, EventArgs e)
        {
            if (e is TemperatureEventArgs args)
            {
                Main.InvokeUI(() =>
                {
                    if (args.Index0Based == 0)
                    {
                        labelTempT0Value.Text = args.Temperature.ToString() + tUnit;
                    }
                    else if (args.Index0Based == 1)
                    {
                        labelTempT1Value.Text = args.Temperature.ToString() + tUnit;
                    }

                }, false);
            }
        }

        private void OnBedTemperatureRead(object sender, EventArgs e)
        {
            if (e is TemperatureEventArgs args)
            {
                Main.InvokeUI(() =>
                {
                    labelTempBedValue.Text = args.Temperature.ToString() + tUnit;
                }, false);
            }

        }

        /// <summary>
        /// For S3G, the text is parsed into driver commands; otherwise the raw line is queued on
        /// the connection. The box is cleared either way.
        /// </summary>
        private void buttonSend_Click(object sender, EventArgs e)
        {
            if (IsSalifish)
            {
                RunSalifishCommand(textBoxGcode.Text);
            }
            else
            {
                printerConnection.QueueLine(textBoxGcode.Text, false);
            }

            textBoxGcode.Text = "";
        }

        /// <summary>
        /// Shows the step chosen on an XY arrow, so "10" becomes "10 mm"; an empty value clears the
        /// label. The designer gives the XY arrows steps of 0.1, 1, 10 and 100.
        /// </summary>
        private void XY_arrowValueChanged(ArrowButton sender, string value)
        {
            if(value.Length == 0)
            {
                this.labelMoveDist.Text = "";
                return;
            }
            this.labelMoveDist.Text = value+" mm";
        }
        /// <summary>
        /// Same as the XY handler, for the Z arrows, whose steps are 0.1, 1, 10 and 50.
        /// </summary>
        private void Z_arrowValueChanged(ArrowButton sender, string value)
        {
            if(value.Length == 0)
            {
                this.labelZDiff.Text = "";
                return;
            }
            this.labelZDiff.Text = value+" mm";
        }

        /// <summary>
        /// Jogs by the arrow's current step value; the minus buttons negate it.
        /// </summary>
        private void arrowButtonYPlus_Click(object sender, EventArgs e)
        {
            var val = ((ArrowButton)(sender)).CurrentValueF;
            if (IsSalifish)
            {
                MoveHeadSalifish(AxisId.Y_AXIS, val, speedXY);
            }else
            {
                printerConnection.MoveUseG92(PrinterConnection.Axis.Y, val, speedXY);
            }

        }

        private void arrowButtonYMinus_Click(object sender, System.EventArgs e)
        {
            var val = ((ArrowButton)(sender)).CurrentValueF;
            if (IsSalifish)
            {
                MoveHeadSalifish(AxisId.Y_AXIS, -val, speedXY);
            }
            else
            {
                printerConnection.MoveUseG92(PrinterConnection.Axis.Y, -val, speedXY);
            }


        }

        private void arrowButtonXPlus_Click(object sender, System.EventArgs e)
        {
            var val = ((ArrowButton)(sender)).CurrentValueF;
            if (IsSalifish)
            {
                MoveHeadSalifish(AxisId.X_AXIS, val, speedXY);
            }
            else
            {
                printerConnection.MoveUseG92(PrinterConnection.Axis.X, val, speedXY);
            }

        }

        private void arrowButtonXMinus_Click(object sender, System.EventArgs e)
        {
            var val = ((ArrowButton)(sender)).CurrentValueF;
            if (IsSalifish)
            {
                MoveHeadSalifish(AxisId.X_AXIS, -val, speedXY);
            }
            else
            {
                printerConnection.MoveUseG92(PrinterConnection.Axis.X, -val, speedXY);
            }

        }

        /// <summary>
        /// The S3G branch negates Z while the PrinterConnection branch does not, so +Z sends a
        /// negative Z offset to the S3G machine and a positive one through MoveUseG92.
        /// </summary>
        private void arrowButtonZPlus_Click(object sender, System.EventArgs e)
        {
            var val = ((ArrowButton)(sender)).CurrentValueF;
            if (IsSalifish)
            {
                MoveHeadSalifish(AxisId.Z_AXIS, -val, speedZ);
            }
            else
            {
                printerConnection.MoveUseG92(PrinterConnection.Axis.Z, val, speedZ);
            }

        }

        /// <summary>
        /// Mirror of Z plus: a positive offset on S3G, a negative one on PrinterConnection.
        /// </summary>
        private void arrowButtonZMinus_Click(object sender, System.EventArgs e)
        {
            var val = ((ArrowButton)(sender)).CurrentValueF;
            if (IsSalifish)
            {
                MoveHeadSalifish(AxisId.Z_AXIS, val, speedZ);
            }
            else
            {
                printerConnection.MoveUseG92(PrinterConnection.Axis.Z, -val, speedZ);
            }

        }

        /// <summary>
        /// S3G homes X and Y together toward the positive end at speedXY; other firmware uses the
        /// connection's XY home.
        /// </summary>
        private void buttonHomeXY_Click(object sender, EventArgs e)
        {
            if (IsSalifish)
            {
                var axis_list = new System.Collections.Generic.List<S3GLib.Enum.AxisId>()
                {
                    AxisId.X_AXIS,AxisId.Y_AXIS
                };

                machine.runCommand(new HomeAxes(axis_list, S3GLib.Command.DriverCommand.LinearDirection.LINEAR_POSITIVE, speedXY));
            }
            else
            {
                printerConnection.HomeAxis(PrinterConnection.Axis.XY);
            }

        }

        private void buttonHomeZ_Click(object sender, EventArgs e)
        {
            if (IsSalifish)
            {
                HomeZSalifish();
            }
            else
            {
                printerConnection.HomeAxis(PrinterConnection.Axis.Z);
            }

        }

        private void buttonHomeAll_Click(object sender, EventArgs e)
        {
            if (IsSalifish)
            {
                HomeAllSalifish();
            }
            else
            {
                printerConnection.HomeAxis(PrinterConnection.Axis.All);
            }
        }

        #region salifish

        /// <summary>
        /// Makes a relative jog from an absolute move. It reads the current position and adds
        /// amount on one axis (Y 10 with -1 gives Y 9), then sets the feed rate before queuing the
        /// new point.
        /// </summary>
        private void MoveHeadSalifish(AxisId axis, double amount, double feedrate)
        {
            if (machine == null) return;
            Point5d pos = machine.getDriverQueryInterface().getCurrentPosition(false);
            pos.setAxis(axis, pos.axis(axis) + amount);

            machine.runCommand(new SetFeedrate(feedrate));
            machine.runCommand(new QueuePoint(pos, 0));

        }

        /// <summary>
        /// Parses one G-code string into driver commands, using a parser bound to the machine's
        /// driver, runs them in order, and logs the text as sent with an "Enqueue:" prefix. A
        /// string that yields no commands is only logged.
        /// </summary>
        private void RunSalifishCommand(string gcode)
        {
            if (machine == null) return;
            var parser = new GCodeParser();
            parser.init(machine.getDriver());

            var tQueue = new System.Collections.Generic.Queue<DriverCommand>();
            parser.parse(gcode, tQueue);
            foreach (var command in tQueue) {
                machine.runCommand(command);
            }
            OnLogChanged("Enqueue:" + gcode, true);

        }
        private void RunSalifishCommands(string[] gcodes)
        {
            foreach (string c in gcodes)
            {
                RunSalifishCommand(c);
            }
        }
        /// <summary>
        /// With custom HomeZGcode, current motion is stopped and each line runs as a separate
        /// command; "\r" becomes a space so CRLF text still splits on "\n". Without it, Z homes
        /// toward the negative end at speedZ.
        /// </summary>
        public void HomeZSalifish()
        {
            if (!string.IsNullOrEmpty(HomeZGcode))
            {
                machine?.stopAll();
                var commands = HomeZGcode.Replace("\r", " ").Split('\n');
                RunSalifishCommands(commands);
 
                return;
            }

            var axis_list1 = new System.Collections.Generic.List<S3GLib.Enum.AxisId>()
            {
                AxisId.Z_AXIS
            };

                machine.runCommand(new HomeAxes(axis_list1, S3GLib.Command.DriverCommand.LinearDirection.LINEAR_NEGATIVE, speedZ));
        }
        /// <summary>
        /// The order depends on the setting: custom Z G-code first and then XY toward positive, or
        /// without it XY toward positive first and then Z toward negative.
        /// </summary>
        public void HomeAllSalifish()
        {
            if (!string.IsNullOrEmpty(HomeZGcode))
            {
                machine?.stopAll();
                var commands = HomeZGcode.Replace("\r", " ").Split('\n');
                RunSalifishCommands(commands);
                var axis_list_1 = new System.Collections.Generic.List<S3GLib.Enum.AxisId>()
                {
                    AxisId.X_AXIS,AxisId.Y_AXIS
                };

                machine.runCommand(new HomeAxes(axis_list_1, S3GLib.Command.DriverCommand.LinearDirection.LINEAR_POSITIVE, speedXY));

                return;
            }

            var axis_list = new System.Collections.Generic.List<S3GLib.Enum.AxisId>()
            {
                AxisId.X_AXIS,AxisId.Y_AXIS
            };
            machine.runCommand(new HomeAxes(axis_list, S3GLib.Command.DriverCommand.LinearDirection.LINEAR_POSITIVE, speedXY));
            var axis_list1 = new System.Collections.Generic.List<S3GLib.Enum.AxisId>()
            {
                AxisId.Z_AXIS
            };
            machine.runCommand(new HomeAxes(axis_list1, S3GLib.Command.DriverCommand.LinearDirection.LINEAR_NEGATIVE, speedZ));

        }
        /// <summary>
        /// Builds directly from the given lines, and does nothing when disconnected or given no
        /// lines. The build file name is the last loaded file's name without its extension, set on
        /// the driver before buildDirect.
        /// </summary>
        public void PrintDerectSalifish(List<GCodeShort> lines)
        {
            if (!machine.isConnected())
            {
                return;
            }

            if(lines.Count == 0)
            {
                return;
            }
            GCodeSource source=new GCodeSource();
            System.Collections.Generic.List<string> gcodeStrings = new System.Collections.Generic.List<string>();
            foreach(var line in lines)
            {
                gcodeStrings.Add(line.text);
            }
            source.SetList(gcodeStrings);
            machine.getDriver().setBuildToFileVersion(4);

            var filename = Path.GetFileNameWithoutExtension( Main.main.lastFileLoadedName);
            machine.getDriver().setBuildingFileName(filename);

            machine.buildDirect(source);
      
        }

        /// <summary>
        /// The S3G query runs on a task and checks the result there. The Marlin path only queues
        /// M115; the answer arrives later through FirmwareVersionRead and OnFirmwareVersionRead.
        /// </summary>
        public void GetFirmwareVersion()
        {
            if (!IsConnected) return;

            if (IsSalifish)
            {
                Task.Run(() =>
                {
                    Version version = machine.getDriverQueryInterface().getVersion();
                    CheckFirmwareVersion(version);
                });
            }
            else
            {
                printerConnection.QueueLine("M115");
            }

        }

        /// <summary>
        /// Parses the version string reported by the connection with System.Version, so it needs a
        /// form such as "1.2.3".
        /// </summary>
        private void OnFirmwareVersionRead(object sender, EventArgs e)
        {
            Version version =new Version( printerConnection.FirmwareVersion);
            CheckFirmwareVersion(version);
        }

        /// <summary>
        /// The update check runs on the calling thread; only the dialogs go to the UI thread.
        /// Accepting an update starts the asynchronous download and then disconnects from the
        /// printer.
        /// </summary>
        private void CheckFirmwareVersion(Version version)
        {
            var machineName = Main.printerSettings.machineName;

            var res=firmwareChecker.CheckUpdate(version, machineName);
            
            Main.InvokeUI(() => {
                if (res)
                {
                    if (MessageBox.Show("Find new firmware version,do you want to download it and upload it to printer?".Translate(),
                    "Message From Cloud".Translate(), MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        firmwareChecker.DownloadFileAsync();
                        buttonDisconnect_Click(null, null);
                    }
                }else if (firmwareManualChecked) {
                    MessageBox.Show("No firmware update!".Translate(),"Message".Translate());
                    firmwareManualChecked = false;
                }
            }, false);

        }

        /// <summary>
        /// A percentage above 0 and at most 100 is shown in green, directly after the status text,
        /// followed by "%" (for example, 42.5 appends "42.5%"). Any other value shows only the
        /// text, in black.
        /// </summary>
        private void OnDownloadFirmwareFileChanged(object sender, (string str, double percentage) status)
        {
            Main.InvokeUI(() =>
            {
                labelFirmwareCheckStatus.Visible = true;
                if (status.percentage <= 100d && status.percentage > 0d)
                {
                    labelFirmwareCheckStatus.Text = status.str + status.percentage.ToString() + "%";
                    labelFirmwareCheckStatus.ForeColor = Color.Green;
                }
                else
                {
                    labelFirmwareCheckStatus.Text = status.str;
                    labelFirmwareCheckStatus.ForeColor = Color.Black;
                }

            }, false);
        }

        /// <summary>
        /// A non-empty download path goes to the updater together with CurrentPort and the current
        /// port combo text; S3G machines use the manual update dialog and others use ShowAndUpdate.
        /// An empty path reports "Path doesn't exist!".
        /// </summary>
        private void OnDownloadFirmwareFileCompleted(object sender, string mes)
        {
            if (!string.IsNullOrEmpty(firmwareChecker.CurrentFirmwareLocation))
            {
                if (IsSalifish)
                {
                    wFirmware.ShowAndManualUpdate(firmwareChecker.CurrentFirmwareLocation, CurrentPort, new[] { comboBoxPort.Text });
                }
                else
                {
                    wFirmware.ShowAndUpdate(firmwareChecker.CurrentFirmwareLocation, CurrentPort, new[] { comboBoxPort.Text });
                }

                labelFirmwareCheckStatus.Visible = false;
                labelFirmwareCheckStatus.ForeColor = Color.Black;
            }
            else
            {
                Main.InvokeUI(() => {
                    labelFirmwareCheckStatus.Text = "Path doesn't exist!".Translate();
                }, false);
            }
        }

        #endregion salifish

        #region Auto Scroll Log

        /// <summary>
        /// Copies the checkbox state to the log box's autoscroll setting.
        /// </summary>
        private void checkBoxAutoScroll_CheckedChanged(object sender, EventArgs e)
        {
            logBox1.Autoscroll = checkBoxAutoScroll.Checked;
        }

        #endregion

        /// <summary>
        /// Resumes through PrinterConnection.Resume for Marlin, and through the driver's pause()
        /// for S3G.
        /// </summary>
        private void buttonResume_Click(object sender, EventArgs e)
        {
            if (IsSalifish)
            {
                machine.getDriver().pause();
            }
            else
            {
                printerConnection.Resume();
            }
            
        }

        /// <summary>
        /// The flag makes the resulting check report even when no update exists; in both branches
        /// the result reaches CheckFirmwareVersion asynchronously.
        /// </summary>
        private void buttonFirmwareCheck_Click(object sender, EventArgs e)
        {
            GetFirmwareVersion();
            firmwareManualChecked = true;
        }

        /// <summary>
        /// Only user selections are saved; the Focused test skips changes made by
        /// ReadBaudFromSetting.
        /// </summary>
        private void comboBoxBaud_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxBaud.Focused)
            {
                CurrentBaud = comboBoxBaud.SelectedItem.ToString();
            }

        }

        private void checkBoxDtr_CheckedChanged(object sender, EventArgs e)
        {
            SaveCurrentDtr(checkBoxReboot.Checked);
        }

        /// <summary>
        /// Stores the state as text under rebootKey in the current printer's key; nothing is saved
        /// when there is no current printer key.
        /// </summary>
        private void SaveCurrentDtr(bool state)
        {
            var currentKey = Main.printerSettings?.currentPrinterKey;
            if (currentKey == null) return;
            currentKey.SetValue(rebootKey, state ? "true" : "false");

        }


        /// <summary>
        /// Returns true, matching the designer's checked default, when there is no printer key or
        /// no stored value; any stored text other than "true" reads as false.
        /// </summary>
        private bool GetCurrentDtr()
        {
            bool state = true;
            var currentKey = Main.printerSettings?.currentPrinterKey;
            var value = currentKey?.GetValue(rebootKey);
            if (currentKey != null && value!=null)
            {
                state = (string)value == "true";
            }
            return state;
        }
    }
}
