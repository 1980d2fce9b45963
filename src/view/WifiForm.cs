/*
 * Runs a WinForms window that connects to one network printer, shows its live status, jogs its
 * axes, cancels prints and uploads the editor's G-code, while listing printers found by UDP
 * broadcast. The constructor builds the controls, reloads the last address from the registry,
 * creates the broadcast server and starts with an ESP32 client. OnPrinterChanged later swaps
 * lanClient for the type configured on the selected machine and rearranges the layout for an
 * optional camera. Client events arrive through OnConnectionChanged, OnMonitorInfoChanged and
 * OnFileSendingChanged, which move onto the UI thread with Main.InvokeUI. UpdateUiEnable then
 * derives every button's enabled state from the shared lanClient and monitorInfo fields.
 */
using MatterHackers.MatterControl.PrinterCommunication;
using MatterHackers.VectorMath;
using Newtonsoft.Json;
using Uri = System.Uri;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Belraren.connector;
using Belraren.model;
using Belraren.view.utils;

namespace Belraren.view
{
    public class WifiForm : Form
    {
        /// <summary>
        /// Registry key taken from Custom.BaseKey; the printer address is stored in it under
        /// IpStoreKey by SaveIp and read back by ReadStoreIp.
        /// </summary>
        private Microsoft.Win32.RegistryKey belrarenKey;
        /// <summary>
        /// Name of the registry value that holds the last address typed or picked.
        /// </summary>
        private readonly string IpStoreKey = "WLanIp";

        /// <summary>
        /// Extra pixels added to the form height in the camera layout; the layout without a camera
        /// adds a fixed 90 instead.
        /// </summary>
        private const int HeightSpace = 45;

        /// <summary>
        /// Created once in the constructor and reused; OnPrinterChanged adds it to or removes it
        /// from Controls depending on hasCamera.
        /// </summary>
        private WifiVideo wifiVideo;

        /// <summary>
        /// Set by OnExtruderTrainsChanged. While it is false, SetToolTitle labels tool 0 "Right:"
        /// and tool 1 "Left:", replacing the designer texts as soon as TranslateUi runs in the
        /// constructor.
        /// </summary>
        bool defaultIsLeft = false;
        /// <summary>
        /// Per-axis multiplier applied to every jog distance; One keeps directions as clicked until
        /// OnPrinterChanged loads the machine's vector.
        /// </summary>
        Vector3Float FlipVector = Vector3Float.One;

        /// <summary>
        /// The active client; every button handler and UpdateUiEnable call it without a null check,
        /// so the constructor creates one before any event can reach the form.
        /// </summary>
        ILanClient lanClient;

        /// <summary>
        /// Discovery server; created in the constructor but only started by StartFindPrinter when
        /// the form becomes visible.
        /// </summary>
        WUdpBroadcastServer wUdpBroadcastServer;

        /// <summary>
        /// Latest monitor report. A default instance is created in the constructor so
        /// UpdateUiEnable can ask IsPrinting and IsPaused before any report arrives.
        /// </summary>
        LanPrinterMonitorInfo monitorInfo;
        /// <summary>
        /// True when the next click on buttonConnect should connect, false when it should
        /// disconnect; only SetConnectButtonText writes it.
        /// </summary>
        private bool buttonShowConnect = false;
        /// <summary>
        /// Copied from the selected machine in OnPrinterChanged; false until then, so a connect
        /// before any selection opens no camera.
        /// </summary>
        private bool hasCamera;
        /// <summary>
        /// Replaced by a new form on each click of buttonWifiConfig.
        /// </summary>
        public WifiProfileForm wifiProfileForm;

        private IContainer components;
        private GroupBox groupBoxControl;
        private ArrowButton jogZPlus;
        private ArrowButton jogZMinus;
        private ArrowButton jogYMinus;
        private ArrowButton jogYPlus;
        public Button homeAll;
        private ArrowButton jogXMinus;
        private ArrowButton jogXPlus;
        private Button buttonCancel;
        private GroupBox groupBox1;
        private Button buttonConnect;
        private Label labelHelp;
        private Label lUploadStatus;
        private Label lableListTitle;
        private Button buttonUpload;
        private ListView printerListView;
        private ColumnHeader ipColumn;
        private ColumnHeader nameColumn;
        private ColumnHeader serialColumn;
        private ProgressBar progressBar2;
        private Label labelIPAddress;
        private TextBox t_ip_address;
        private Button buttonWifiConfig;
        private GroupBox groupBoxStatus;
        private Label bedT;
        private Label toolBedTitle;
        private Label tool1T;
        private Label tool1Title;
        private Label lPrinterStatus;
        private Label lPrinterStatusTitle;
        private Label tool0T;
        private ProgressBar printProgressBar;
        private Label printProgressTitle;
        private Label tool0Title;
        private Label labelMoveDist;
        private Label labelZDiff;
        private Label lPrintingFileName;
        private ToolTip toolTip1;

        /// <summary>
        /// Order matters: the controls must exist before SetConnectButtonText and TranslateUi write
        /// their texts.
        /// </summary>
        public WifiForm()
        {
            InitializeComponent();

            // Must be set before ReadStoreIp below, which reads from this key.
            this.belrarenKey = Custom.BaseKey;

            // Sets buttonShowConnect to true so the first click connects.
            SetConnectButtonText(WNetStatus.Disconnected);
            monitorInfo = new LanPrinterMonitorInfo();
            this.wifiVideo = new WifiVideo();

            TranslateUi();
            // Subscribing means every later language change reruns TranslateUi on this form.
            Main.main.languageChanged += this.TranslateUi;

            ReadStoreIp();

            // Broadcast results feed UpdatePrinterListView and errors feed OnErrorShow; nothing is
            // received until StartFindPrinter connects it.
            wUdpBroadcastServer = new WUdpBroadcastServer();
            wUdpBroadcastServer.ReceivePrintersChanged += UpdatePrinterListView;
            wUdpBroadcastServer.ErrorShow += OnErrorShow;

            // ESP32 is the client until OnPrinterChanged picks one from the selected machine.
            InitLanClient(WLanType.ESP32);
        }

        /// <summary>
        /// The Connect button and the status labels are not set here; they get translated text the
        /// next time SetConnectButtonText or the status handlers run.
        /// </summary>
        private void TranslateUi()
        {
            this.Text = "WLAN Connection".Translate();

            buttonUpload.Text = "Upload".Translate();
            labelIPAddress.Text = "Current Printer IP".Translate();

            toolBedTitle.Text = "Bed".Translate() + ":";
            buttonCancel.Text = "Cancel Printing".Translate();
            lPrinterStatusTitle.Text = "Printer Status:".Translate();
            // Only "Printers" goes through Translate; the "WiFi " prefix stays as written.
            lableListTitle.Text = "WiFi " + "Printers".Translate();
            nameColumn.Text = "Name".Translate();
            serialColumn.Text = "Serial Number".Translate();
            buttonWifiConfig.Text = "WiFi Profile".Translate();

            toolTip1.SetToolTip(labelHelp, "Upload file to printer after Slicing object and connecting printer.".Translate());
            toolTip1.SetToolTip(buttonWifiConfig, "Generate a wifi profile with which a printer can connect to your 2.4GHz wifi.".Translate());

            // Re-run so the side labels are translated with the rest.
            SetToolTitle();
        }

        /// <summary>
        /// Public, so the stored address can be reloaded from outside the constructor as well.
        /// </summary>
        public void ReadStoreIp()
        {
            // A missing value falls back to an empty string, leaving the box empty.
            t_ip_address.Text = belrarenKey.GetValue(this.IpStoreKey, "").ToString();
        }

        public void SaveIp()
        {
            // Trimmed so stray spaces are not stored and reloaded.
            belrarenKey.SetValue(this.IpStoreKey, t_ip_address.Text.Trim());
        }

        /// <summary>
        /// Error and Timeout take the else branch, so after a failed attempt the button offers
        /// Connect again and the next click retries.
        /// </summary>
        void SetConnectButtonText(WNetStatus status)
        {
            // Connecting counts as connected so the button offers Disconnect, which lets the user
            // abort a pending attempt. buttonShowConnect decides what the next click does.
            if (status == WNetStatus.Connected || status == WNetStatus.Connecting)
            {
                buttonShowConnect = false;
                buttonConnect.Text = "Disconnect".Translate();
            }
            else
            {
                buttonShowConnect = true;
                buttonConnect.Text = "Connect".Translate();
            }
        }

        /// <summary>
        /// WifiCam and OctoPrint share the HTTP client. Any other type leaves lanClient as it was.
        /// </summary>
        void InitLanClient(WLanType type)
        {
            switch (type)
            {
                case WLanType.ESP32:
                    lanClient = new EspClient();
                    break;
                case WLanType.WifiCam:
                    lanClient = new LanHttpClient();
                    break;
                case WLanType.OctoPrint:
                    lanClient = new LanHttpClient();
                    break;
            }

            // Subscribes the form's handlers to whatever object lanClient now holds, including
            // when the switch left it unchanged.
            LanEventRegister();
        }

        /// <summary>
        /// The client types expose the same four events on different classes, so each is checked in
        /// turn and only the first match is subscribed.
        /// </summary>
        void LanEventRegister()
        {
            if ((lanClient as LanHttpClient) != null)
            {
                LanHttpClient httpClient = (LanHttpClient)lanClient;
                httpClient.monitorEvents += OnMonitorInfoChanged;
                httpClient.connectionEvents += OnConnectionChanged;
                httpClient.printerAttribute += OnAttributeChanged;

                httpClient.FileSendingChanged += OnFileSendingChanged;

                return;
            }
            if ((lanClient as EspClient) != null)
            {
                EspClient espClient = (EspClient)lanClient;
                espClient.monitorEvents += OnMonitorInfoChanged;
                espClient.connectionEvents += OnConnectionChanged;
                espClient.printerAttribute += OnAttributeChanged;

                espClient.FileSendingChanged += OnFileSendingChanged;

                return;
            }
            if ((lanClient as LanWebSocketClient) != null)
            {
                LanWebSocketClient webSocketClient = (LanWebSocketClient)lanClient;
                webSocketClient.monitorEvents += OnMonitorInfoChanged;
                webSocketClient.connectionEvents += OnConnectionChanged;
                webSocketClient.printerAttribute += OnAttributeChanged;

                webSocketClient.FileSendingChanged += OnFileSendingChanged;

                return;
            }
        }

        /// <summary>
        /// Disconnects before anything else so the current client and camera are closed before
        /// lanClient is replaced. A null sender means no printer is selected: the old client stays
        /// in place but disconnected.
        /// </summary>
        public void OnPrinterChanged(object sender, EventArgs e)
        {
            // Runs even when sender is null, so clearing the selection also drops the current
            // connection and camera.
            LanDisconnect();
            if (sender == null)
            {
                return;
            }
            // The sender is the machine's name, used as the key into XmlMachines; a name not in
            // that collection makes the indexer fail here.
            XmlMachine p = Main.wiiMachine.XmlMachines[(string)sender];
            hasCamera = p.WLan.HasCamera;
            FlipVector = p.WLan.FlipVector;

            InitLanClient(p.WLan.LanType);
            if (hasCamera)
            {
                // With the camera, the video sits under the status box and the controls move under
                // the left box. With the designer values the video starts at (415, 115) and the
                // controls at (6, 281).
                wifiVideo.Location = new System.Drawing.Point(groupBoxStatus.Location.X,
                                                              groupBoxStatus.Location.Y + groupBoxStatus.Height);
                Controls.Add(wifiVideo);


                groupBoxControl.Location = new System.Drawing.Point(groupBox1.Location.X,
                                                                    groupBox1.Location.Y + groupBox1.Height);
                // Matches the left box, 402 wide with the designer values, so the controls line up
                // under the address and list area.
                groupBoxControl.Width = groupBox1.Width;

                // Height is the whole form height, so HeightSpace leaves room below the video for
                // the border and title bar.
                Height = wifiVideo.Location.Y + wifiVideo.Height + HeightSpace;
            }
            else
            {
                // Removing the video when it was never added leaves Controls as it was.
                Controls.Remove(wifiVideo);
                // Without the camera the controls go straight under the status box. With the
                // designer values that is y = 25 + 90 = 115, and the form height becomes 115 + 165
                // + 90 = 370.
                groupBoxControl.Location = new System.Drawing.Point(groupBoxStatus.Location.X,
                                                                    groupBoxStatus.Location.Y + groupBoxStatus.Height);
                // Matches the status box width, 520 with the designer values.
                groupBoxControl.Width = groupBoxStatus.Width;
                Height = groupBoxControl.Location.Y + groupBoxControl.Height + 90;
            }
        }

        public void OnExtruderTrainsChanged(object sender, int rightExtruder)
        {
            // When the value is 1, tool 0 is labelled Left and tool 1 Right; otherwise the labels
            // swap.
            defaultIsLeft = rightExtruder == 1;
            SetToolTitle();
        }

        /// <summary>
        /// The two labels always name opposite sides, and both get a trailing colon after
        /// translation.
        /// </summary>
        private void SetToolTitle()
        {
            this.tool0Title.Text = (defaultIsLeft ? "Left".Translate() : "Right".Translate()) + ":";
            this.tool1Title.Text = (defaultIsLeft ? "Right".Translate() : "Left".Translate()) + ":";
        }

        /// <summary>
        /// Unlike the monitor handler, this always writes lPrinterStatus, so connection texts
        /// replace whatever work status was shown.
        /// </summary>
        public void OnConnectionChanged(object s, WNetStatus status)
        {
            Main.InvokeUI(() =>
            {
                SetConnectButtonText(status);
                string desc = "-";
                // The default branch covers Disconnected and any status not listed, all shown as
                // "Disconnected".
                switch (status)
                {
                    case WNetStatus.Connected:
                        desc = "Connected";
                        break;
                    case WNetStatus.Connecting:
                        desc = "Connecting...";
                        break;
                    case WNetStatus.Error:
                        desc = "Connection Error";
                        break;
                    case WNetStatus.Timeout:
                        desc = "Connection Timeout";
                        break;
                    default:
                        desc = "Disconnected";
                        break;
                }
                // The English text is chosen first and translated once here.
                this.lPrinterStatus.Text = desc.Translate();
                // Runs after the button text is updated, so the other controls follow the same
                // status in one UI pass.
                UpdateUiEnable();
            }, false);
        }

        /// <summary>
        /// Subscribed by LanEventRegister, but attribute reports have no effect on the form.
        /// </summary>
        public void OnAttributeChanged(object s, LanPrinterAttribute attribute)
        {
        }

        public void OnMonitorInfoChanged(object s, LanPrinterMonitorInfo monitorInfo)
        {
            // The field is stored before marshalling so UpdateUiEnable inside the UI call sees the
            // newest printing and paused state.
            this.monitorInfo = monitorInfo;

            Main.InvokeUI(() =>
            {
                string desc = "-";
                // Idle, Cancel and PrintFinished get fixed texts; any other status shows its enum
                // name passed through Translate.
                switch (monitorInfo.WorkStatus)
                {
                    case LanPrinterStatus.Idle:
                    {
                        desc = "Idle".Translate();
                        break;
                    }
                    case LanPrinterStatus.Cancel:
                    {
                        desc = "Print Cancel".Translate();
                        break;
                    }
                    case LanPrinterStatus.PrintFinished:
                    {
                        desc = "Print Finished".Translate();
                        break;
                    }
                    case LanPrinterStatus.SerialDisconnected:
                    {
                            // SerialDisconnected leaves desc as "-".
                            break;
                    }
                    default:
                        desc = monitorInfo.WorkStatus.ToString().Translate();
                        break;
                }
                // The work status only replaces the label while connected, so texts such as
                // "Connection Error" from OnConnectionChanged are not overwritten by a late
                // monitor report.
                if (lanClient.GetConnectionStatus() == WNetStatus.Connected)
                {
                    lPrinterStatus.Text = desc;
                }
                
                UpdateUiEnable();

                // Temperatures are formatted with one decimal, so 210 shows as "210.0".
                tool0T.Text = monitorInfo.T0Temp.ToString("0.0");
                tool1T.Text = monitorInfo.T1Temp.ToString("0.0");
                bedT.Text = monitorInfo.BedTemp.ToString("0.0");
                // ProgressBar.Value throws when set above Maximum, so out-of-range progress is
                // ignored and the bar keeps its last value.
                if (monitorInfo.PrintProgress <= printProgressBar.Maximum)
                {
                    printProgressBar.Value = monitorInfo.PrintProgress;
                }

                // Written even when the label is hidden, so the name is already current when
                // UpdateUiEnable shows it.
                this.lPrintingFileName.Text = monitorInfo.PrintingFileName;
            }, false);
        }

        /// <summary>
        /// The tuple carries the sending stage and a percentage. Start and Process disable Upload
        /// and show progress; End fills the bar and re-enables Upload; Cancel clears the status;
        /// anything else is treated as an error.
        /// </summary>
        void OnFileSendingChanged(object sender, (FileSendingState state, double progress) state)
        {
            Main.InvokeUI(() =>
            {
                // Same guard as the print bar: values over 100 are skipped. The cast truncates, so
                // 42.7 shows as 42 on the bar while the label reads "42.70%".
                if(state.progress <= 100)
                {
                    progressBar2.Value = (int)state.progress;
                }
                
                if(state.state == FileSendingState.Start || state.state == FileSendingState.Process)
                {
                    buttonUpload.Enabled = false;

                    lUploadStatus.Visible = true;
                    lUploadStatus.Text = "Uploading...".Translate() + ((state.progress <= 100) ? state.progress.ToString("0.00")+"%" : "");
                }
                else if (state.state == FileSendingState.End)
                {
                    lUploadStatus.Text = Trans.T("Upload finished");

                    // The bar is filled on End even if the last Process report stopped short of
                    // 100.
                    this.progressBar2.Value = this.progressBar2.Maximum;

                    // Upload is re-enabled straight away; the next UpdateUiEnable call recomputes
                    // it from the connection and printing state.
                    buttonUpload.Enabled = true;
                }
                else if(state.state == FileSendingState.Cancel)
                {
                    ResetUploadControl();
                }
                else
                {
                    buttonUpload.Enabled = true;
                    lUploadStatus.Text = Trans.T("Upload error");
                    // An error keeps the status label visible with the error text but zeroes the
                    // bar. Cancel instead clears and hides the label.
                    ResetUploadControl(true);
                }
            }, false);
        }

        /// <summary>
        /// Called from both status handlers on the UI thread and recomputes every control from
        /// scratch. For example, connected, idle and with 100 editor lines gives Upload, jogs and
        /// Home enabled and Cancel Printing disabled.
        /// </summary>
        private void UpdateUiEnable()
        {
            bool connected = lanClient.GetConnectionStatus() == WNetStatus.Connected;
            bool uploadEnable = connected && !monitorInfo.IsPrinting() && !monitorInfo.IsPaused();

            // If the editor or its lines are null, the lifted comparison is false and upload stays
            // disabled; a single line also counts as nothing to upload.
            buttonUpload.Enabled = uploadEnable && Main.main.editor?.lines?.Count > 1;

            buttonCancel.Enabled = connected && monitorInfo.IsPrinting();

            // Print progress and file name are shown only for the HTTP client.
            printProgressBar.Visible = printProgressTitle.Visible = lPrintingFileName.Visible = (lanClient is LanHttpClient) && connected && monitorInfo.IsPrinting();

            // Jogging and homing are blocked while printing but allowed while paused.
            jogXMinus.Enabled = jogXPlus.Enabled = jogYMinus.Enabled = jogYPlus.Enabled = jogZMinus.Enabled = jogZPlus.Enabled = homeAll.Enabled = connected && !monitorInfo.IsPrinting();
        }

        /// <summary>
        /// With the default false the label is blanked and hidden; with true the caller's text
        /// stays visible. The bar is zeroed either way.
        /// </summary>
        private void ResetUploadControl(bool statusVisible = false)
        {
            if (!statusVisible)
            {
                lUploadStatus.Text = "";
            }
            
            lUploadStatus.Visible = statusVisible;
            progressBar2.Value = 0;
        }

        /// <summary>
        /// An empty value blanks the label instead of leaving the previous step on show.
        /// </summary>
        private void XY_arrowValueChanged(ArrowButton sender, string value)
        {
            // X and Y buttons share this label, so it shows the step of whichever changed last.
            if(value.Length == 0)
            {
                labelMoveDist.Text = "";
                return;
            }
            labelMoveDist.Text = value;
        }

        /// <summary>
        /// Shared by both Z buttons, so labelZDiff shows the step of whichever changed last.
        /// </summary>
        private void Z_arrowValueChanged(ArrowButton sender, string value)
        {
            if (value.Length == 0)
            {
                labelZDiff.Text = "";
                return;
            }
            labelZDiff.Text = value;
        }

        /// <summary>
        /// The click's meaning comes from buttonShowConnect. The button text only flips when the
        /// client raises a connection event, so repeated clicks before that event repeat the same
        /// action.
        /// </summary>
        private void buttonConnect_Click(object sender, EventArgs e)
        {
            // An empty address does nothing and is not stored. A non-empty one is saved before
            // connecting, so it is remembered even if the attempt fails.
            string url = this.t_ip_address.Text.Trim();
            if (string.IsNullOrEmpty(url))
            {
                return;
            }
            SaveIp();
            if (buttonShowConnect)
            {
                // The trimmed text is passed as given; its format is left to the client's Connect.
                lanClient.Connect(url);
                if (hasCamera)
                {
                    // The camera is opened with the same address as the printer.
                    this.wifiVideo.ConnectCamera(url);
                }
            }
            else
            {
                lanClient.Disconnect();
                if (hasCamera)
                {
                    this.wifiVideo.CloseCurrentVideoSource();
                }
            }
        }

        /// <summary>
        /// Both calls are null-conditional, so this can run before a client or video exists; the
        /// form's address and layout are left unchanged.
        /// </summary>
        public void LanDisconnect()
        {
            lanClient?.Disconnect();
            wifiVideo?.CloseCurrentVideoSource();
        }

        private void jogXMinus_Click(object sender, EventArgs e)
        {
            // FlipVector scales the direction per axis. For example, with x = -1 a 10 step on -X
            // sends +10.
            float length = ((ArrowButton)sender).CurrentValueF;

            lanClient.Jog(PrinterConnection.Axis.X, -length * FlipVector.x);
        }

        /// <summary>
        /// The distance is the button's current step. For example, a step of 50 with FlipVector.x
        /// of 1 sends +50 on X.
        /// </summary>
        private void jogXPlus_Click(object sender, EventArgs e)
        {
            float length = ((ArrowButton)sender).CurrentValueF;

            lanClient.Jog(PrinterConnection.Axis.X, length * FlipVector.x);
        }

        /// <summary>
        /// Y works like X. The X and Y buttons offer steps 1, 10, 50 and 100, set in the form
        /// layout.
        /// </summary>
        private void jogYMinus_Click(object sender, EventArgs e)
        {
            float length = ((ArrowButton)sender).CurrentValueF;

            lanClient.Jog(PrinterConnection.Axis.Y, -length * FlipVector.y);
        }

        private void jogYPlus_Click(object sender, EventArgs e)
        {
            float length = ((ArrowButton)sender).CurrentValueF;

            lanClient.Jog(PrinterConnection.Axis.Y, length * FlipVector.y);
        }

        /// <summary>
        /// The Z buttons offer only steps 1, 10 and 50, and their sign is scaled by FlipVector.z.
        /// </summary>
        private void jogZMinus_Click(object sender, EventArgs e)
        {
            float length = ((ArrowButton)sender).CurrentValueF;

            lanClient.Jog(PrinterConnection.Axis.Z, -length * FlipVector.z);
        }

        private void jogZPlus_Click(object sender, EventArgs e)
        {
            float length = ((ArrowButton)sender).CurrentValueF;

            lanClient.Jog(PrinterConnection.Axis.Z, length * FlipVector.z);
        }

        /// <summary>
        /// Enabled by UpdateUiEnable only while connected and not printing.
        /// </summary>
        private void homeAll_Click(object sender, EventArgs e)
        {
            lanClient.Home();
        }

        /// <summary>
        /// Enabled by UpdateUiEnable only while connected and printing.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            lanClient.CancelPrint();
        }

        private void buttonUpload_Click(object sender, EventArgs e)
        {
            // The composition G-code is written out first so the upload sends what is currently in
            // the editor.
            Main.main.editor.SaveConpositionGcode();

            // Progress and the result come back through the client's FileSendingChanged event,
            // handled by OnFileSendingChanged.
            lanClient.UploadFile();
        }

        private void OnErrorShow(object sender, string mes)
        {
            // The error may be raised off the UI thread, so the box is shown through InvokeUI.
            Main.InvokeUI(() =>
            {
                MessageBox.Show(mes);
            }, false);
        }

        public void StartFindPrinter()
        {
            if (wUdpBroadcastServer != null)
            {
                wUdpBroadcastServer.Disconnect();
                wUdpBroadcastServer.Connect("0.0.0.0");
            }
        }

        /// <summary>
        /// Stops discovery; the printer list keeps the rows it last showed.
        /// </summary>
        public void StopFindPrinter()
        {
            wUdpBroadcastServer?.Disconnect();
        }

        /// <summary>
        /// A null dictionary is ignored and the current rows stay on show.
        /// </summary>
        public void UpdatePrinterListView(object sender, Dictionary<string, UdpBrocastMessage> ReceivePrinters)
        {
            if (ReceivePrinters == null)
            {
                return;
            }
            Main.InvokeUI(() =>
            {
                // The list is rebuilt from the full dictionary on each change, so printers that
                // drop out of it disappear.
                printerListView.Items.Clear();
                foreach (UdpBrocastMessage printer in ReceivePrinters.Values)
                {
                    ListViewItem item = UdpBrocastMessageToListViewItem(printer);
                    if (item != null)
                    {
                        printerListView.Items.Add(item);
                    }
                }
            }, false);
        }

        /// <summary>
        /// Returns null for a null message, which the caller skips. The subitems follow the column
        /// order: IP, then name, then WTID under the serial number column.
        /// </summary>
        ListViewItem UdpBrocastMessageToListViewItem(UdpBrocastMessage udpBrocastMessage)
        {
            if (udpBrocastMessage == null)
            {
                return null;
            }
            ListViewItem listViewItem = new ListViewItem(udpBrocastMessage.IP);

            listViewItem.Tag = udpBrocastMessage;
            listViewItem.ImageIndex = 0;
            listViewItem.SubItems.Add(udpBrocastMessage.Name);
            listViewItem.SubItems.Add(udpBrocastMessage.WTID);

            return listViewItem;
        }

        /// <summary>
        /// The event fires on both selection and deselection; the count check means a deselect
        /// leaves the address box as it is.
        /// </summary>
        private void printerListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (printerListView.SelectedItems.Count > 0)
            {
                // Tag holds the broadcast message set in UdpBrocastMessageToListViewItem.
                // Selecting a row only fills the address box and does not connect.
                UdpBrocastMessage udpBrocastMessage = (UdpBrocastMessage)printerListView.SelectedItems[0].Tag;

                t_ip_address.Text = udpBrocastMessage.IP;
            }
        }

        /// <summary>
        /// Ties discovery to visibility, so hiding the form on close stops the broadcast server and
        /// showing it starts it again.
        /// </summary>
        private void WifiForm_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                StartFindPrinter();
            }
            else
            {
                StopFindPrinter();
            }
        }

        /// <summary>
        /// Closing only hides the form so it keeps its client, camera and layout; hiding fires
        /// VisibleChanged, which stops printer discovery.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            e.Cancel = true;
            Hide();
        }

        private void buttonWifiConfig_Click(object sender, EventArgs e)
        {
            // A new profile form is created on every click.
            wifiProfileForm = new WifiProfileForm();
            wifiProfileForm.Show();
        }

        /// <summary>
        /// Disposes the components container, which holds toolTip1, then lets the base Form dispose
        /// its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout that OnPrinterChanged repositions. The jog, Home, Cancel
        /// Printing and Upload buttons all start disabled until UpdateUiEnable enables them. The X
        /// and Y arrow buttons report steps to XY_arrowValueChanged, while the Z buttons report to
        /// Z_arrowValueChanged. Most texts set here are replaced by TranslateUi.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WifiForm));
            this.groupBoxControl = new System.Windows.Forms.GroupBox();
            this.labelZDiff = new System.Windows.Forms.Label();
            this.labelMoveDist = new System.Windows.Forms.Label();
            this.jogZPlus = new Belraren.view.utils.ArrowButton();
            this.jogZMinus = new Belraren.view.utils.ArrowButton();
            this.jogYMinus = new Belraren.view.utils.ArrowButton();
            this.jogYPlus = new Belraren.view.utils.ArrowButton();
            this.homeAll = new System.Windows.Forms.Button();
            this.jogXMinus = new Belraren.view.utils.ArrowButton();
            this.jogXPlus = new Belraren.view.utils.ArrowButton();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.labelHelp = new System.Windows.Forms.Label();
            this.lUploadStatus = new System.Windows.Forms.Label();
            this.lableListTitle = new System.Windows.Forms.Label();
            this.buttonUpload = new System.Windows.Forms.Button();
            this.printerListView = new System.Windows.Forms.ListView();
            this.ipColumn = new System.Windows.Forms.ColumnHeader();
            this.nameColumn = new System.Windows.Forms.ColumnHeader();
            this.serialColumn = new System.Windows.Forms.ColumnHeader();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.labelIPAddress = new System.Windows.Forms.Label();
            this.t_ip_address = new System.Windows.Forms.TextBox();
            this.buttonWifiConfig = new System.Windows.Forms.Button();
            this.groupBoxStatus = new System.Windows.Forms.GroupBox();
            this.lPrintingFileName = new System.Windows.Forms.Label();
            this.bedT = new System.Windows.Forms.Label();
            this.toolBedTitle = new System.Windows.Forms.Label();
            this.tool1T = new System.Windows.Forms.Label();
            this.tool1Title = new System.Windows.Forms.Label();
            this.lPrinterStatus = new System.Windows.Forms.Label();
            this.lPrinterStatusTitle = new System.Windows.Forms.Label();
            this.tool0T = new System.Windows.Forms.Label();
            this.printProgressBar = new System.Windows.Forms.ProgressBar();
            this.printProgressTitle = new System.Windows.Forms.Label();
            this.tool0Title = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxControl.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxControl
            // 
            this.groupBoxControl.Controls.Add(this.labelZDiff);
            this.groupBoxControl.Controls.Add(this.labelMoveDist);
            this.groupBoxControl.Controls.Add(this.jogZPlus);
            this.groupBoxControl.Controls.Add(this.jogZMinus);
            this.groupBoxControl.Controls.Add(this.jogYMinus);
            this.groupBoxControl.Controls.Add(this.jogYPlus);
            this.groupBoxControl.Controls.Add(this.homeAll);
            this.groupBoxControl.Controls.Add(this.jogXMinus);
            this.groupBoxControl.Controls.Add(this.jogXPlus);
            this.groupBoxControl.Controls.Add(this.buttonCancel);
            this.groupBoxControl.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBoxControl.Location = new System.Drawing.Point(415, 115);
            this.groupBoxControl.Name = "groupBoxControl";
            this.groupBoxControl.Size = new System.Drawing.Size(520, 165);
            this.groupBoxControl.TabIndex = 32;
            this.groupBoxControl.TabStop = false;
            // 
            // labelZDiff
            // 
            this.labelZDiff.AutoSize = true;
            this.labelZDiff.Location = new System.Drawing.Point(189, 81);
            this.labelZDiff.Name = "labelZDiff";
            this.labelZDiff.Size = new System.Drawing.Size(13, 17);
            this.labelZDiff.TabIndex = 84;
            this.labelZDiff.Text = "-";
            // 
            // labelMoveDist
            // 
            this.labelMoveDist.AutoSize = true;
            this.labelMoveDist.Location = new System.Drawing.Point(79, 81);
            this.labelMoveDist.Name = "labelMoveDist";
            this.labelMoveDist.Size = new System.Drawing.Size(13, 17);
            this.labelMoveDist.TabIndex = 83;
            this.labelMoveDist.Text = "-";
            // 
            // jogZPlus
            // 
            this.jogZPlus.ArrowBaseHeight = 0.6F;
            this.jogZPlus.ArrowHeadWidth = 25;
            this.jogZPlus.Clicked = false;
            this.jogZPlus.Enabled = false;
            this.jogZPlus.GradientEndColor = System.Drawing.SystemColors.Control;
            this.jogZPlus.GradientStartColor = System.Drawing.Color.WhiteSmoke;
            this.jogZPlus.HighGradientEndColor = System.Drawing.Color.Green;
            this.jogZPlus.HighGradientStartColor = System.Drawing.Color.LightGray;
            this.jogZPlus.Location = new System.Drawing.Point(179, 16);
            this.jogZPlus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.jogZPlus.Name = "jogZPlus";
            this.jogZPlus.PossibleValues = "1;10;50";
            this.jogZPlus.Rotation = 270;
            this.jogZPlus.Size = new System.Drawing.Size(30, 60);
            this.jogZPlus.TabIndex = 53;
            this.jogZPlus.TabStop = false;
            this.jogZPlus.Text = "arrowButton1";
            this.jogZPlus.Title = "+Z";
            this.jogZPlus.TitleFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.jogZPlus.UseVisualStyleBackColor = true;
            this.jogZPlus.arrowValueChanged += this.Z_arrowValueChanged;
            this.jogZPlus.Click += new System.EventHandler(this.jogZPlus_Click);
            // 
            // jogZMinus
            // 
            this.jogZMinus.ArrowBaseHeight = 0.6F;
            this.jogZMinus.ArrowHeadWidth = 25;
            this.jogZMinus.Clicked = false;
            this.jogZMinus.Enabled = false;
            this.jogZMinus.GradientEndColor = System.Drawing.SystemColors.Control;
            this.jogZMinus.GradientStartColor = System.Drawing.Color.WhiteSmoke;
            this.jogZMinus.HighGradientEndColor = System.Drawing.Color.Green;
            this.jogZMinus.HighGradientStartColor = System.Drawing.Color.LightGray;
            this.jogZMinus.Location = new System.Drawing.Point(179, 97);
            this.jogZMinus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.jogZMinus.Name = "jogZMinus";
            this.jogZMinus.PossibleValues = "1;10;50";
            this.jogZMinus.Rotation = 90;
            this.jogZMinus.Size = new System.Drawing.Size(30, 62);
            this.jogZMinus.TabIndex = 54;
            this.jogZMinus.TabStop = false;
            this.jogZMinus.Text = "arrowButton1";
            this.jogZMinus.Title = "-Z";
            this.jogZMinus.TitleFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.jogZMinus.UseVisualStyleBackColor = true;
            this.jogZMinus.arrowValueChanged += this.Z_arrowValueChanged;
            this.jogZMinus.Click += new System.EventHandler(this.jogZMinus_Click);
            // 
            // jogYMinus
            // 
            this.jogYMinus.ArrowBaseHeight = 0.6F;
            this.jogYMinus.ArrowHeadWidth = 25;
            this.jogYMinus.Clicked = false;
            this.jogYMinus.Enabled = false;
            this.jogYMinus.GradientEndColor = System.Drawing.SystemColors.Control;
            this.jogYMinus.GradientStartColor = System.Drawing.Color.WhiteSmoke;
            this.jogYMinus.HighGradientEndColor = System.Drawing.Color.RoyalBlue;
            this.jogYMinus.HighGradientStartColor = System.Drawing.Color.LightGray;
            this.jogYMinus.Location = new System.Drawing.Point(71, 104);
            this.jogYMinus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.jogYMinus.Name = "jogYMinus";
            this.jogYMinus.PossibleValues = "1;10;50;100";
            this.jogYMinus.Rotation = 90;
            this.jogYMinus.Size = new System.Drawing.Size(34, 54);
            this.jogYMinus.TabIndex = 81;
            this.jogYMinus.TabStop = false;
            this.jogYMinus.Text = "arrowButton1";
            this.jogYMinus.Title = "-Y";
            this.jogYMinus.TitleFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.jogYMinus.UseVisualStyleBackColor = true;
            this.jogYMinus.arrowValueChanged += this.XY_arrowValueChanged;
            this.jogYMinus.Click += new System.EventHandler(this.jogYMinus_Click);
            // 
            // jogYPlus
            // 
            this.jogYPlus.ArrowBaseHeight = 0.6F;
            this.jogYPlus.ArrowHeadWidth = 25;
            this.jogYPlus.Clicked = false;
            this.jogYPlus.Enabled = false;
            this.jogYPlus.GradientEndColor = System.Drawing.SystemColors.Control;
            this.jogYPlus.GradientStartColor = System.Drawing.Color.WhiteSmoke;
            this.jogYPlus.HighGradientEndColor = System.Drawing.Color.RoyalBlue;
            this.jogYPlus.HighGradientStartColor = System.Drawing.Color.LightGray;
            this.jogYPlus.Location = new System.Drawing.Point(71, 13);
            this.jogYPlus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.jogYPlus.Name = "jogYPlus";
            this.jogYPlus.PossibleValues = "1;10;50;100";
            this.jogYPlus.Rotation = 270;
            this.jogYPlus.Size = new System.Drawing.Size(34, 54);
            this.jogYPlus.TabIndex = 80;
            this.jogYPlus.TabStop = false;
            this.jogYPlus.Text = "arrowButton1";
            this.jogYPlus.Title = "+Y";
            this.jogYPlus.TitleFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.jogYPlus.UseVisualStyleBackColor = true;
            this.jogYPlus.arrowValueChanged += this.XY_arrowValueChanged;
            this.jogYPlus.Click += new System.EventHandler(this.jogYPlus_Click);
            // 
            // homeAll
            // 
            this.homeAll.Enabled = false;
            this.homeAll.FlatAppearance.BorderSize = 0;
            this.homeAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.homeAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.homeAll.Image = ((System.Drawing.Image)(resources.GetObject("homeAll.Image")));
            this.homeAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.homeAll.Location = new System.Drawing.Point(258, 95);
            this.homeAll.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.homeAll.Name = "homeAll";
            this.homeAll.Size = new System.Drawing.Size(71, 33);
            this.homeAll.TabIndex = 82;
            this.homeAll.Text = "All";
            this.homeAll.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.homeAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.homeAll.UseVisualStyleBackColor = true;
            this.homeAll.Click += new System.EventHandler(this.homeAll_Click);
            // 
            // jogXMinus
            // 
            this.jogXMinus.ArrowBaseHeight = 0.6F;
            this.jogXMinus.ArrowHeadWidth = 25;
            this.jogXMinus.Clicked = false;
            this.jogXMinus.Enabled = false;
            this.jogXMinus.GradientEndColor = System.Drawing.SystemColors.Control;
            this.jogXMinus.GradientStartColor = System.Drawing.Color.WhiteSmoke;
            this.jogXMinus.HighGradientEndColor = System.Drawing.Color.RoyalBlue;
            this.jogXMinus.HighGradientStartColor = System.Drawing.Color.LightGray;
            this.jogXMinus.Location = new System.Drawing.Point(7, 73);
            this.jogXMinus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.jogXMinus.Name = "jogXMinus";
            this.jogXMinus.PossibleValues = "1;10;50;100";
            this.jogXMinus.Rotation = 180;
            this.jogXMinus.Size = new System.Drawing.Size(64, 29);
            this.jogXMinus.TabIndex = 79;
            this.jogXMinus.TabStop = false;
            this.jogXMinus.Text = "arrowButton1";
            this.jogXMinus.Title = "-X";
            this.jogXMinus.TitleFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.jogXMinus.UseVisualStyleBackColor = true;
            this.jogXMinus.arrowValueChanged += this.XY_arrowValueChanged;
            this.jogXMinus.Click += new System.EventHandler(this.jogXMinus_Click);
            // 
            // jogXPlus
            // 
            this.jogXPlus.ArrowBaseHeight = 0.6F;
            this.jogXPlus.ArrowHeadWidth = 25;
            this.jogXPlus.Clicked = false;
            this.jogXPlus.Enabled = false;
            this.jogXPlus.GradientEndColor = System.Drawing.SystemColors.Control;
            this.jogXPlus.GradientStartColor = System.Drawing.Color.WhiteSmoke;
            this.jogXPlus.HighGradientEndColor = System.Drawing.Color.RoyalBlue;
            this.jogXPlus.HighGradientStartColor = System.Drawing.Color.LightGray;
            this.jogXPlus.Location = new System.Drawing.Point(107, 73);
            this.jogXPlus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.jogXPlus.Name = "jogXPlus";
            this.jogXPlus.PossibleValues = "1;10;50;100";
            this.jogXPlus.Rotation = 0;
            this.jogXPlus.Size = new System.Drawing.Size(64, 29);
            this.jogXPlus.TabIndex = 78;
            this.jogXPlus.TabStop = false;
            this.jogXPlus.Text = "arrowButton1";
            this.jogXPlus.Title = "+X";
            this.jogXPlus.TitleFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.jogXPlus.UseVisualStyleBackColor = true;
            this.jogXPlus.arrowValueChanged += this.XY_arrowValueChanged;
            this.jogXPlus.Click += new System.EventHandler(this.jogXPlus_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Enabled = false;
            this.buttonCancel.Location = new System.Drawing.Point(244, 21);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(128, 33);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "Cancel Printing";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonConnect);
            this.groupBox1.Controls.Add(this.labelHelp);
            this.groupBox1.Controls.Add(this.lUploadStatus);
            this.groupBox1.Controls.Add(this.lableListTitle);
            this.groupBox1.Controls.Add(this.buttonUpload);
            this.groupBox1.Controls.Add(this.printerListView);
            this.groupBox1.Controls.Add(this.progressBar2);
            this.groupBox1.Controls.Add(this.labelIPAddress);
            this.groupBox1.Controls.Add(this.t_ip_address);
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(6, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(402, 280);
            this.groupBox1.TabIndex = 31;
            this.groupBox1.TabStop = false;
            // 
            // buttonConnect
            // 
            this.buttonConnect.Location = new System.Drawing.Point(244, 26);
            this.buttonConnect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(132, 28);
            this.buttonConnect.TabIndex = 18;
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // labelHelp
            // 
            this.labelHelp.AutoSize = true;
            this.labelHelp.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelHelp.Location = new System.Drawing.Point(96, 261);
            this.labelHelp.Name = "labelHelp";
            this.labelHelp.Size = new System.Drawing.Size(12, 16);
            this.labelHelp.TabIndex = 22;
            this.labelHelp.Text = "-";
            // 
            // lUploadStatus
            // 
            this.lUploadStatus.AutoSize = true;
            this.lUploadStatus.Location = new System.Drawing.Point(12, 194);
            this.lUploadStatus.Name = "lUploadStatus";
            this.lUploadStatus.Size = new System.Drawing.Size(78, 17);
            this.lUploadStatus.TabIndex = 21;
            this.lUploadStatus.Text = "Uploading...";
            this.lUploadStatus.Visible = false;
            // 
            // lableListTitle
            // 
            this.lableListTitle.AutoSize = true;
            this.lableListTitle.Location = new System.Drawing.Point(12, 54);
            this.lableListTitle.Name = "lableListTitle";
            this.lableListTitle.Size = new System.Drawing.Size(80, 17);
            this.lableListTitle.TabIndex = 24;
            this.lableListTitle.Text = "WiFi Printers";
            // 
            // buttonUpload
            // 
            this.buttonUpload.Enabled = false;
            this.buttonUpload.Location = new System.Drawing.Point(94, 233);
            this.buttonUpload.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonUpload.Name = "buttonUpload";
            this.buttonUpload.Size = new System.Drawing.Size(177, 28);
            this.buttonUpload.TabIndex = 17;
            this.buttonUpload.Text = "Upload File";
            this.buttonUpload.UseVisualStyleBackColor = true;
            this.buttonUpload.Click += new System.EventHandler(this.buttonUpload_Click);
            // 
            // printerListView
            // 
            this.printerListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ipColumn,
            this.nameColumn,
            this.serialColumn});
            this.printerListView.FullRowSelect = true;
            this.printerListView.GridLines = true;
            this.printerListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.printerListView.HideSelection = false;
            this.printerListView.Location = new System.Drawing.Point(14, 71);
            this.printerListView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.printerListView.Name = "printerListView";
            this.printerListView.Size = new System.Drawing.Size(375, 115);
            this.printerListView.TabIndex = 23;
            this.printerListView.UseCompatibleStateImageBehavior = false;
            this.printerListView.View = System.Windows.Forms.View.Details;
            this.printerListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.printerListView_ItemSelectionChanged);
            // 
            // ipColumn
            // 
            this.ipColumn.Text = "IP";
            this.ipColumn.Width = 116;
            // 
            // nameColumn
            // 
            this.nameColumn.Text = "Name";
            this.nameColumn.Width = 105;
            // 
            // serialColumn
            // 
            this.serialColumn.Text = "Serial Number";
            this.serialColumn.Width = 158;
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(15, 212);
            this.progressBar2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(374, 13);
            this.progressBar2.TabIndex = 20;
            // 
            // labelIPAddress
            // 
            this.labelIPAddress.AutoSize = true;
            this.labelIPAddress.Location = new System.Drawing.Point(12, 11);
            this.labelIPAddress.Name = "labelIPAddress";
            this.labelIPAddress.Size = new System.Drawing.Size(71, 17);
            this.labelIPAddress.TabIndex = 15;
            this.labelIPAddress.Text = "IP Address";
            // 
            // t_ip_address
            // 
            this.t_ip_address.Location = new System.Drawing.Point(14, 28);
            this.t_ip_address.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.t_ip_address.Name = "t_ip_address";
            this.t_ip_address.Size = new System.Drawing.Size(224, 23);
            this.t_ip_address.TabIndex = 16;
            // 
            // buttonWifiConfig
            // 
            this.buttonWifiConfig.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonWifiConfig.Location = new System.Drawing.Point(795, 3);
            this.buttonWifiConfig.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonWifiConfig.Name = "buttonWifiConfig";
            this.buttonWifiConfig.Size = new System.Drawing.Size(140, 28);
            this.buttonWifiConfig.TabIndex = 30;
            this.buttonWifiConfig.Text = "Wifi Profile";
            this.buttonWifiConfig.UseVisualStyleBackColor = true;
            this.buttonWifiConfig.Click += new System.EventHandler(this.buttonWifiConfig_Click);
            // 
            // groupBoxStatus
            // 
            this.groupBoxStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxStatus.Controls.Add(this.lPrintingFileName);
            this.groupBoxStatus.Controls.Add(this.bedT);
            this.groupBoxStatus.Controls.Add(this.toolBedTitle);
            this.groupBoxStatus.Controls.Add(this.tool1T);
            this.groupBoxStatus.Controls.Add(this.tool1Title);
            this.groupBoxStatus.Controls.Add(this.lPrinterStatus);
            this.groupBoxStatus.Controls.Add(this.lPrinterStatusTitle);
            this.groupBoxStatus.Controls.Add(this.tool0T);
            this.groupBoxStatus.Controls.Add(this.printProgressBar);
            this.groupBoxStatus.Controls.Add(this.printProgressTitle);
            this.groupBoxStatus.Controls.Add(this.tool0Title);
            this.groupBoxStatus.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBoxStatus.Location = new System.Drawing.Point(415, 25);
            this.groupBoxStatus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxStatus.Name = "groupBoxStatus";
            this.groupBoxStatus.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxStatus.Size = new System.Drawing.Size(520, 90);
            this.groupBoxStatus.TabIndex = 29;
            this.groupBoxStatus.TabStop = false;
            // 
            // lPrintingFileName
            // 
            this.lPrintingFileName.AutoSize = true;
            this.lPrintingFileName.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lPrintingFileName.Location = new System.Drawing.Point(180, 30);
            this.lPrintingFileName.Name = "lPrintingFileName";
            this.lPrintingFileName.Size = new System.Drawing.Size(21, 17);
            this.lPrintingFileName.TabIndex = 87;
            this.lPrintingFileName.Text = "  -";
            // 
            // bedT
            // 
            this.bedT.AutoSize = true;
            this.bedT.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.bedT.Location = new System.Drawing.Point(367, 69);
            this.bedT.Name = "bedT";
            this.bedT.Size = new System.Drawing.Size(21, 17);
            this.bedT.TabIndex = 86;
            this.bedT.Text = "  -";
            // 
            // toolBedTitle
            // 
            this.toolBedTitle.AutoSize = true;
            this.toolBedTitle.ForeColor = System.Drawing.Color.Gray;
            this.toolBedTitle.Location = new System.Drawing.Point(367, 50);
            this.toolBedTitle.Name = "toolBedTitle";
            this.toolBedTitle.Size = new System.Drawing.Size(34, 17);
            this.toolBedTitle.TabIndex = 85;
            this.toolBedTitle.Text = "Bed:";
            // 
            // tool1T
            // 
            this.tool1T.AutoSize = true;
            this.tool1T.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.tool1T.Location = new System.Drawing.Point(180, 69);
            this.tool1T.Name = "tool1T";
            this.tool1T.Size = new System.Drawing.Size(21, 17);
            this.tool1T.TabIndex = 84;
            this.tool1T.Text = "  -";
            // 
            // tool1Title
            // 
            this.tool1Title.AutoSize = true;
            this.tool1Title.ForeColor = System.Drawing.Color.Gray;
            this.tool1Title.Location = new System.Drawing.Point(180, 50);
            this.tool1Title.Name = "tool1Title";
            this.tool1Title.Size = new System.Drawing.Size(41, 17);
            this.tool1Title.TabIndex = 83;
            this.tool1Title.Text = "Right:";
            // 
            // lPrinterStatus
            // 
            this.lPrinterStatus.AutoSize = true;
            this.lPrinterStatus.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lPrinterStatus.Location = new System.Drawing.Point(9, 30);
            this.lPrinterStatus.Name = "lPrinterStatus";
            this.lPrinterStatus.Size = new System.Drawing.Size(21, 17);
            this.lPrinterStatus.TabIndex = 56;
            this.lPrinterStatus.Text = "  -";
            // 
            // lPrinterStatusTitle
            // 
            this.lPrinterStatusTitle.AutoSize = true;
            this.lPrinterStatusTitle.ForeColor = System.Drawing.Color.Gray;
            this.lPrinterStatusTitle.Location = new System.Drawing.Point(6, 17);
            this.lPrinterStatusTitle.Name = "lPrinterStatusTitle";
            this.lPrinterStatusTitle.Size = new System.Drawing.Size(88, 17);
            this.lPrinterStatusTitle.TabIndex = 55;
            this.lPrinterStatusTitle.Text = "Printer Status:";
            // 
            // tool0T
            // 
            this.tool0T.AutoSize = true;
            this.tool0T.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.tool0T.Location = new System.Drawing.Point(6, 69);
            this.tool0T.Name = "tool0T";
            this.tool0T.Size = new System.Drawing.Size(21, 17);
            this.tool0T.TabIndex = 12;
            this.tool0T.Text = "  -";
            // 
            // printProgressBar
            // 
            this.printProgressBar.Location = new System.Drawing.Point(246, 18);
            this.printProgressBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.printProgressBar.Name = "printProgressBar";
            this.printProgressBar.Size = new System.Drawing.Size(140, 12);
            this.printProgressBar.TabIndex = 3;
            this.printProgressBar.Visible = false;
            // 
            // printProgressTitle
            // 
            this.printProgressTitle.AutoSize = true;
            this.printProgressTitle.ForeColor = System.Drawing.Color.Gray;
            this.printProgressTitle.Location = new System.Drawing.Point(180, 14);
            this.printProgressTitle.Name = "printProgressTitle";
            this.printProgressTitle.Size = new System.Drawing.Size(63, 17);
            this.printProgressTitle.TabIndex = 2;
            this.printProgressTitle.Text = "Progress:";
            this.printProgressTitle.Visible = false;
            // 
            // tool0Title
            // 
            this.tool0Title.AutoSize = true;
            this.tool0Title.ForeColor = System.Drawing.Color.Gray;
            this.tool0Title.Location = new System.Drawing.Point(6, 50);
            this.tool0Title.Name = "tool0Title";
            this.tool0Title.Size = new System.Drawing.Size(32, 17);
            this.tool0Title.TabIndex = 1;
            this.tool0Title.Text = "Left:";
            // 
            // WifiForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 481);
            this.Controls.Add(this.groupBoxControl);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonWifiConfig);
            this.Controls.Add(this.groupBoxStatus);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WifiForm";
            this.Text = "Form1";
            this.VisibleChanged += new System.EventHandler(this.WifiForm_VisibleChanged);
            this.groupBoxControl.ResumeLayout(false);
            this.groupBoxControl.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxStatus.ResumeLayout(false);
            this.groupBoxStatus.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
