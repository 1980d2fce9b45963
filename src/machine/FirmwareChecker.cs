using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using Belraren.model;
using Belraren.view;
using Newtonsoft.Json.Linq;

namespace Belraren.machine
{
    /// <summary>
    /// Asks the firmware service whether a printer model has a newer firmware than the one it runs,
    /// and downloads it into the work folder. The service's address is the setting FirmwareServer
    /// under the program's key (default http://service.example:8091).
    /// GET {server}/firmware/latest?machine=NAME answers {"version": "2.1.0", "url": "…"}.
    /// </summary>
    public class FirmwareChecker
    {
        public const string ServerSetting = "FirmwareServer";
        public const string DefaultServer = "http://service.example:8091";

        private string latestUrl;
        private string latestName;

        /// <summary>Download progress: a text and a percentage (0 while there is none).</summary>
        public event EventHandler<(string str, double percentage)> DownloadCloudFileReported;

        /// <summary>Raised when a download ends, with a message; CurrentFirmwareLocation is empty when it failed.</summary>
        public event EventHandler<string> DownloadCloudFileCompleted;

        /// <summary>The downloaded firmware file.</summary>
        public string CurrentFirmwareLocation { get; private set; } = "";

        private static string Server => (Custom.BaseKey?.GetValue(ServerSetting) as string ?? DefaultServer).TrimEnd('/');

        /// <summary>True when the service knows a newer firmware than version for machineName.</summary>
        public bool CheckUpdate(Version version, string machineName)
        {
            try
            {
                using (var web = new WebClient())
                {
                    var answer = JObject.Parse(web.DownloadString(Server + "/firmware/latest?machine=" + Uri.EscapeDataString(machineName ?? "")));
                    var latest = new Version((string)answer["version"]);
                    if (latest <= version)
                    {
                        return false;
                    }
                    latestUrl = new Uri(new Uri(Server + "/"), (string)answer["url"]).ToString();
                    latestName = (machineName ?? "firmware").Replace(' ', '_') + "_" + latest + ".hex";
                    return true;
                }
            }
            catch (Exception e) when (e is WebException || e is ArgumentException || e is FormatException || e is Newtonsoft.Json.JsonException)
            {
                WLog.Error("Firmware check failed: " + e.Message);
                return false;
            }
        }

        /// <summary>Downloads the firmware CheckUpdate found into Workdir/firmware.</summary>
        public void DownloadFileAsync()
        {
            CurrentFirmwareLocation = "";
            if (latestUrl == null)
            {
                DownloadCloudFileCompleted?.Invoke(this, "No firmware to download");
                return;
            }
            var folder = Path.Combine(Main.globalSettings.Workdir, "firmware");
            Directory.CreateDirectory(folder);
            var file = Path.Combine(folder, latestName);
            var web = new WebClient();
            web.DownloadProgressChanged += (s, e) =>
                DownloadCloudFileReported?.Invoke(this, ("Downloading firmware ".Translate(), e.ProgressPercentage));
            web.DownloadFileCompleted += (s, e) => Completed(web, file, e);
            DownloadCloudFileReported?.Invoke(this, ("Downloading firmware ".Translate(), 0));
            web.DownloadFileAsync(new Uri(latestUrl), file);
        }

        private void Completed(WebClient web, string file, AsyncCompletedEventArgs e)
        {
            web.Dispose();
            if (e.Error != null || e.Cancelled)
            {
                WLog.Error("Firmware download failed: " + e.Error?.Message);
                DownloadCloudFileReported?.Invoke(this, ("Firmware download failed".Translate(), 0));
                DownloadCloudFileCompleted?.Invoke(this, e.Error?.Message ?? "cancelled");
                return;
            }
            CurrentFirmwareLocation = file;
            DownloadCloudFileCompleted?.Invoke(this, file);
        }
    }
}
