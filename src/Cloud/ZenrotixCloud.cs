/*
 * Turns G-code files into prints on networked 3D printers, either by posting straight to a
 * printer's HTTP API on the local network or by sending one multipart upload to a remote web
 * service, and shows the live state of one printer. After SignIn fills deviceNames with the
 * account's online devices, UploadFile posts to each selected device directly when every device IP
 * is on the local /24 subnet and answers, and otherwise uploads through the service. Without
 * sign-in, the registry-stored MAC or IP is resolved through the ARP table and ping sweeps before
 * a direct post. A second path uses WUdpClient for status, WTcpClient for file transfer and
 * WUdpBroadcastServer for discovery; their events are marshalled onto Main.main's thread before
 * any control is touched. Closing only hides the form, so one instance and its clients live on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;

using Microsoft.Win32;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Belraren.model;
using Belraren.connector;
using Belraren.view;
using Belraren.view.utils;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Linq;
using System.Drawing;

namespace Belraren.Cloud
{
    public class ZenrotixCloud : Form
    {
        /// <summary>
        /// Registry key behind the DeviceName and Address properties; it must be assigned before
        /// SetDefaultRegister or ReadRegister runs.
        /// </summary>
        private RegistryKey belrarenKey;
        /// <summary>
        /// Last resolved printer IP from the unsigned upload path; CancelPrinting() sends to it,
        /// and it keeps its old value when Address is empty.
        /// </summary>
        private string destinationIP;
        /// <summary>
        /// Overwritten by every IsInlan call with that call's result; CancelPrinting() does nothing
        /// while it is false.
        /// </summary>
        private bool isSameLan = false;
        public string LastResponse { get; protected set; }

        private WUdpClient wUdpClient;
        private WTcpClient wTcpClient;
        private WUdpBroadcastServer wUdpBroadcastServer;
        /// <summary>
        /// MAC-to-IP map filled by ping callbacks; GetIpFromMac replaces it with a new empty map
        /// before each sweep, so results never carry over between lookups.
        /// </summary>
        Dictionary<string, string> macToIP;

        /// <summary>
        /// Written only by the DeviceName setter; the DeviceName getter reads the registry instead.
        /// </summary>
        private string deviceName;
        public WifiProfileForm wifiProfileForm;

        /// <summary>
        /// Account devices keyed by device name; the value marks whether the device is selected for
        /// upload. SignIn adds online devices as unselected, and UploadFile sends only to entries
        /// set to true.
        /// </summary>
        public Dictionary<string, bool> deviceNames = new Dictionary<string, bool>();

        private IContainer components;
        private Label label1;
        private Label labelIPAddress;
        private TextBox t_serial_number;
        private TextBox t_mac_address;
        private Button buttonUpload;
        private Button buttonConnect;
        private Button buttonCloseConnection;
        private GroupBox groupBox1;
        private Button buttonCancel;
        private ProgressBar progressBar1;
        private Label label5;
        private Label labelTemperatureTitle;
        private Label lConnectionStatusTitle;
        private ProgressBar progressBar2;
        private Label lUploadStatus;
        private Label lTemperature;
        private Label lConnectionStatus;
        private ArrowButton arrowButtonZPlus;
        private ArrowButton arrowButtonZMinus;
        private ToolTip toolTip1;
        private Label labelHelp;
        private Label lPrinterStatus;
        private Label lPrinterStatusTitle;
        private ListView printerListView;
        private ColumnHeader ipColumn;
        private ColumnHeader nameColumn;
        private ColumnHeader serialColumn;
        private ImageList imageList1;
        private Label lableListTitle;
        private GroupBox groupBox2;
        private Button buttonWifiConfig;

        /// <summary>
        /// The order matters: controls must exist before ReadRegister fills the text boxes, and
        /// default registry values must be written first so the reads find a value. Event handlers
        /// are attached before any connection is opened, so no early status change is missed.
        /// </summary>
        public ZenrotixCloud()
        {
            InitializeComponent();

            belrarenKey = Custom.BaseKey;
            SetDefaultRegister("WBXDF152D0000001");
            ReadRegister();

            wTcpClient = new WTcpClient();
            wTcpClient.FileSendingChanged += UpdateTCPProgress;

            wUdpClient = new WUdpClient();
            wUdpClient.ConnectionChanged += UpdateConnectionControl;
            wUdpClient.UdpPrinter.UdpPrinterStatusChanged += UpdatePrinterStatusControl;
            wUdpClient.UdpPrinter.UdpPrinterChanged += UpdatePrinterOtherControl;

            wUdpBroadcastServer = new WUdpBroadcastServer();
            wUdpBroadcastServer.ReceivePrintersChanged += UpdatePrinterListView;
            wUdpBroadcastServer.ErrorShow += OnErrorShow;

            // Runs once here for the current language and again on every languageChanged event
            // from Main.main.
            translate();

            Main.main.languageChanged += new languageChangedEvent(translate);

        }

        /// <summary>
        /// Reapplies translated text to the visible controls; the hidden serial and progress labels
        /// are left untranslated.
        /// </summary>
        void translate()
        {
            buttonUpload.Text = Trans.T("Upload");
            labelIPAddress.Text = Trans.T("Current Printer IP");
            buttonConnect.Text = Trans.T("Connect");
            buttonCloseConnection.Text = Trans.T("Close Connection");
            groupBox1.Text = Trans.T("Printer");
            lConnectionStatusTitle.Text = Trans.T("Connection Status:");
            labelTemperatureTitle.Text = Trans.T("Temperature:");
            buttonCancel.Text = Trans.T("Cancel Printing");
            this.Text = Trans.T("WLAN Connection");

            toolTip1.SetToolTip(labelHelp, Trans.T("Upload file to printer after Slicing object and connecting printer."));

            lPrinterStatusTitle.Text = "Printer Status:".Translate();
            lableListTitle.Text = "Online Printers".Translate();
            nameColumn.Text = "Name".Translate();
            serialColumn.Text = "Serial Number".Translate();

            buttonWifiConfig.Text = "WiFi Profile".Translate();
            toolTip1.SetToolTip(buttonWifiConfig, "Generate a wifi profile with which a printer can connect to your 2.4GHz wifi.".Translate());

        }

        /// <summary>
        /// Sends the base64 of "&lt;deviceName&gt;|GetIP" as the raw body and base64-decodes the
        /// reply. It returns an empty string when the request or the response is not HTTP, and null
        /// when the call fails with a WebException, the reply is not valid base64, or the decoded
        /// text contains "error".
        /// </summary>
        string getIPFromZenrotixCloud(string deviceName)
        {
            string result = "";

            string URL = "http://service.example/Post/GetDeviceIp";
            string responseBody = null;
            string tempStr = deviceName + "|GetIP";
            tempStr = base64_encode(tempStr);
            byte[] bs = Encoding.UTF8.GetBytes(tempStr);
            HttpWebRequest request;
            try
            {
                request = WebRequest.Create(URL) as HttpWebRequest;
                if (request == null)
                {
                    return "";
                }
                // Timeout is in milliseconds, so the call gives up after 10 seconds.
                request.Timeout = 10000;
                WebHeaderCollection headerCollection = new WebHeaderCollection();
                request.Accept = "application/json, text/javascript, */*; q=0.01";
                request.ContentType = "multipart/form-data; boundary=----WebKitFormBoundaryBHFJVxswwyoqKvCt";
                request.Method = "POST";
                request.ContentLength = bs.Length;
                Stream stream = request.GetRequestStream();
                stream.Write(bs, 0, bs.Length);
                stream.Flush();
                stream.Close();

                using var response = request.GetResponse() as HttpWebResponse;
                if (response == null)
                {
                    return "";
                }
                responseBody = new StreamReader(response.GetResponseStream(), Encoding.UTF8).ReadToEnd();
                result = base64_decode(responseBody);
                if (result == null || result.Contains("error"))
                {
                    return null;
                }
            }
            catch (WebException ex)
            {
                Console.WriteLine("Source : " + ex.Source + "Message : " + ex.Message);
                return null;
            }
            return result;
        }

        /// <summary>
        /// Streams the file to the service as a multipart body in this order: a file part named
        /// "post.gcode", then the print, save, account, password and deviceNames fields, the last
        /// one followed by the closing boundary. Account and password are base64-encoded first.
        /// deviceNames is a pipe-joined list such as "A|B". Progress is pushed to Main.main.au
        /// after each 4 KB chunk.
        /// </summary>
        void postFileCloud(string filePath, string account, string password, string deviceNames, string print = "true", string save = "false")
        {
            string postUrl = "http://service.example/Post/UploadFile";
            string FileName = "post.gcode";
            byte[] bArr = new byte[4096];
            long sum = 0;
            account = base64_encode(account);
            password = base64_encode(password);
            try
            {
                using FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                string boundary = "----WebKitFormBoundaryBHFJVxswwyoqKvCt", newLine = "\r\n";
                // Each later part begins with CRLF, so the bytes of the file part end right before
                // the next boundary line.
                string beforeFile = "--" + boundary + newLine + "Content-Disposition: form-data; name=\"file\"; filename=\"" + FileName + "\"" + newLine + "Content-Type:application/octet-stream" + newLine + newLine;
                string afterFile = newLine + "--" + boundary + newLine //中间部分
                                   + "Content-Disposition: form-data; name=\"print\"" + newLine + newLine + print;
                string save_ = newLine + "--" + boundary + newLine //中间部分
                              + "Content-Disposition: form-data; name=\"save\"" + newLine + newLine + save;
                string accounts = newLine + "--" + boundary + newLine //中间部分
                               + "Content-Disposition: form-data; name=\"account\"" + newLine + newLine + account;
                string passwords = newLine + "--" + boundary + newLine //中间部分
                              + "Content-Disposition: form-data; name=\"password\"" + newLine + newLine + password;
                string deviceNamess = newLine + "--" + boundary + newLine //中间部分
                                   + "Content-Disposition: form-data; name=\"deviceNames\"" + newLine + newLine + deviceNames + newLine + "--" + boundary + "--";
                byte[] bs_f_1 = Encoding.UTF8.GetBytes(beforeFile), bs_f_2 = Encoding.UTF8.GetBytes(afterFile),
                      bs_f_3 = Encoding.UTF8.GetBytes(save_), bs_f_4 = Encoding.UTF8.GetBytes(accounts),
                      bs_f_5 = Encoding.UTF8.GetBytes(passwords), bs_f_6 = Encoding.UTF8.GetBytes(deviceNamess);

                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(postUrl);
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "multipart/form-data;boundary=" + boundary;
                Stream stream = httpWebRequest.GetRequestStream();
                stream.Write(bs_f_1, 0, bs_f_1.Length);
                DateTime dtBegin = System.DateTime.Now;
                int size = fileStream.Read(bArr, 0, bArr.Length);
                string speed = "";
                double percent = 0;
                // Speed is computed from bytes sent before the current chunk, and percent from
                // bytes sent after it. For example, with 409,600 bytes already sent after 2
                // seconds, speed shows 200.00KB/s; above 1024 KB/s it switches to MB/s.
                while (size > 0)
                {
                    stream.Write(bArr, 0, size);
                    TimeSpan ts = System.DateTime.Now - dtBegin;
                    double tsSecond = ts.TotalSeconds;
                    if (tsSecond > 0.001)
                    {
                        // sum / 1024 is long division, so partial kilobytes are dropped before
                        // dividing by elapsed seconds.
                        double kspeed = sum / 1024 / tsSecond;
                        if (kspeed < 1024)
                        {
                            speed = kspeed.ToString("0.00") + "KB/s";
                        }
                        else
                        {
                            speed = (kspeed / 1024).ToString("0.00") + "MB/s";
                        }
                    }
                    sum += size;
                    size = fileStream.Read(bArr, 0, bArr.Length);
                    percent = 100d * sum / fileStream.Length;
                    Main.main.au.changeUnvisebleText(speed, percent);
                    // Lets pending window messages run between chunks, so the progress text
                    // updates while this loop blocks.
                    Application.DoEvents();
                }
                fileStream.Close();
                stream.Write(bs_f_2, 0, bs_f_2.Length);
                stream.Write(bs_f_3, 0, bs_f_3.Length);
                stream.Write(bs_f_4, 0, bs_f_4.Length);
                stream.Write(bs_f_5, 0, bs_f_5.Length);
                stream.Write(bs_f_6, 0, bs_f_6.Length);
                //进度显示
                Main.main.au.finishText(Trans.T("File upload completed"));
                // Called before the response is read, so the finished state is shown even while
                // the service is still answering.
                uploadFinish();
                //reponse
                Stream sResponse = ((HttpWebResponse)httpWebRequest.GetResponse()).GetResponseStream();
                StreamReader responseReader = new StreamReader(sResponse, Encoding.GetEncoding("utf-8"));
                responseReader.ReadToEnd();
                responseReader.Close();
                sResponse.Close();
            }
            catch (WebException ex)
            {
                // Only a WebException is caught here; file errors such as a missing path reach the
                // caller.
                MessageBox.Show(Trans.T("Upload file error!"));
                uploadError();
                return;
            }
        }


        /// <summary>
        /// Asks the service for the account's devices and their status. On success it rebuilds
        /// deviceNames with only the devices reported as "online", all unselected, mirrors them
        /// into the upload form's checked list, and marks the account signed in. A null reply, or
        /// one whose text contains "error" anywhere, marks it signed out and leaves deviceNames
        /// untouched.
        /// </summary>
        public void SignIn(string _account, string _password)
        {
            string url = "http://service.example/Post/GetRelevantInfo";
            JObject res = postMesCloud("getDeviceNamesAndStatus", _account, _password, null, url);
            if (res != null && !res.ToString().Contains("error"))
            {
                deviceNames.Clear();

                Main.main.toolSignIn.Text = _account;
                Main.main.toolSignOut.Visible = true;

                if (res.SelectToken("deviceNames") != null)
                {
                    foreach (KeyValuePair<string, JToken> item in (JObject)res.SelectToken("deviceNames"))
                    {
                        if ((string)item.Value == "online")
                        {
                            deviceNames.Add(item.Key, false);
                        }
                    }
                }

                Main.main.uploadFileFrom.checkedListDevice.Items.Clear();
                foreach (KeyValuePair<string, bool> it in Main.main.zenrotixCloud.deviceNames)
                {
                    Main.main.uploadFileFrom.checkedListDevice.Items.Add(it.Key);
                }

                Main.main.cloudAccount.signStatus = true;
            }
            else
            {
                Main.main.cloudAccount.signStatus = false;
            }
        }

        public void addGroupBox()
        {
            bool isTeacher = Main.main.cloudAccount.currentCloudUser.Contains("teacher");
        }

        /// <summary>
        /// Returns null without a request when no devices are known. Otherwise device names are
        /// pipe-joined (keys A and B give "A|B") and sent as the "deviceNames" field; UploadFile
        /// and IpsInlan read the reply's "deviceNames" object as name-to-IP pairs.
        /// </summary>
        public JObject getDeviceIps(string _account, string _password)
        {
            JObject deviceIps = null;
            if (deviceNames.Count > 0)
            {
                JObject mes = new JObject();
                string ids = "";
                foreach (var id in deviceNames)
                {
                    ids += id.Key + "|";
                }
                if (ids.Length > 0)
                {
                    ids = ids.Substring(0, ids.Length - 1);
                }
                mes.Add("deviceNames", ids);
                string url = "http://service.example/Post/GetRelevantInfo";
                deviceIps = postMesCloud("getDeviceIps", _account, _password, mes, url);

            }

            return deviceIps;
        }

        /// <summary>
        /// Goes through postMesCloud, so it returns null on connection or HTTP failure.
        /// </summary>
        public JObject getSubusers(string _account, string _password)
        {
            string url = "http://service.example/Post/GetRelevantInfo";
            return postMesCloud("getSubusersInfo", _account, _password, null, url);
        }

        /// <summary>
        /// Builds one property per subuser key whose value is that user's device serial numbers
        /// joined by "|", or an empty string for a user with no devices, and sends it under
        /// "userToDevice".
        /// </summary>
        public void manageSubusers(string _account, string _password, Dictionary<string, UserBase> subusers)
        {
            JObject obj = new JObject();

            foreach (KeyValuePair<string, UserBase> item in subusers)
            {
                string ids = "";
                foreach (var device in item.Value.devices)
                {
                    ids += device.serialNumber + "|";
                }
                if (ids.Length > 0)
                {
                    ids = ids.Substring(0, ids.Length - 1);
                }
                obj.Add(item.Key, ids);
            }
            JObject para = new JObject();
            para.Add("userToDevice", obj);

            string url = "http://service.example/Post/UpdateRelevantInfoByBelraren";
            JObject res = postMesCloud("updateSubuserInfo", _account, _password, para, url);
        }

        /// <summary>
        /// Posts a JSON object with content, base64-encoded account and password, plus every
        /// property of para. It returns null after a message box when the request stream cannot be
        /// opened, returns null silently on a WebException, and otherwise parses the reply body,
        /// which throws unless the body is a JSON object.
        /// </summary>
        private JObject postMesCloud(string _content, string _account, string _password, JObject para, string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/json";

            _account = base64_encode(_account);
            _password = base64_encode(_password);

            //根据请求内容创建请求json
            JObject param = new JObject();
            param.Add("content", _content);
            param.Add("account", _account);
            param.Add("password", _password);

            if (para != null)
            {
                // JObject.Add throws when a key already exists, so para must not reuse "content",
                // "account" or "password".
                foreach (KeyValuePair<string, JToken> item in para)
                {
                    param.Add(item.Key, item.Value);
                }
            }

            string paste = JsonConvert.SerializeObject(param);
            byte[] bs = Encoding.UTF8.GetBytes(paste);
            request.ContentLength = bs.Length;

            Stream stream;
            try
            {
                stream = request.GetRequestStream();
            }
            catch (Exception ex)
            {
                stream = null;
                MessageBox.Show(Trans.T("Connection error!"));
                return null;
            }

            stream.Write(bs, 0, bs.Length);
            stream.Close();

            string responseBody = "";
            HttpWebResponse res;
            try
            {
                res = (HttpWebResponse)request.GetResponse();

            }
            catch (WebException ex)
            {
                res = ex.Response as HttpWebResponse;
                return null;
            }

            Stream postStream = res.GetResponseStream();
            StreamReader streamReader = new StreamReader(res.GetResponseStream(), Encoding.UTF8);
            responseBody = streamReader.ReadToEnd();
            streamReader.Close();
            return Newtonsoft.Json.Linq.JObject.Parse(responseBody);
        }

        /// <summary>
        /// 3D Printer post file
        /// </summary>
        private void PostFileLan(string ip, string filePath, int fileIndex = 1, string select = "true", string print = "true")
        {
            string postUrl = "http://" + ip + ":5000/api/files/local";
            string FileName = "post.gcode";
            byte[] bArr = new byte[2048];
            long sum = 0;
            try
            {
                using FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                string boundary = "----WebKitFormBoundaryBHFJVxswwyoqKvCt", newLine = "\r\n";
                string beforeFile = "--" + boundary + newLine + "Content-Disposition: form-data; name=\"file\"; filename=\"" + FileName + "\"" + newLine + "Content-Type:application/octet-stream" + newLine + newLine;
                string afterFile = newLine + "--" + boundary + newLine //中间部分
                                   + "Content-Disposition: form-data; name=\"select\"" + newLine + newLine + select;
                string afterFile_ = newLine + "--" + boundary + newLine //中间部分
                                            + "Content-Disposition: form-data; name=\"print\"" + newLine + newLine + print + newLine + "--" + boundary + "--";
                byte[] bs_f_1 = Encoding.UTF8.GetBytes(beforeFile), bs_f_2 = Encoding.UTF8.GetBytes(afterFile), bs_f_2_ = Encoding.UTF8.GetBytes(afterFile_);

                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(postUrl);
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "multipart/form-data;boundary=" + boundary;
                // Host is set to the bare IP so the header carries no port.
                httpWebRequest.Host = ip;
                // KeepAlive is turned off so the connection is closed after each upload.
                httpWebRequest.KeepAlive = false;
                httpWebRequest.Headers.Add("X-Api-Key", "YOUR_API_KEY");
                Stream stream = httpWebRequest.GetRequestStream();
                stream.Write(bs_f_1, 0, bs_f_1.Length);

                DateTime dtBegin = System.DateTime.Now;
                int size = fileStream.Read(bArr, 0, bArr.Length);
                string speed = "";
                double percent = 0;
                while (size > 0)
                {
                    stream.Write(bArr, 0, size);
                    System.Threading.Thread.Sleep(2);
                    TimeSpan ts = System.DateTime.Now - dtBegin;
                    double tsSecond = ts.TotalSeconds;
                    if (tsSecond > 0.001)
                    {
                        double kspeed = sum / 1024 / tsSecond;
                        if (kspeed < 1024)
                        {
                            speed = kspeed.ToString("0.00") + "KB/s";
                        }
                        else
                        {
                            speed = (kspeed / 1024).ToString("0.00") + "MB/s";
                        }
                    }
                    sum += size;
                    size = fileStream.Read(bArr, 0, bArr.Length);
                    // percent uses the bytes sent so far over the file length; for a 10,000-byte
                    // file after three 2,048-byte chunks it is 61.44.
                    percent = 100d * sum / fileStream.Length;
                    Main.main.au.changeUnvisebleText(speed, percent);
                    Application.DoEvents();
                }
                fileStream.Close();
                stream.Write(bs_f_2, 0, bs_f_2.Length);
                stream.Write(bs_f_2_, 0, bs_f_2_.Length);

                Stream sResponse = ((HttpWebResponse)httpWebRequest.GetResponse()).GetResponseStream();
                StreamReader responseReader = new StreamReader(sResponse, Encoding.GetEncoding("utf-8"));
                responseReader.ReadToEnd();
                responseReader.Close();
                sResponse.Close();
            }
            catch (WebException ex)
            {
                MessageBox.Show(Trans.T("Upload file error!"));
                uploadError();
            }
        }

        /// <summary>
        /// Sends one form head, the raw file and a trailing boundary with a fixed ContentLength,
        /// and returns 1 only when the first reply line is exactly "Success", otherwise 0,
        /// including on any exception. Because write buffering is off, the bytes written must match
        /// ContentLength exactly.
        /// </summary>
        private int Upload_Request(string address, string fileNamePath, string saveName, ProgressBar progressBar)
        {

            int status = 0;
            FileStream fileStream = new FileStream(fileNamePath, FileMode.Open, FileAccess.Read);
            BinaryReader binaryReader = new BinaryReader(fileStream);


            // The boundary is built from the current tick count in hex, so each call gets its own
            // boundary.
            string boundary = "----------" + DateTime.Now.Ticks.ToString("x");

            byte[] beginBoundary = Encoding.ASCII.GetBytes("/r/n--" + boundary + "/r/n");

            StringBuilder sb = new StringBuilder();
            sb.Append("--");
            sb.Append(boundary);
            sb.Append("/r/n");
            sb.Append("Content-Type: ");
            sb.Append("application/octet-stream");
            sb.Append("/r/n");
            sb.Append("/r/n");
            string head = sb.ToString();
            byte[] formdata = Encoding.UTF8.GetBytes(head);


            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(address));
            request.Method = "POST";
            request.AllowWriteStreamBuffering = false;//禁止缓冲加快上传速度
            // The timeout is 300,000 ms, which is five minutes.
            request.Timeout = 300000;

            request.ContentType = "multipart/form-data; boundary=" + boundary;

            long length = fileStream.Length + formdata.Length + beginBoundary.Length;
            long fileLength = fileStream.Length;
            request.ContentLength = length;
            try
            {
                // The bar runs from 0 to int.MaxValue, scaled by offset times (int.MaxValue /
                // length). That division is integer, so for length 1,000,000 the factor is 2147,
                // and 500,000 bytes map to 1,073,500,000.
                progressBar.Maximum = int.MaxValue;
                progressBar.Minimum = 0;
                progressBar.Value = 0;
                int bufferLength = 4096;//声明4k字节数
                byte[] buffer = new byte[bufferLength];//实际数据
                long offset = 0;

                DateTime startTime = System.DateTime.Now;
                int size = binaryReader.Read(buffer, 0, bufferLength);
                Stream postStream = request.GetRequestStream();
                //发送Form
                postStream.Write(formdata, 0, formdata.Length);

                //发送文件
                while (size > 0)
                {
                    postStream.Write(buffer, 0, size);
                    offset += size;
                    progressBar.Value = (int)(offset * (int.MaxValue / length));
                    TimeSpan span = System.DateTime.Now - startTime;
                    double second = span.TotalSeconds;
                    string.Concat("已用时：", second.ToString("F2"), "秒");
                    if (second > 0.001)
                    {
                        string.Concat(" 平均速度：", (offset / 1024 / second).ToString("0.00"), "KB/秒");
                    }
                    string.Concat("已上传：", (offset * 100.0 / length).ToString("F2"), "%");
                    string.Concat((offset / 1048576.0).ToString("F2"), "M/",
                      (fileLength / 1048576.0).ToString("F2"), "M");
                    Application.DoEvents();
                    size = binaryReader.Read(buffer, 0, bufferLength);
                }


                postStream.Write(beginBoundary, 0, beginBoundary.Length);
                //定义最后数据分隔线
                postStream.Close();

                Stream stream = request.GetResponse().GetResponseStream();
                StreamReader streamReader = new StreamReader(stream);
                string result = streamReader.ReadLine();
                stream.Close();
                streamReader.Close();
                if (result == "Success")
                {
                    status = 1;
                }
                else if (result == "Error")
                {
                    status = 0;
                }
            }
            catch
            {
                status = 0;
            }
            finally
            {
                fileStream.Close();
                binaryReader.Close();
            }

            return status;
        }

        /// <summary>
        /// 运行CMD命令 返回String值
        /// </summary>
        /// <remarks>ARP列表显示</remarks>
        private static String GetARPResult()
        {
            Process p = null;
            string output = string.Empty;

            try
            {
                ProcessStartInfo info = new ProcessStartInfo("arp", "-a") { CreateNoWindow = true, UseShellExecute = false, RedirectStandardOutput = true };
                p = Process.Start(info);
                output = p.StandardOutput.ReadToEnd();
            }
            catch (Exception ex)
            {
                throw new Exception("IPInfo: Error Retrieving 'arp -a' Results", ex);
            }
            finally
            {
                if (p != null) { p.Close(); }
            }
            return output;
        }

        /// <summary>
        /// 根据Mac地址返回Ip地址
        /// </summary>
        /// <param name="str">mac地址 格式: 00-01-6C-06-A6-29</param>
        private String GetIpFromMac(String str)
        {
            if (str.Contains("."))
                return str;
            str = str.Trim().Replace(":", "-").ToLowerInvariant();
            // GetIPInfo entries are {mac, ip}, so ip[0] is compared and ip[1] is returned.
            String result = GetIPInfo().Where(ip => ip[0].ToLowerInvariant() == str.ToLowerInvariant()).Select(ip => ip[1]).FirstOrDefault();
            if (string.IsNullOrEmpty(result))
            {
                //执行ping命令
                macToIP = new Dictionary<string, string>();
                EnumComputers(1);
                if (macToIP.ContainsKey(str))
                {
                    return macToIP[str];
                }

                //执行ping命令
                EnumComputers(0);
                if (macToIP.ContainsKey(str))
                {
                    return macToIP[str];
                }
            }


            if (string.IsNullOrEmpty(result))
            {
                result = GetIPInfo().Where(ip => ip[0].ToLowerInvariant() == str.ToLowerInvariant()).Select(ip => ip[1]).FirstOrDefault();
            }
            return result;
        }

        /// <summary>
        /// 获取并解析arp -a列表
        /// </summary>
        private static List<String[]> GetIPInfo()
        {
            try
            {
                List<String[]> result = new List<string[]>();
                String arpResult = GetARPResult();
                foreach (var line in arpResult.Split(new char[] { '\n', '\r' }))
                {
                    if (string.IsNullOrEmpty(line)) continue;
                    var pieces = line.Split(new char[] { ' ', '\t' }).Where(piece => !string.IsNullOrEmpty(piece)).ToArray();
                    if (pieces.Length == 3)
                    {
                        result.Add(new[] { pieces[1], pieces[0] });
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                throw new Exception("IPInfo: Error Parsing 'arp -a' results", ex);
            }
        }

        /// <summary>
        /// Ping完成处理
        /// </summary>
        /// <remarks>获取Ping队形的Ip和Mac</remarks>
        void myPing_PingCompleted(object sender, PingCompletedEventArgs e)
        {
            if (e.Reply?.Status == IPStatus.Success)
            {
                String ip = e.Reply.Address.ToString();
                String mac = GetMacAddress(e.Reply.Address.ToString()).ToLowerInvariant();
                if (!macToIP.ContainsKey(mac))
                {
                    macToIP.Add(mac, ip);
                }
            }
        }

        /// <summary>
        /// Starts one asynchronous ping with a 1,000 ms timeout to each of 192.168.n.1 through
        /// 192.168.n.255, using a new Ping object each time. Replies come back through
        /// myPing_PingCompleted into macToIP, and any exception from starting a ping is shown in a
        /// message box.
        /// </summary>
        private void EnumComputers(int n)
        {
            try
            {
                for (int i = 1; i <= 255; i++)
                {
                    Ping objPingSender = new Ping();
                    objPingSender.PingCompleted += new PingCompletedEventHandler(myPing_PingCompleted);

                    string strIpAddress = "192.168." + n.ToString() + "." + i.ToString();
                    objPingSender.SendAsync(strIpAddress, 1000, null);

                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        [DllImport("ws2_32.dll")]
        private static extern int inet_addr(string cp);

        [DllImport("Iphlpapi.dll")]
        private static extern int SendARP(Int32 DestIP, Int32 SrcIP, ref Int64 pMacAddr, ref Int32 PhyAddrLen);

        /// <summary> 
        /// 根据IP得到MAC地址的方法 
        /// </summary> 
        /// <param name="hostip">IP地址</param> 
        /// <returns>返回对方的Mac地址</returns> 
        private string GetMacAddress(string hostip)
        {
            string macAddress = "";
            try
            {
                int ip = inet_addr(hostip);
                Int64 macInfo = new Int64();
                Int32 length = 6;
                SendARP(ip, 0, ref macInfo, ref length);

                string temmac = Convert.ToString(macInfo, 16).PadLeft(12, '0');
                macAddress = temmac.Substring(0, 2).ToLower();

                for (int k = 2; k < temmac.Length; k += 2)
                {
                    macAddress = temmac.Substring(k, 2).ToLower() + "-" + macAddress;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("get MAC error：" + ex.Message);
                macAddress = null;
            }
            return macAddress;
        }


        /// <summary>
        /// Takes object so it can be passed where a delegate takes an object parameter; a
        /// non-string argument throws InvalidCastException.
        /// </summary>
        public void UploadFile(object filePath)
        {
            UploadFile((string)filePath);
        }

        /// <summary>
        /// When signed in, this uploads to the devices marked true in deviceNames. It posts to each
        /// of them directly when IpsInlan confirms every device is on the local subnet and answers,
        /// and otherwise makes one service upload. When not signed in, it resolves Address to an IP
        /// and posts directly only if that IP is on the local /24 subnet. Every failure path calls
        /// uploadError, which closes Main.main.au.
        /// </summary>
        public void UploadFile(string filePath)
        {
            if (Main.main.cloudAccount.signStatus)
            {
                if (deviceNames.Count > 0)
                {
                    JObject deviceIps = getDeviceIps(Main.main.cloudAccount.currentCloudUser, Custom.users[Main.main.cloudAccount.currentCloudUser].password);
                    bool isLan = false;
                    if (deviceIps != null)
                    {
                        // isLan stays false when the device IP request failed, so the upload falls
                        // back to the service.
                        isLan = IpsInlan(deviceIps);
                    }

                    string selectDevice = "";
                    foreach (var item in deviceNames)
                    {
                        if (item.Value == true)
                        {
                            selectDevice += item.Key + "|";
                        }
                    }
                    // The trailing "|" is removed; with nothing selected the upload stops before
                    // any progress is shown.
                    if (selectDevice.Length > 0)
                    {
                        selectDevice = selectDevice.Substring(0, selectDevice.Length - 1);
                    }
                    else
                    {
                        uploadError();
                        return;
                    }

                    if (Main.main.au != null)
                    {
                        Main.main.au.changeTextProcess(Trans.T("Uploading..."));
                        Main.main.au.showProgress();
                    }
                    if (isLan)
                    {
                        int count = 1;
                        // Walks the service's name-to-IP pairs, not deviceNames, so a selected
                        // device the service did not return gets no upload; count numbers only the
                        // uploads actually made.
                        foreach (KeyValuePair<string, JToken> item in (JObject)deviceIps["deviceNames"])
                        {
                            if (!deviceNames.TryGetValue(item.Key, out bool selected) || !selected)
                            {
                                continue;
                            }
                            //print file to the local device
                            string fileIndex_1 = Trans.T("File's Index:") + count.ToString();
                            string tip_ = fileIndex_1 + "\r\n" + Trans.T("Uploading...");
                            Main.main.au.changeTextProcess(tip_);
                            Main.main.au.changeUnvisebleText("0 kb/s", 0);
                            PostFileLan((string)item.Value, filePath, count, "true", "true");
                            count++;
                        }
                    }
                    else
                    {
                        postFileCloud(filePath, Main.main.cloudAccount.currentCloudUser, Custom.users[Main.main.cloudAccount.currentCloudUser].password, selectDevice, "true", "false");
                        return;
                    }
                }
                else
                {
                    uploadError();
                    return;
                }
            }
            else
            {
                // Address comes from the registry and may hold either an IP or a MAC; GetIpFromMac
                // returns an IP unchanged.
                if (!String.IsNullOrEmpty(Address))
                {
                    destinationIP = GetIpFromMac(Address);
                }

                if (String.IsNullOrEmpty(destinationIP))
                {
                    MessageBox.Show(Trans.T("Can't find the device,please confirm whether the device or computer online!"));
                    uploadError();
                    return;
                }

                if (Main.main.au != null)
                {
                    Main.main.au.changeTextProcess(Trans.T("Uploading..."));
                    Main.main.au.showProgress();
                }

                // Also updates isSameLan, which CancelPrinting() relies on later.
                if (IsInlan(destinationIP))
                {
                    //print file to the local device
                    PostFileLan(destinationIP, filePath, 1, "true", "true");
                }

                else
                {
                    MessageBox.Show(Trans.T("Can't find the device,please check the \"MAC Adress/IP\"!You can also sign in to upload file with cloud."));
                    uploadError();
                    return;
                }
            }
        }

        /// <summary>
        /// Returns false when the reply has no "deviceNames" object, and true for an empty one. For
        /// each device, the IP must share the local /24 subnet and GET /api/version must answer 200
        /// or 204; because of &amp;&amp;, once one device fails, no more requests are sent.
        /// </summary>
        private bool IpsInlan(JObject ips)
        {
            string localIP = GetLocalIP();
            bool isLan = true;
            if (ips.SelectToken("deviceNames") != null)
            {
                foreach (KeyValuePair<string, JToken> item in (JObject)ips["deviceNames"])
                {
                    string url = "http://" + (string)item.Value + ":5000/api/version";
                    isLan = isLan && IsInlan(localIP, (string)item.Value) && GetLan(url);
                }
            }
            else
            {
                return false;
            }

            return isLan;
        }

        /// <summary>
        /// base64编码
        /// </summary>
        public string base64_encode(string toEncode)
        {
            if (toEncode == null)
                return null;
            return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(toEncode));
        }

        /// <summary>
        /// base64解码
        /// </summary>
        public string base64_decode(string encodedData)
        {
            try
            {
                if (encodedData == null)
                    return null;
                byte[] encodedDataAsBytes = System.Convert.FromBase64String(encodedData);
                return System.Text.Encoding.UTF8.GetString(encodedDataAsBytes);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Writes the defaults only when a value is missing, so stored settings are never
        /// overwritten; MacAddress defaults to an empty string.
        /// </summary>
        public void SetDefaultRegister(string deviceName)
        {
            if (belrarenKey.GetValue("DeviceName") == null)
            {
                belrarenKey.SetValue("DeviceName", deviceName);
            }
            if (belrarenKey.GetValue("MacAddress") == null)
            {
                belrarenKey.SetValue("MacAddress", "");
            }
        }

        /// <summary>
        /// Copies the stored device name and address into the text boxes; edits in those boxes are
        /// not saved back here.
        /// </summary>
        public void ReadRegister()
        {
            t_serial_number.Text = DeviceName;
            t_mac_address.Text = Address;
        }

        /// <summary>
        /// Both properties read the registry on every get and write through on every set, so they
        /// always reflect the stored value.
        /// </summary>
        public string DeviceName
        {
            get { return belrarenKey.GetValue("DeviceName", "").ToString(); }
            set { deviceName = value; belrarenKey.SetValue("DeviceName", value); }
        }
        public string Address
        {
            get { return belrarenKey.GetValue("MacAddress", "").ToString(); }
            set { belrarenKey.SetValue("MacAddress", value); }
        }

        /// <summary>
        /// Compares the local outbound IP with ip. A missing local IP shows a message and returns
        /// false; a parse error shows the exception, closes the progress form and returns false.
        /// Either way isSameLan takes the result.
        /// </summary>
        private bool IsInlan(string ip)
        {
            bool res = false;

            try
            {
                string localIP = GetLocalIP();
                if (string.IsNullOrEmpty(localIP))
                {
                    MessageBox.Show("Get local ip error!");
                    return res;
                }
                res =
                    IsSameLanNet(IPAddress.Parse(localIP), IPAddress.Parse(ip));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                uploadError();
            }
            isSameLan = res;
            return res;
        }

        /// <summary>
        /// Same check as the one-argument overload, but the caller passes the local IP so IpsInlan
        /// can look it up once for many devices.
        /// </summary>
        private bool IsInlan(string localIP, string ip)
        {
            bool res = false;

            try
            {
                if (string.IsNullOrEmpty(localIP))
                {
                    MessageBox.Show("Get local ip error!");
                    return res;
                }
                res =
                    IsSameLanNet(IPAddress.Parse(localIP), IPAddress.Parse(ip));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                uploadError();
            }
            isSameLan = res;
            return res;
        }

        /// <summary>
        /// Connecting a UDP socket sends no packet but makes the OS pick the outbound interface,
        /// whose address LocalEndPoint then reports. Any failure returns an empty string.
        /// </summary>
        public string GetLocalIP()
        {
            string ip_res = "";
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            try
            {
                //// 连接－网关服务．
                //// 取得网关ＩＰ地址
                socket.Connect("8.8.8.8", 80);
                ip_res = ((IPEndPoint)socket.LocalEndPoint).Address.ToString();
                socket.Close();
                return ip_res;
            }
            catch (Exception ex)
            {
                socket.Close();
                return ip_res;
            }
        }

        public bool IsSameLanNet(IPAddress ipA, IPAddress ipB)
        {
            long mask = 16777216;
            //255.255.255.0
            return ipA.Address % mask == ipB.Address % mask;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            UploadFileToWifi();
        }

        /// <summary>
        /// Closing is cancelled and the form is only hidden, so its clients and state survive;
        /// VisibleChanged then stops printer discovery.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
        }

        /// <summary>
        /// Closes the progress form owned by Main.main; callers must make sure Main.main.au exists.
        /// </summary>
        private void uploadError()
        {
            Main.main.au.closeform();
        }
        private void uploadFinish()
        {
        }

        /// <summary>
        /// 打印机CancelPrinting
        /// </summary>
        public void CancelPrinting()
        {
            if (isSameLan)
            {
                //json数据
                StringBuilder content = new StringBuilder();
                content.Append("{\"command\": \"cancel\"}");
                if (!string.IsNullOrEmpty(destinationIP))
                {
                    PostLan(destinationIP, content.ToString());
                }
                else
                {
                    MessageBox.Show("Can't find the device! Please check the cloud setting or net!");
                }
            }
        }

        /// <summary>
        /// 打印机CancelPrinting
        /// </summary>
        public void CancelPrinting(string ip)
        {

            StringBuilder content = new StringBuilder();
            content.Append("{\"command\": \"cancel\"}");
            if (!string.IsNullOrEmpty(ip))
            {
                PostLan(ip, content.ToString());
            }
        }

        /// <summary>
        ///  打印机CancelPrinting
        /// </summary>
        private string PostLan(string ip, string jsonParas)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://" + ip + ":5000/api/job");
            request.Method = "POST";
            request.ContentType = "application/json";
            request.Host = ip;
            request.Headers.Add("X-Api-Key", "YOUR_API_KEY");

            // Create POST data and convert it to a byte array.
            byte[] bs = Encoding.UTF8.GetBytes(jsonParas);

            request.ContentLength = bs.Length;
            Stream stream;
            try
            {
                stream = request.GetRequestStream();
            }
            catch (Exception ex)
            {
                stream = null;
                MessageBox.Show(Trans.T("Device connection error!"));
                return null;
            }

            stream.Write(bs, 0, bs.Length);
            stream.Close();

            string responseBody = "";
            HttpWebResponse res;
            try
            {
                res = (HttpWebResponse)request.GetResponse();

            }
            catch (WebException ex)
            {
                res = ex.Response as HttpWebResponse;
                return null;
            }

            Stream postStream = res.GetResponseStream();
            StreamReader streamReader = new StreamReader(res.GetResponseStream(), Encoding.UTF8);
            responseBody = streamReader.ReadToEnd();
            streamReader.Close();

            return responseBody;
        }

        /// <summary>
        /// Returns true only for HTTP 200 or 204; timeouts, refused connections and error statuses
        /// raise WebException and return false.
        /// </summary>
        private bool GetLan(string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            request.ContentType = "application/json";
            request.Headers.Add("X-Api-Key", "YOUR_API_KEY");

            HttpWebResponse res;
            try
            {
                res = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex)
            {
                res = ex.Response as HttpWebResponse;
                return false;
            }

            using (res)
            if (res.StatusCode == HttpStatusCode.NoContent || res.StatusCode == HttpStatusCode.OK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #region LAN connection

        /// <summary>
        /// Accepts only a dotted IPv4 address, saves it to the registry as Address, then restarts
        /// the UDP connection; the result arrives later through UpdateConnectionControl.
        /// </summary>
        private void buttonConnect_Click(object sender, EventArgs e)
        {
            string ip = t_mac_address.Text.Trim();
            if (!IPChecked(ip))
            {
                MessageBox.Show("Error,IP Address is illegal！");
                return;
            }
            Address = ip;
            UdpConnect(Address);
            lConnectionStatus.Text = Trans.T("Connecting...");
        }

        /// <summary>
        /// Disconnects first so a second Connect replaces the old session instead of adding
        /// another.
        /// </summary>
        public void UdpConnect(string ip)
        {
            wUdpClient.Disconnect();
            wUdpClient.Connect(ip);
        }

        private bool IPChecked(string ip)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(ip, @"^((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)$");
        }

        /// <summary>
        /// Also resets the TCP send status, so the next upload starts from a clean state.
        /// </summary>
        private void buttonDisconnect_Click(object sender, EventArgs e)
        {
            wUdpClient.Disconnect();
            wTcpClient.Disconnect();
            // Init File Sending State
            wTcpClient.ResetFileSendStatus();
        }

        /// <summary>
        /// With statusVisible true the current text stays, so an error message remains on screen
        /// while the bar resets to 0.
        /// </summary>
        private void ResetUploadControl(bool statusVisible = false)
        {
            if (!statusVisible)
                lUploadStatus.Text = "";
            lUploadStatus.Visible = statusVisible;
            progressBar2.Value = 0;
        }

        /// <summary>
        /// Runs the update on Main.main's thread and does nothing before its handle exists. During
        /// Start and Process, status polling is paused and upload is disabled. On End, the uploaded
        /// file is selected and printing started through M23 and M24 in the usual G-code sense,
        /// then polling resumes. Cancel clears the status, and any other state reports an error.
        /// Progress above 100 is not shown.
        /// </summary>
        private void UpdateTCPProgress(object sender, (FileSendingState state, double progressPercent) status)
        {
            if (Main.main.IsHandleCreated)
                Main.main.Invoke(new Action(() =>
                {
                    if (status.state == FileSendingState.Start || status.state == FileSendingState.Process)
                    {
                        buttonUpload.Enabled = false;
                        lUploadStatus.Visible = true;
                        lUploadStatus.Text = "Uploading...".Translate() + (status.progressPercent <= 100d ? status.progressPercent.ToString("0.00") + "%" : "");
                        //udpClient set sending
                        wUdpClient.StopCheckStatus();
                    }
                    else if (status.state == FileSendingState.End)
                    {
                        lUploadStatus.Text = Trans.T("Upload finished");
                        //udpClient send print cmd
                        wUdpClient.InjectCommandLast('G', "M23 " + wTcpClient.LastShortName, true);
                        wUdpClient.InjectCommandLast('G', "M24", true);
                        //udpClient set free
                        wUdpClient.StartCheckStatus();
                        wTcpClient.Disconnect();
                        buttonUpload.Enabled = true;
                    }
                    else if (status.state == FileSendingState.Cancel)
                    {
                        ResetUploadControl();
                    }
                    else
                    {
                        //udpClient set free
                        wUdpClient.StartCheckStatus();
                        wTcpClient.Disconnect();
                        buttonUpload.Enabled = true;
                        lUploadStatus.Text = Trans.T("Upload error");
                        ResetUploadControl(true);
                    }

                    if (status.progressPercent <= 100d)
                        progressBar2.Value = (int)status.progressPercent;

                }));
        }

        /// <summary>
        /// Anything but Connected clears the printer fields. Connect is enabled again only after
        /// Disconnected, Error or Timeout, so it stays disabled while Connecting. Every change is
        /// also passed to the broadcast server together with the stored Address and the printer's
        /// version name.
        /// </summary>
        private void UpdateConnectionControl(object sender, WNetStatus status)
        {
            if (Main.main.IsHandleCreated)
                Main.main.Invoke(new Action(() =>
                {
                    bool isConnected = status == WNetStatus.Connected;
                    if (!isConnected)
                    {
                        ResetPrinterStatus();
                    }

                    buttonCloseConnection.Enabled = isConnected;
                    buttonConnect.Enabled = status == WNetStatus.Disconnected || status == WNetStatus.Error || status == WNetStatus.Timeout;
                    //UdpBroadcastServer
                    wUdpBroadcastServer.OnUdpClientConnectionChanged(Address, wUdpClient.UdpPrinter.Version.Name, status);
                    switch (status)
                    {
                        case WNetStatus.Connected: lConnectionStatus.Text = "Connected".Translate(); break;
                        case WNetStatus.Connecting: lConnectionStatus.Text = "Connecting...".Translate(); break;
                        case WNetStatus.Error: lConnectionStatus.Text = "Connection Error".Translate(); break;
                        case WNetStatus.Timeout: lConnectionStatus.Text = "Connection Timeout".Translate(); break;
                        default: lConnectionStatus.Text = "Disconnected".Translate(); break;
                    }
                }));
        }

        /// <summary>
        /// Upload is allowed only when connected, the printer is neither printing nor paused, and
        /// the editor has more than one line; a null editor or lines list makes the comparison
        /// false. The help label shows whenever upload is disabled, and SerialDisconnected leaves
        /// the last status text in place.
        /// </summary>
        private void UpdatePrinterStatusControl(object sender, LanPrinterStatus status)
        {
            if (Main.main.IsHandleCreated)
                Main.main.Invoke(new Action(() =>
                {
                    bool isConnected = wUdpClient.Connected == WNetStatus.Connected;


                    buttonUpload.Enabled = isConnected && status != LanPrinterStatus.Printing && status != LanPrinterStatus.Pause && Main.main.editor?.lines?.Count > 1;
                    labelHelp.Visible = !buttonUpload.Enabled;
                    if (isConnected)
                    {
                        switch (status)
                        {
                            case LanPrinterStatus.Idle:
                                lPrinterStatus.Text = "Idle".Translate();
                                break;
                            case LanPrinterStatus.Cancel:
                                lPrinterStatus.Text = "Print Cancel".Translate();
                                break;
                            case LanPrinterStatus.PrintFinished:
                                lPrinterStatus.Text = "Print Finished".Translate();
                                break;
                            case LanPrinterStatus.SerialDisconnected:
                                break;
                            default:
                                lPrinterStatus.Text = status.ToString().Translate();
                                break;
                        }
                        buttonCancel.Enabled = status == LanPrinterStatus.Printing || status == LanPrinterStatus.Pause;
                    }

                }));
        }

        /// <summary>
        /// Ignores events whose sender is not a UdpPrinter, and never shows a tool temperature of 0
        /// or below.
        /// </summary>
        private void UpdatePrinterOtherControl(object sender, EventArgs e)
        {
            if (Main.main.IsHandleCreated)
                if (sender is UdpPrinter printer)
                    Main.main.Invoke(new Action(() =>
                    {
                        if (wUdpClient.Connected == WNetStatus.Connected && printer.Temperature.Tool0 > 0)
                            lTemperature.Text = printer.Temperature.Tool0.ToString();
                    }));
        }

        /// <summary>
        /// Clears only the display and the UdpPrinter state; the UDP connection itself stays as it
        /// is.
        /// </summary>
        private void ResetPrinterStatus()
        {
            lTemperature.Text = "";
            lPrinterStatus.Text = "";
            progressBar1.Value = 0;
            buttonCancel.Enabled = false;
            wUdpClient.UdpPrinter.ResetStatus();
        }

        #region printerlist

        /// <summary>
        /// Shows broadcast server errors on Main.main's thread, and only once its handle exists.
        /// </summary>
        private void OnErrorShow(object sender, string mes)
        {
            if (Main.main.IsHandleCreated)
                Main.main.Invoke(new Action(() =>
                {
                    MessageBox.Show(mes);
                }));
        }

        #endregion printerlist

        /// <summary>
        /// Disables upload until UpdateTCPProgress re-enables it at End or on an error; the file is
        /// sent from the editor's lines to the stored Address.
        /// </summary>
        public void UploadFileToWifi()
        {
            buttonUpload.Enabled = false;
            wTcpClient.Connect(Address);
            wTcpClient.SendFile(Main.main.editor.lines, Main.main.lastFileLoadedName);
        }

        public void StartFindPrinter()
        {
            if (wUdpBroadcastServer != null)
            {
                wUdpBroadcastServer.Disconnect();
                wUdpBroadcastServer.Connect("0.0.0.0");
            }
        }

        public void StopFindPrinter()
        {
            if (wUdpBroadcastServer != null)
            {
                wUdpBroadcastServer.Disconnect();
            }
        }

        #endregion LAN connection

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            wUdpClient.CancelPrint();
        }

        /// <summary>
        /// Discovery runs only while the form is shown, which starts and stops the broadcast
        /// listener as the form opens and hides.
        /// </summary>
        private void ZenrotixCloud_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible) StartFindPrinter();
            else StopFindPrinter();
        }

        /// <summary>
        /// Replaces the whole list on each event from the current map of broadcasts, so printers
        /// missing from the map disappear; a null map leaves the list unchanged.
        /// </summary>
        public void UpdatePrinterListView(object sender, Dictionary<string, UdpBrocastMessage> ReceivePrinters)
        {
            if (ReceivePrinters == null) return;
            if (Main.main.IsHandleCreated)
                Main.main.Invoke(new Action(() =>
                {
                    printerListView.Items.Clear();
                    foreach (var item in ReceivePrinters.Values)
                    {
                        ListViewItem newItem = UdpBrocastMessageToListViewItem(item);
                        if (newItem != null) printerListView.Items.Add(newItem);
                    }
                }));
        }

        /// <summary>
        /// The sub-items follow the column order IP, Name, Serial Number; Tag keeps the message so
        /// a selection can read its IP back.
        /// </summary>
        private ListViewItem UdpBrocastMessageToListViewItem(UdpBrocastMessage udpBrocastMessage)
        {
            if (udpBrocastMessage == null) return null;
            ListViewItem newItem = new ListViewItem(udpBrocastMessage.IP)
            {
                Tag = udpBrocastMessage,
                ImageIndex = 0,
                SubItems =
                {
                    udpBrocastMessage.Name, udpBrocastMessage.WTID
                }
            };

            return newItem;
        }

        /// <summary>
        /// Copies the chosen printer's IP into the address box only; it is saved to the registry
        /// when Connect is clicked.
        /// </summary>
        private void printerListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (printerListView.SelectedItems.Count > 0)
            {
                UdpBrocastMessage udp = (UdpBrocastMessage)printerListView.SelectedItems[0].Tag;
                t_mac_address.Text = udp.IP;
            }
        }

        /// <summary>
        /// Every click creates and shows a new profile form, and the field keeps only the latest
        /// one.
        /// </summary>
        private void buttonWifiConfig_Click(object sender, EventArgs e)
        {
            wifiProfileForm = new WifiProfileForm();
            wifiProfileForm.Show();
        }

        /// <summary>
        /// Disposes the designer container, which owns the tooltip and image list.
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
        /// Builds and lays out every control with layout suspended until the end. The serial number
        /// box, its label, the Z arrow buttons and the progress bar in the printer group start
        /// hidden, and upload, cancel and close-connection start disabled until status events
        /// enable them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ZenrotixCloud));
            this.label1 = new Label();
            this.labelIPAddress = new Label();
            this.t_serial_number = new TextBox();
            this.t_mac_address = new TextBox();
            this.buttonUpload = new Button();
            this.buttonConnect = new Button();
            this.buttonCloseConnection = new Button();
            this.groupBox1 = new GroupBox();
            this.lPrinterStatus = new Label();
            this.lPrinterStatusTitle = new Label();
            this.arrowButtonZPlus = new ArrowButton();
            this.arrowButtonZMinus = new ArrowButton();
            this.lTemperature = new Label();
            this.lConnectionStatus = new Label();
            this.buttonCancel = new Button();
            this.progressBar1 = new ProgressBar();
            this.label5 = new Label();
            this.labelTemperatureTitle = new Label();
            this.lConnectionStatusTitle = new Label();
            this.progressBar2 = new ProgressBar();
            this.lUploadStatus = new Label();
            this.toolTip1 = new ToolTip(this.components);
            this.labelHelp = new Label();
            this.printerListView = new ListView();
            this.ipColumn = new ColumnHeader();
            this.nameColumn = new ColumnHeader();
            this.serialColumn = new ColumnHeader();
            this.imageList1 = new ImageList(this.components);
            this.lableListTitle = new Label();
            this.groupBox2 = new GroupBox();
            this.buttonWifiConfig = new Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(156, -6);
            this.label1.Name = "label1";
            this.label1.Size = new Size(92, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Serial Number";
            this.label1.Visible = false;
            // 
            // labelIPAddress
            // 
            this.labelIPAddress.AutoSize = true;
            this.labelIPAddress.Location = new Point(10, 6);
            this.labelIPAddress.Name = "labelIPAddress";
            this.labelIPAddress.Size = new Size(71, 17);
            this.labelIPAddress.TabIndex = 1;
            this.labelIPAddress.Text = "IP Address";
            // 
            // t_serial_number
            // 
            this.t_serial_number.Location = new Point(254, -9);
            this.t_serial_number.Margin = new Padding(3, 4, 3, 4);
            this.t_serial_number.Name = "t_serial_number";
            this.t_serial_number.Size = new Size(224, 23);
            this.t_serial_number.TabIndex = 2;
            this.t_serial_number.Visible = false;
            // 
            // t_mac_address
            // 
            this.t_mac_address.Location = new Point(10, 23);
            this.t_mac_address.Margin = new Padding(3, 4, 3, 4);
            this.t_mac_address.Name = "t_mac_address";
            this.t_mac_address.Size = new Size(224, 23);
            this.t_mac_address.TabIndex = 3;
            // 
            // buttonUpload
            // 
            this.buttonUpload.Enabled = false;
            this.buttonUpload.Location = new Point(89, 11);
            this.buttonUpload.Margin = new Padding(3, 4, 3, 4);
            this.buttonUpload.Name = "buttonUpload";
            this.buttonUpload.Size = new Size(177, 28);
            this.buttonUpload.TabIndex = 4;
            this.buttonUpload.Text = "Upload File";
            this.buttonUpload.UseVisualStyleBackColor = true;
            this.buttonUpload.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonConnect
            // 
            this.buttonConnect.Location = new Point(254, 18);
            this.buttonConnect.Margin = new Padding(3, 4, 3, 4);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new Size(132, 28);
            this.buttonConnect.TabIndex = 5;
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new EventHandler(this.buttonConnect_Click);
            // 
            // buttonCloseConnection
            // 
            this.buttonCloseConnection.Enabled = false;
            this.buttonCloseConnection.Location = new Point(254, 54);
            this.buttonCloseConnection.Margin = new Padding(3, 4, 3, 4);
            this.buttonCloseConnection.Name = "buttonCloseConnection";
            this.buttonCloseConnection.Size = new Size(132, 28);
            this.buttonCloseConnection.TabIndex = 8;
            this.buttonCloseConnection.Text = "Close Connection";
            this.buttonCloseConnection.UseVisualStyleBackColor = true;
            this.buttonCloseConnection.Click += new EventHandler(this.buttonDisconnect_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.lPrinterStatus);
            this.groupBox1.Controls.Add(this.lPrinterStatusTitle);
            this.groupBox1.Controls.Add(this.arrowButtonZPlus);
            this.groupBox1.Controls.Add(this.arrowButtonZMinus);
            this.groupBox1.Controls.Add(this.lTemperature);
            this.groupBox1.Controls.Add(this.lConnectionStatus);
            this.groupBox1.Controls.Add(this.buttonCancel);
            this.groupBox1.Controls.Add(this.progressBar1);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.labelTemperatureTitle);
            this.groupBox1.Controls.Add(this.lConnectionStatusTitle);
            this.groupBox1.Location = new Point(401, 23);
            this.groupBox1.Margin = new Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(3, 4, 3, 4);
            this.groupBox1.Size = new Size(345, 346);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Printer";
            // 
            // lPrinterStatus
            // 
            this.lPrinterStatus.AutoSize = true;
            this.lPrinterStatus.ForeColor = SystemColors.ActiveCaptionText;
            this.lPrinterStatus.Location = new Point(18, 72);
            this.lPrinterStatus.Name = "lPrinterStatus";
            this.lPrinterStatus.Size = new Size(21, 17);
            this.lPrinterStatus.TabIndex = 56;
            this.lPrinterStatus.Text = "  -";
            // 
            // lPrinterStatusTitle
            // 
            this.lPrinterStatusTitle.AutoSize = true;
            this.lPrinterStatusTitle.ForeColor = Color.Gray;
            this.lPrinterStatusTitle.Location = new Point(13, 55);
            this.lPrinterStatusTitle.Name = "lPrinterStatusTitle";
            this.lPrinterStatusTitle.Size = new Size(88, 17);
            this.lPrinterStatusTitle.TabIndex = 55;
            this.lPrinterStatusTitle.Text = "Printer Status:";
            // 
            // arrowButtonZPlus
            // 
            this.arrowButtonZPlus.ArrowBaseHeight = 0.6f;
            this.arrowButtonZPlus.ArrowHeadWidth = 25;
            this.arrowButtonZPlus.Clicked = false;
            this.arrowButtonZPlus.GradientEndColor = SystemColors.Control;
            this.arrowButtonZPlus.GradientStartColor = Color.WhiteSmoke;
            this.arrowButtonZPlus.HighGradientEndColor = Color.Green;
            this.arrowButtonZPlus.HighGradientStartColor = Color.LightGray;
            this.arrowButtonZPlus.Location = new Point(281, 35);
            this.arrowButtonZPlus.Margin = new Padding(3, 4, 3, 4);
            this.arrowButtonZPlus.Name = "arrowButtonZPlus";
            this.arrowButtonZPlus.PossibleValues = "0.1;1;10";
            this.arrowButtonZPlus.Rotation = 270;
            this.arrowButtonZPlus.Size = new Size(58, 105);
            this.arrowButtonZPlus.TabIndex = 53;
            this.arrowButtonZPlus.TabStop = false;
            this.arrowButtonZPlus.Text = "arrowButton1";
            this.arrowButtonZPlus.Title = "+Z";
            this.arrowButtonZPlus.TitleFont = new Font("Arial", 12f, FontStyle.Bold);
            this.arrowButtonZPlus.UseVisualStyleBackColor = true;
            this.arrowButtonZPlus.Visible = false;
            // 
            // arrowButtonZMinus
            // 
            this.arrowButtonZMinus.ArrowBaseHeight = 0.6f;
            this.arrowButtonZMinus.ArrowHeadWidth = 25;
            this.arrowButtonZMinus.Clicked = false;
            this.arrowButtonZMinus.GradientEndColor = SystemColors.Control;
            this.arrowButtonZMinus.GradientStartColor = Color.WhiteSmoke;
            this.arrowButtonZMinus.HighGradientEndColor = Color.Green;
            this.arrowButtonZMinus.HighGradientStartColor = Color.LightGray;
            this.arrowButtonZMinus.Location = new Point(281, 148);
            this.arrowButtonZMinus.Margin = new Padding(3, 4, 3, 4);
            this.arrowButtonZMinus.Name = "arrowButtonZMinus";
            this.arrowButtonZMinus.PossibleValues = "0.1;1;10";
            this.arrowButtonZMinus.Rotation = 90;
            this.arrowButtonZMinus.Size = new Size(58, 105);
            this.arrowButtonZMinus.TabIndex = 54;
            this.arrowButtonZMinus.TabStop = false;
            this.arrowButtonZMinus.Text = "arrowButton1";
            this.arrowButtonZMinus.Title = "-Z";
            this.arrowButtonZMinus.TitleFont = new Font("Arial", 12f, FontStyle.Bold);
            this.arrowButtonZMinus.UseVisualStyleBackColor = true;
            this.arrowButtonZMinus.Visible = false;
            // 
            // lTemperature
            // 
            this.lTemperature.AutoSize = true;
            this.lTemperature.ForeColor = SystemColors.ActiveCaptionText;
            this.lTemperature.Location = new Point(18, 106);
            this.lTemperature.Name = "lTemperature";
            this.lTemperature.Size = new Size(21, 17);
            this.lTemperature.TabIndex = 12;
            this.lTemperature.Text = "  -";
            // 
            // lConnectionStatus
            // 
            this.lConnectionStatus.AutoSize = true;
            this.lConnectionStatus.ForeColor = SystemColors.ActiveCaptionText;
            this.lConnectionStatus.Location = new Point(18, 38);
            this.lConnectionStatus.Name = "lConnectionStatus";
            this.lConnectionStatus.Size = new Size(21, 17);
            this.lConnectionStatus.TabIndex = 11;
            this.lConnectionStatus.Text = "  -";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Enabled = false;
            this.buttonCancel.Location = new Point(16, 168);
            this.buttonCancel.Margin = new Padding(3, 4, 3, 4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(128, 33);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "Cancel Printing";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(16, 144);
            this.progressBar1.Margin = new Padding(3, 4, 3, 4);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(114, 16);
            this.progressBar1.TabIndex = 3;
            this.progressBar1.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.Gray;
            this.label5.Location = new Point(13, 123);
            this.label5.Name = "label5";
            this.label5.Size = new Size(63, 17);
            this.label5.TabIndex = 2;
            this.label5.Text = "Progress:";
            this.label5.Visible = false;
            // 
            // labelTemperatureTitle
            // 
            this.labelTemperatureTitle.AutoSize = true;
            this.labelTemperatureTitle.ForeColor = Color.Gray;
            this.labelTemperatureTitle.Location = new Point(13, 89);
            this.labelTemperatureTitle.Name = "labelTemperatureTitle";
            this.labelTemperatureTitle.Size = new Size(86, 17);
            this.labelTemperatureTitle.TabIndex = 1;
            this.labelTemperatureTitle.Text = "Temperature:";
            // 
            // lConnectionStatusTitle
            // 
            this.lConnectionStatusTitle.AutoSize = true;
            this.lConnectionStatusTitle.ForeColor = Color.Gray;
            this.lConnectionStatusTitle.Location = new Point(13, 20);
            this.lConnectionStatusTitle.Name = "lConnectionStatusTitle";
            this.lConnectionStatusTitle.Size = new Size(115, 17);
            this.lConnectionStatusTitle.TabIndex = 0;
            this.lConnectionStatusTitle.Text = "Connection Status:";
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new Point(19, 67);
            this.progressBar2.Margin = new Padding(3, 4, 3, 4);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new Size(330, 23);
            this.progressBar2.TabIndex = 10;
            // 
            // lUploadStatus
            // 
            this.lUploadStatus.AutoSize = true;
            this.lUploadStatus.Location = new Point(16, 46);
            this.lUploadStatus.Name = "lUploadStatus";
            this.lUploadStatus.Size = new Size(78, 17);
            this.lUploadStatus.TabIndex = 11;
            this.lUploadStatus.Text = "Uploading...";
            this.lUploadStatus.Visible = false;
            // 
            // labelHelp
            // 
            this.labelHelp.AutoSize = true;
            this.labelHelp.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.labelHelp.Location = new Point(272, 16);
            this.labelHelp.Name = "labelHelp";
            this.labelHelp.Size = new Size(16, 16);
            this.labelHelp.TabIndex = 12;
            this.labelHelp.Text = "?";
            // 
            // printerListView
            // 
            this.printerListView.Columns.AddRange(new ColumnHeader[] { this.ipColumn, this.nameColumn, this.serialColumn });
            this.printerListView.FullRowSelect = true;
            this.printerListView.GridLines = true;
            this.printerListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.printerListView.HideSelection = false;
            this.printerListView.Location = new Point(10, 90);
            this.printerListView.Margin = new Padding(3, 4, 3, 4);
            this.printerListView.Name = "printerListView";
            this.printerListView.Size = new Size(386, 172);
            this.printerListView.SmallImageList = this.imageList1;
            this.printerListView.TabIndex = 13;
            this.printerListView.UseCompatibleStateImageBehavior = false;
            this.printerListView.View = View.Details;
            this.printerListView.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.printerListView_ItemSelectionChanged);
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
            // imageList1
            // 
            this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "wifi.png");
            // 
            // lableListTitle
            // 
            this.lableListTitle.AutoSize = true;
            this.lableListTitle.Location = new Point(7, 60);
            this.lableListTitle.Name = "lableListTitle";
            this.lableListTitle.Size = new Size(93, 17);
            this.lableListTitle.TabIndex = 14;
            this.lableListTitle.Text = "Online Printers";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.progressBar2);
            this.groupBox2.Controls.Add(this.buttonUpload);
            this.groupBox2.Controls.Add(this.lUploadStatus);
            this.groupBox2.Controls.Add(this.labelHelp);
            this.groupBox2.Location = new Point(10, 260);
            this.groupBox2.Margin = new Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new Padding(3, 4, 3, 4);
            this.groupBox2.Size = new Size(386, 108);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            // 
            // buttonWifiConfig
            // 
            this.buttonWifiConfig.Location = new Point(600, 0);
            this.buttonWifiConfig.Margin = new Padding(3, 4, 3, 4);
            this.buttonWifiConfig.Name = "buttonWifiConfig";
            this.buttonWifiConfig.Size = new Size(140, 28);
            this.buttonWifiConfig.TabIndex = 16;
            this.buttonWifiConfig.Text = "Wifi Profile";
            this.buttonWifiConfig.UseVisualStyleBackColor = true;
            this.buttonWifiConfig.Click += new EventHandler(this.buttonWifiConfig_Click);
            // 
            // ZenrotixCloud
            // 
            this.AutoScaleDimensions = new SizeF(7f, 17f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(745, 381);
            this.Controls.Add(this.buttonWifiConfig);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.lableListTitle);
            this.Controls.Add(this.printerListView);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonCloseConnection);
            this.Controls.Add(this.buttonConnect);
            this.Controls.Add(this.t_mac_address);
            this.Controls.Add(this.t_serial_number);
            this.Controls.Add(this.labelIPAddress);
            this.Controls.Add(this.label1);
            this.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZenrotixCloud";
            this.Opacity = 0.97;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Lan Connecting";
            this.VisibleChanged += new EventHandler(this.ZenrotixCloud_VisibleChanged);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
