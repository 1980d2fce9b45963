/*
 * Polls a networked printer host over HTTP and sends it commands and files. Connect stores the
 * host and starts a one-second UI timer; each tick starts background GET requests for printer
 * state, and for job progress while printing. Their JSON replies are parsed into the shared
 * PrinterState and mapped to connection-state properties and events. Jog, home and cancel commands
 * are posted as JSON through the same HttpClient, whose headers carry the API key read from the
 * registry. Uploads go through a WebClient or WebFileRequest and set IsUploadingFile, which pauses
 * polling until they end. Too many ticks in the Disconected state stop the timer and report
 * ConnectionError.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Belraren.connector;
using Belraren.model;

namespace Belraren.Cloud
{
    public class HttpConnection2
    {
        /// <summary>
        /// Message passed to IPErrored whenever a URL is needed but Ip is empty.
        /// </summary>
        readonly string ipEmptyError = "IP Error:IP Cann't be empty!";
        /// <summary>
        /// Returned by OctoApiKey when the registry key is missing or holds an empty OctoXApiKey
        /// value.
        /// </summary>
        public const string DefaultOctoApiKey = "YOUR_OCTOPRINT_API_KEY";
        /// <summary>
        /// A WinForms timer, so its ticks run on the UI thread that created this object; it drives
        /// the status poll.
        /// </summary>
        System.Windows.Forms.Timer GetTimer;

        /// <summary>
        /// Raised on every assignment to PrinterConnection, even when the value is unchanged, so
        /// subscribers get one event per parsed status reply.
        /// </summary>
        public event EventHandler<PrinterConnectionEventArgs> PrinterConnectionChanged = null;
        
        /// <summary>
        /// Carries the upload phase and a percentage: Start carries 0, Process the running percent,
        /// End 100, and Error and Cancel 0.
        /// </summary>
        public EventHandler<ValueTuple<FileSendingState, double>> UploadProgressChanged = null;
        /// <summary>
        /// Raised with a null sender by Connect and by every URL property when Ip is empty, so
        /// merely reading a URL can fire it.
        /// </summary>
        public EventHandler<string> IPErrored = null;
        /// <summary>
        /// Receives an empty string after a status reply parses, or the raw reply text when parsing
        /// throws.
        /// </summary>
        public EventHandler<string> PrinterErrored = null;

        /// <summary>
        /// Always passes the same PrinterState instance, which the status and job handlers update
        /// in place.
        /// </summary>
        public EventHandler<PrinterState> PrinterStateChanged=null;
        /// <summary>
        /// Raised only when OctoConnection actually changes value.
        /// </summary>
        public event EventHandler<OctoConnectionEventArgs> OctoConnectionChanged = null;

        public string Ip { get; set; }

        public string OctoApiKey
        {
            get
            {
                // With no registry key the null-conditional chain yields null, which falls through
                // to the default below.
                string value = belrarenKey?.GetValue("OctoXApiKey", "").ToString();
                if (string.IsNullOrEmpty(value)){
                    return DefaultOctoApiKey;
                }else { 
                    return value;
                }
            }
        }

        public string HttpPort
        {
            get
            {
                // A missing OctoHTTPPort value gives "80"; with no registry key at all the result
                // is null and then an empty string, and BaseUrl then leaves the port out.
                string port = belrarenKey?.GetValue("OctoHTTPPort", "80").ToString();
                if (string.IsNullOrEmpty(port))
                {
                    return "";
                }
                return port;
            }
        }

        public string BaseUrl
        {
            get
            {
                if (string.IsNullOrEmpty(Ip) )
                {
                    IPErrored?.Invoke(null, ipEmptyError);
                    return null;
                }
                
                if ( Ip.Contains(":"))
                {
                    return "http://" + Ip;
                }else
                {
                    return "http://" + Ip + (HttpPort == "" ? "" : ":" + HttpPort);
                }
            }
        }

        public string FileLocalUrl
        {
            get
            {
                if (string.IsNullOrEmpty(Ip))
                {
                    IPErrored?.Invoke(null, ipEmptyError);
                    return null;
                }
                
                return BaseUrl + "/api/files/local";
            }
        }

        public string JobUrl
        {
            get
            {
                if (string.IsNullOrEmpty(Ip))
                {
                    IPErrored?.Invoke(null, ipEmptyError);
                    return null;
                }
                
                return BaseUrl + "/api/job";
            }
        }
        public string VersionUrl
        {
            get
            {
                if (string.IsNullOrEmpty(Ip))
                {
                    IPErrored?.Invoke(null, ipEmptyError);
                    return null;
                }
                
                return BaseUrl + "/api/version";
            }
        }
        public string PrintHeadUrl
        {
            get
            {
                if (string.IsNullOrEmpty(Ip))
                {
                    IPErrored?.Invoke(null, ipEmptyError);
                    return null;
                }
                return BaseUrl + "/api/printer/printhead";
            }
        }
        public string PrinterStatusUrl
        {
            get
            {
                if (string.IsNullOrEmpty(Ip))
                {
                    IPErrored?.Invoke(null, ipEmptyError);
                    return null;
                }
                return BaseUrl + "/api/printer";
            }
        }

        /// <summary>
        /// Read on every OctoApiKey or HttpPort access; a changed API key reaches HttpClient
        /// requests only after SetHttpHeader runs again.
        /// </summary>
        readonly RegistryKey belrarenKey;
        readonly HttpClient httpClient;
        /// <summary>
        /// Holds the latest PostFile upload so that CloseConnection can cancel it; each PostFile
        /// call replaces it.
        /// </summary>
        WebClient webClient;
        /// <summary>
        /// While true, timer ticks skip both status requests.
        /// </summary>
        public bool IsUploadingFile { get;  set; }

        /// <summary>
        /// Created once in the constructor and filled in place: status replies set state and
        /// temperature, and job replies set progress and jobState.
        /// </summary>
        public PrinterState PrinterState { get; private set; }

        public PrinterConnectionState PrinterConnection
        {
            get
            {
                return connectionState;
            }
            private set
            {
                connectionState = value;
                PrinterConnectionChanged?.Invoke(this, new PrinterConnectionEventArgs(connectionState));
            }
        }

        public OctoConnectionState OctoConnection
        {
            get
            {
                return octoConnection;
            }
            private set
            {
                if (octoConnection != value)
                {
                    octoConnection = value;
                    OctoConnectionChanged?.Invoke(this, new OctoConnectionEventArgs(octoConnection));
                }
            }
        }

        public HttpConnection2()
        {
            // Must be assigned before SetHttpHeader runs, because that method reads the API key
            // through this key.
            belrarenKey = Custom.BaseKey;

            httpClient = new HttpClient();
            SetHttpHeader();

            // Created stopped; polling begins only when Connect starts it.
            GetTimer = new System.Windows.Forms.Timer() ;
            GetTimer.Interval = 1000;//每1s
            GetTimer.Tick += GetInfoFromPrinterTick;
            PrinterState = new PrinterState();

        }

        public void SetHttpHeader()
        {
            if (httpClient == null) return;
            // Clearing first keeps repeated calls from adding a second value to the X-Api-Key
            // header.
            httpClient.DefaultRequestHeaders.Clear();
            httpClient.DefaultRequestHeaders.Add("Accept", "application/json");
            httpClient.DefaultRequestHeaders.Add("Accept-Encoding", "gzip");
            httpClient.DefaultRequestHeaders.Add("X-Api-Key",OctoApiKey);

        }

        public void Connect(string ip)
        {
            if (string.IsNullOrEmpty(ip))
            {
                IPErrored?.Invoke(null, ipEmptyError);
                return;
            }

            // Refreshes the headers so that an API key changed in the registry is used for this
            // host.
            SetHttpHeader();
            // Stopping before restarting gives the new host a full one-second interval before its
            // first poll; connectCount and the current states keep their values.
            GetTimer.Stop();
            this.Ip = ip;
            GetTimer.Start();

        }

        public void CloseConnection()
        {
            // Only stops polling, sets OctoConnection and cancels a running PostFile upload;
            // PrinterConnection keeps its last value.
            if (GetTimer != null) GetTimer.Stop();
            OctoConnection = OctoConnectionState.Disconected;
            webClient?.CancelAsync();
        }

        /// <summary>
        /// Counts ticks that end with PrinterConnection at Disconected; it is reset only when it
        /// reaches the limit below.
        /// </summary>
        int connectCount = 0;
        PrinterConnectionState connectionState;
        OctoConnectionState octoConnection;
        /// <summary>
        ///     status sync
        ///     e.g. printing progress, printer connection state, temperature data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void GetInfoFromPrinterTick(object sender, EventArgs e)
        {
            // At one tick per second, the counter reaches 40 after about 40 Disconected ticks, and
            // the next tick takes the error branch.
            if (connectCount < 40)
            {
                if (!IsUploadingFile)
                {
                    GetStatus(PrinterStatusUrl);
                    // Job progress is fetched only while the last known state is Printing.
                    if (PrinterConnection == PrinterConnectionState.Printing ){
                        GetStatus(JobUrl);
                    }
                    
                }
            }
            else
            {
                // Polling stays off until Connect is called again.
                PrinterConnection = PrinterConnectionState.ConnectionError;
                GetTimer.Stop();
                connectCount = 0;
            }

            // Replies arrive asynchronously, so this tests the state left by earlier ticks, not by
            // the requests this tick just started.
            if (PrinterConnection == PrinterConnectionState.Disconected) connectCount++;

        }
        void ProcessGetStateResponse(string mes)
        {
            // A null reply marks the host unreachable; an empty string still counts as connected
            // but then ends in FormatError below.
            if (mes == null)
            {
                OctoConnection = OctoConnectionState.Disconected;
            }
            else
            {
                OctoConnection = OctoConnectionState.Connected;
            }

            PrinterState printerState = null;

            try
            {
                // An empty reply leaves printerState null, which leads to the FormatError branch
                // at the end.
                if (!string.IsNullOrEmpty(mes))
                {
                    printerState = JsonConvert.DeserializeObject<PrinterState>(mes);
                }

                PrinterErrored?.Invoke(null, "");
            }
            catch (Exception)
            {
                // After a parse failure the switch still runs on a freshly constructed object, and
                // the raw text goes out through PrinterErrored.
                printerState = new PrinterState();
                PrinterErrored?.Invoke(null, mes);
            }

            if (printerState != null)
            {
                // Maps the host's state text to a PrinterConnectionState. A missing state object
                // gives null and FormatError, and any unlisted text becomes SerialDiconnected.
                // "Starting" and "Printing from SD" count as Printing, which also turns on job
                // polling.
                switch (printerState.state?.text.ToString())
                {
                    case "Operational":
                        PrinterConnection = PrinterConnectionState.Operational;
                        break;
                    case "Printing":
                    case "Starting":
                    case "Printing from SD":
                        PrinterConnection = PrinterConnectionState.Printing;
                        break;
                    case "Offline":
                    case "Closed":
                        PrinterConnection = PrinterConnectionState.SerialDiconnected;
                        break;
                    case "Paused":
                        PrinterConnection = PrinterConnectionState.Paused;
                        break;
                    case "Error":
                        PrinterConnection = PrinterConnectionState.PrinterError;
                        break;
                    case "Cancelling":
                        PrinterConnection = PrinterConnectionState.Cancelling;
                        break;
                    case null:
                        PrinterConnection = PrinterConnectionState.FormatError;
                        break;

                    default:
                        PrinterConnection = PrinterConnectionState.SerialDiconnected;
                        break;
                }

                // Only state and temperature are copied, so progress and jobState from the last
                // job reply survive status updates.
                this.PrinterState.state = printerState.state;
                this.PrinterState.temperature = printerState.temperature;

                PrinterStateChanged?.Invoke(this, this.PrinterState);

            }
            else
            {
                PrinterConnection = PrinterConnectionState.FormatError;
            }

        }
               
        void ProcessGetJobResponse(string mes)
        {
            // Any parse failure is dropped, leaving the previous progress in PrinterState.
            try
            {
                if (!string.IsNullOrEmpty(mes))
                {
                    JobState jobState = JsonConvert.DeserializeObject<JobState>(mes);
                    
                    this.PrinterState.progress = jobState.progress;
                    this.PrinterState.jobState = jobState;
                    PrinterStateChanged?.Invoke(this, this.PrinterState);
                }
            }
            catch (Exception)
            {

            }
        }

        public void CancelPrinting() {
            // JobUrl raises IPErrored when Ip is empty, so this early return reports the problem
            // once.
            if (JobUrl == null) return;
            // The POST body is {"command":"cancel"}.
            JObject param = new JObject();
            param.Add("command", "cancel");
            string str = JsonConvert.SerializeObject(param);
            SendCommand(JobUrl, str);

        }

        public void GetVersion()
        {
            if (this.VersionUrl == null ) return;
            // ProcessVersionResponse is handed to the request together with the GET method and the
            // same API key.
            WebStringRequest webStringRequest = new WebStringRequest(ProcessVersionResponse, RequestMethod.Get)
            {
                Url = VersionUrl,
                XApiKey = OctoApiKey
            };
            webStringRequest.Request();
        }

        /// <summary>
        /// Posts {"command":"jog","x":...,"y":...,"z":...} to the print head; for example, Jog(10,
        /// 0, 0) serializes as x 10.0, y 0.0, z 0.0. With no Ip the URL is null, so IPErrored fires
        /// and the POST then lands in SendRequestAsync's catch.
        /// </summary>
        public void Jog(float x, float y, float z)
        {
            JObject param = new JObject();
            param.Add("command", "jog");
            param.Add("x", x);
            param.Add("y", y);
            param.Add("z", z);
            string str = JsonConvert.SerializeObject(param);
            SendCommand(PrintHeadUrl, str);
        }

        /// <summary>
        /// Posts {"command":"home","axes":["x","y","z"]} to home every axis in one request.
        /// </summary>
        public void HomeAll()
        {
            JObject param = new JObject();
            param.Add("command", "home");
            JArray axes = new JArray();
            axes.Add("x");
            axes.Add("y");
            axes.Add("z");
            param.Add("axes", axes);
            string str = JsonConvert.SerializeObject(param);
            SendCommand(PrintHeadUrl, str);
        }

        public void ProcessVersionResponse(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        void SendCommand(string url, string content)
        {
            // Runs on the thread pool so that a command never blocks the UI thread; for POSTs the
            // reply body is read but not used.
            System.Threading.Tasks.Task.Run( () => 
            { 
                SendRequestAsync(url, content, RequestMethod.Post); 
            });
        }

        void GetStatus(string url)
        {
            // The reply is handled off the UI thread, so the state events it triggers are raised
            // on a thread-pool thread, and WinForms handlers must marshal back to the UI thread.
            Task.Run(()=> {
                SendRequestAsync(url, "",RequestMethod.Get);
            });
        }

        async void SendRequestAsync(string Url, string Content, RequestMethod method)
        {
            try
            {
                HttpResponseMessage rep;
                if (method == RequestMethod.Post)
                {
                    HttpContent httpContent = new StringContent(Content);
                    httpContent.Headers.ContentType = MediaTypeHeaderValue.Parse("application/json");
                    httpContent.Headers.ContentLength = Content.Length;
                 
                    rep = await httpClient.PostAsync(Url, httpContent);
                }
                else
                {
                    rep = await httpClient.GetAsync(Url);
                }
                string result = await rep.Content.ReadAsStringAsync();
                if (method == RequestMethod.Get)
                {
                    // Replies are routed by content, not by the requested URL: a body containing
                    // "job" goes to the job handler, and anything else goes to the status handler.
                    if(result.Contains("job") )
                    {
                        ProcessGetJobResponse(result);
                    }else
                    {
                        ProcessGetStateResponse(result);
                    }
                    
                }

            }
            catch (Exception)
            {
                // The printer did not answer: the connection counts as lost (toward the poll's
                // limit), and the requests still pending on the shared httpClient are cancelled.
                OctoConnection = OctoConnectionState.Disconected;
                PrinterConnection = PrinterConnectionState.Disconected;
                httpClient.CancelPendingRequests();
            }

        }

        public void PostFile( string content, string fileName)
        {
            // Returns without action on null content or name; an empty Ip also raises IPErrored
            // through FileLocalUrl.
            if (content == null || fileName == null || FileLocalUrl == null) return;

            // Set first so that the next timer tick stops polling during the upload.
            IsUploadingFile = true;
            UploadProgressChanged?.Invoke(this, new ValueTuple<FileSendingState, double>(FileSendingState.Start, 0));

            string select = "true";
            string print = "true";
            string boundary = "----WebKitFormBoundaryBHFJVxswwyoqKvCt";
            string hard_line_break = "\r\n";
            // The body is a hand-built multipart form: the file part, then select and print fields
            // set to true, closed by the boundary with trailing dashes; the content must not
            // contain the boundary line.
            string head = "--" + boundary + hard_line_break
                + "Content-Disposition: form-data; name=\"file\"; filename=\"" + fileName + "\"" + hard_line_break
                + "Content-Type:application/octet-stream"+ hard_line_break
                + hard_line_break;
            // Starts with a line break that ends the file content before the next boundary.
            string middle = hard_line_break + "--" + boundary + hard_line_break
                + "Content-Disposition: form-data; name=\"select\"" + hard_line_break
                + hard_line_break + select +  hard_line_break;
            string foot = "--" + boundary + hard_line_break
                + "Content-Disposition: form-data; name=\"print\"" + hard_line_break
                + hard_line_break + print + hard_line_break + "--" + boundary + "--";

            string fileBody = head + content + middle + foot;

            // Uses the subclass for its longer timeout, and keeps it in the field so that
            // CloseConnection can cancel it.
            webClient = new MyWebClient();
            webClient.Encoding = Encoding.UTF8;
            webClient.Headers.Add("Content-Type", "multipart/form-data; boundary=" + boundary);
            webClient.Headers.Add("X-Api-Key", OctoApiKey);

            // The whole body, content included, is encoded as UTF-8 in memory before sending.
            byte[] bodyBytes = webClient.Encoding.GetBytes(fileBody);

            webClient.UploadProgressChanged += (s, e) => 
            {
                // For example, 512 of 2048 bytes sent gives 25.0.
                double percent = (double)e.BytesSent / (double)e.TotalBytesToSend * 100.0;
                IsUploadingFile = true;
                UploadProgressChanged?.Invoke(this, new ValueTuple<FileSendingState, double>( FileSendingState.Process,percent ) );
            };

            // The checks run in order: an error wins over cancellation, and only a clean finish
            // reports End with 100.
            webClient.UploadDataCompleted += (s, e) =>
            {
                IsUploadingFile = false;

                if (e.Error != null)
                {
                    UploadProgressChanged?.Invoke(this,new ValueTuple<FileSendingState,double>( FileSendingState.Error,0 ));
                }
                else if (e.Cancelled)
                {
                    UploadProgressChanged?.Invoke(this, new ValueTuple<FileSendingState, double>(FileSendingState.Cancel, 0));
                }
                else
                    UploadProgressChanged?.Invoke(this, new ValueTuple<FileSendingState, double>(FileSendingState.End, 100) );
            };

            // An invalid URL, or a failure to start the upload, ends it at once with Error.
            try
            {
                Uri address = new Uri(FileLocalUrl);
                webClient.UploadDataAsync(address, bodyBytes);
            }
            catch (Exception)
            {
                IsUploadingFile = false;
                UploadProgressChanged?.Invoke(this, new ValueTuple<FileSendingState, double>(FileSendingState.Error, 0));
            }
        }

        public void PostFile2(string path, string strContent = null, string fileName = null, bool use83Name = false)
        {
            if (FileLocalUrl == null) return;
            // The name becomes fileName plus ".gcode", so "part" gives "part.gcode", or the
            // helper's 8.3 form when use83Name is set.
            WebFileRequest webFile = new WebFileRequest
            {
                Url = FileLocalUrl,
                XApiKey = OctoApiKey,
                FilePath = path,
                FileName = use83Name ? FileNameHelper.Get83GcodeName(fileName) : fileName + ".gcode",
                FileProgressChanged = ProgressChanged,
                OnProcessResponse = ProgressCompleted,
                StrContent = strContent
            };
            webFile.Request();
        }

        /// <summary>
        /// Progress callbacks keep IsUploadingFile set so the poll stays paused; ProgressCompleted
        /// clears it.
        /// </summary>
        void ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            IsUploadingFile = true;
        }

        void ProgressCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            IsUploadingFile = false;
        }

    }

    /// <summary>
    /// 扩展一下webclient以加大timeout时间限制
    /// </summary>
    public class MyWebClient : WebClient
    {
        protected override WebRequest GetWebRequest(Uri uri)
        {
            WebRequest w = base.GetWebRequest(uri);
            // 300 * 1000 ms is 300 seconds, five minutes for each request this client makes.
            w.Timeout = 300 * 1000;
            return w;
        }
    }
}
