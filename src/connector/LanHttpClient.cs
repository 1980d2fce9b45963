/*
 * Adapts HttpConnection2 to the ILanClient interface. The constructor wires HttpConnection2's
 * events once, turning its server connection state into WNetStatus, its printer state into
 * LanPrinterMonitorInfo and passing its upload progress through unchanged. Commands and uploads
 * are handed straight to HttpConnection2, so their progress and outcome come back only through
 * those events.
 */
using System;
using System.IO;
using MatterHackers.MatterControl.PrinterCommunication;
using Belraren.Cloud;
using Belraren.view;

namespace Belraren.connector
{
    /// <summary>
    /// The client for OctoPrint and WifiCam printers: HttpConnection2's polling and commands, its
    /// events turned into the four events every WiFi client raises.
    /// </summary>
    public class LanHttpClient : ILanClient
    {
        public event EventHandler<LanPrinterMonitorInfo> monitorEvents;
        public event EventHandler<WNetStatus> connectionEvents;
        public event EventHandler<LanPrinterAttribute> printerAttribute;
        public event EventHandler<(FileSendingState state, double progress)> FileSendingChanged;

        readonly HttpConnection2 http = new HttpConnection2();
        WNetStatus status = WNetStatus.Disconnected;

        public LanHttpClient()
        {
            // Any server state other than Connected counts as Disconnected.
            http.OctoConnectionChanged += (s, e) =>
                SetStatus(e.State == OctoConnectionState.Connected ? WNetStatus.Connected : WNetStatus.Disconnected);
            http.PrinterConnectionChanged += (s, e) =>
            {
                // Only a connection error changes the status; other printer connection states
                // leave it as it is.
                if (e.State == PrinterConnectionState.ConnectionError)
                {
                    SetStatus(WNetStatus.Error);
                }
            };
            // The work status is taken from the printer connection at the moment the state
            // arrives, not from the state itself.
            http.PrinterStateChanged += (s, state) => monitorEvents?.Invoke(this, ToMonitorInfo(state, http.PrinterConnection));
            http.UploadProgressChanged += (s, e) => FileSendingChanged?.Invoke(this, e);
        }

        public static LanPrinterMonitorInfo ToMonitorInfo(PrinterState state, PrinterConnectionState connection)
        {
            LanPrinterStatus workStatus;
            // Connection states not listed here, such as a closed connection, give Unkown.
            switch (connection)
            {
                case PrinterConnectionState.Operational: workStatus = LanPrinterStatus.Idle; break;
                case PrinterConnectionState.Printing: workStatus = LanPrinterStatus.Printing; break;
                case PrinterConnectionState.Paused: workStatus = LanPrinterStatus.Pause; break;
                case PrinterConnectionState.PrinterError: workStatus = LanPrinterStatus.Error; break;
                case PrinterConnectionState.Cancelling: workStatus = LanPrinterStatus.Cancel; break;
                case PrinterConnectionState.SerialDiconnected: workStatus = LanPrinterStatus.SerialDisconnected; break;
                default: workStatus = LanPrinterStatus.Unkown; break;
            }
            // Parts missing from the state give 0 or "", and completion is truncated, so 42.7
            // percent shows as 42.
            return new LanPrinterMonitorInfo
            {
                WorkStatus = workStatus,
                T0Temp = state.temperature?.tool0?.actual ?? 0,
                T1Temp = state.temperature?.tool1?.actual ?? 0,
                BedTemp = state.temperature?.bed?.actual ?? 0,
                PrintProgress = (int)(state.progress?.completion ?? 0),
                PrintingFileName = state.jobState?.job?.file?.name ?? ""
            };
        }

        void SetStatus(WNetStatus value)
        {
            if (status != value)
            {
                status = value;
                connectionEvents?.Invoke(this, value);
            }
        }

        public WNetStatus GetConnectionStatus()
        {
            return status;
        }

        public void Connect(string ip)
        {
            // A null or empty address is ignored and the status does not change.
            if (string.IsNullOrEmpty(ip))
            {
                return;
            }
            SetStatus(WNetStatus.Connecting);
            http.Connect(ip);
        }

        public void Disconnect()
        {
            http.CloseConnection();
            // Set here as well, so the status is Disconnected even if HttpConnection2 raises no
            // change.
            SetStatus(WNetStatus.Disconnected);
        }

        public void CancelPrint()
        {
            http.CancelPrinting();
        }

        public void Home()
        {
            http.HomeAll();
        }

        public void Jog(PrinterConnection.Axis axis, float dis)
        {
            // One axis becomes a three-axis move with the other two at zero; an axis other than X,
            // Y or Z sends a move of zero.
            http.Jog(axis == PrinterConnection.Axis.X ? dis : 0, axis == PrinterConnection.Axis.Y ? dis : 0,
                axis == PrinterConnection.Axis.Z ? dis : 0);
        }

        /// <summary>
        /// Posts the composition G-code (written by the editor just before) under the name of the
        /// file last loaded; OctoPrint selects and prints it.
        /// </summary>
        public void UploadFile()
        {
            string content = File.ReadAllText(Path.Combine(Main.globalSettings.Workdir, "composition.gcode"));
            // A last file "bracket.stl" is sent as "bracket.gcode"; with no file loaded the name
            // is "composition.gcode".
            http.PostFile(content, Path.GetFileNameWithoutExtension(Main.main.lastFileLoadedName ?? "composition") + ".gcode");
        }
    }

    /// <summary>
    /// A WiFi client over a web socket. Nothing creates one; WifiForm only subscribes to its events.
    /// </summary>
    public class LanWebSocketClient
    {
        public event EventHandler<LanPrinterMonitorInfo> monitorEvents;
        public event EventHandler<WNetStatus> connectionEvents;
        public event EventHandler<LanPrinterAttribute> printerAttribute;
        public event EventHandler<(FileSendingState state, double progress)> FileSendingChanged;
    }
}
