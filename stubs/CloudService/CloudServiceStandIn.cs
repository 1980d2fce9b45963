// Stand-in for the cloud sign-in / device / upload service that ZenrotixCloud posts to at
// http://service.example/Post/... (the service itself is not rebuilt). Runs and tests map
// service.example to 127.0.0.1 in /etc/hosts, so it listens on 127.0.0.1:80. Accounts come from a
// JSON file: {"accounts":[{"account":…,"password":…,"devices":{"serial":"online"|"offline"},
// "subusers":{"name":["serial",…]}}]}. Account and password arrive base64-encoded.
//   Post/GetRelevantInfo  content getDeviceNamesAndStatus -> {"deviceNames":{serial:status}}
//                         content getDeviceIps           -> {"error":…} (it knows no device addresses)
//                         content getSubusersInfo        -> {"subusers":{name:"s1|s2"},"idleDevice":"s3|s4"}
//   Post/UpdateRelevantInfoByBelraren  content updateSubuserInfo, userToDevice {name:"s1|s2"}
//   Post/UploadFile       multipart file, print, save, account, password, deviceNames "s1|s2"
// A wrong account or password is answered {"error":…}.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace StandIns
{
    public class CloudServiceStandIn : IDisposable
    {
        readonly JObject data;
        readonly string uploadDir;
        HttpListener http;
        public Action<string> Log = Console.WriteLine;
        /// <summary>Every file uploaded: device, file name, content, the form's other fields.</summary>
        public readonly List<(string device, string fileName, byte[] content, Dictionary<string, string> fields)> Uploads =
            new List<(string, string, byte[], Dictionary<string, string>)>();

        public CloudServiceStandIn(string accountsFile, string uploadDir = null)
        {
            data = JObject.Parse(File.ReadAllText(accountsFile));
            this.uploadDir = uploadDir;
        }

        public void Start(string prefix = "http://service.example:80/")
        {
            http = new HttpListener();
            http.Prefixes.Add(prefix);
            http.Start();
            new Thread(Loop) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            http?.Close();
        }

        void Loop()
        {
            while (http.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = http.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                byte[] body;
                using (var memory = new MemoryStream())
                {
                    context.Request.InputStream.CopyTo(memory);
                    body = memory.ToArray();
                }
                JObject answer;
                try
                {
                    lock (data)
                    {
                        answer = Answer(context.Request.Url.AbsolutePath, context.Request.ContentType, body);
                    }
                }
                catch (Exception e)
                {
                    answer = new JObject { ["error"] = e.Message };
                }
                Log(context.Request.Url.AbsolutePath + " -> " + answer.ToString(Newtonsoft.Json.Formatting.None));
                byte[] reply = Encoding.UTF8.GetBytes(answer.ToString(Newtonsoft.Json.Formatting.None));
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
            }
        }

        JObject Answer(string path, string contentType, byte[] body)
        {
            if (path == "/Post/UploadFile")
            {
                var parts = Multipart.Parse(contentType, body);
                JObject account = Find(parts.Text("account"), parts.Text("password"));
                if (account == null)
                {
                    return Error("wrong account or password");
                }
                string[] devices = (parts.Text("deviceNames") ?? "").Split('|');
                if (!parts.ContainsKey("file") || devices.Any(d => account["devices"][d] == null))
                {
                    return Error("no file or unknown device");
                }
                var fields = parts.Where(p => p.Key != "file").ToDictionary(p => p.Key, p => Encoding.UTF8.GetString(p.Value.data));
                foreach (string device in devices)
                {
                    Uploads.Add((device, parts["file"].fileName, parts["file"].data, fields));
                    if (uploadDir != null)
                    {
                        Directory.CreateDirectory(Path.Combine(uploadDir, device));
                        File.WriteAllBytes(Path.Combine(uploadDir, device, parts["file"].fileName), parts["file"].data);
                    }
                    Log("upload to " + device + ": " + parts["file"].fileName + " (" + parts["file"].data.Length + " bytes), print=" + fields["print"]);
                }
                return new JObject { ["result"] = "ok" };
            }
            JObject request = JObject.Parse(Encoding.UTF8.GetString(body));
            JObject user = Find((string)request["account"], (string)request["password"]);
            if (user == null)
            {
                return Error("wrong account or password");
            }
            JObject subusers = user["subusers"] as JObject ?? new JObject();
            switch (path + " " + (string)request["content"])
            {
                case "/Post/GetRelevantInfo getDeviceNamesAndStatus":
                    return new JObject { ["deviceNames"] = user["devices"] };
                case "/Post/GetRelevantInfo getDeviceIps":
                    return Error("no device ip known");
                case "/Post/GetRelevantInfo getSubusersInfo":
                    var given = subusers.Properties().SelectMany(p => p.Value.Values<string>()).ToList();
                    return new JObject
                    {
                        ["subusers"] = new JObject(subusers.Properties().Select(p => new JProperty(p.Name, string.Join("|", p.Value.Values<string>())))),
                        ["idleDevice"] = string.Join("|", ((JObject)user["devices"]).Properties().Select(p => p.Name).Where(d => !given.Contains(d))),
                    };
                case "/Post/UpdateRelevantInfoByBelraren updateSubuserInfo":
                    foreach (var item in (JObject)request["userToDevice"])
                    {
                        subusers[item.Key] = new JArray(((string)item.Value).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
                    }
                    user["subusers"] = subusers;
                    return new JObject { ["result"] = "ok" };
                default:
                    return Error("unknown request");
            }
        }

        JObject Find(string account64, string password64)
        {
            string account = Decode(account64), password = Decode(password64);
            return data["accounts"].OfType<JObject>().FirstOrDefault(a => (string)a["account"] == account && (string)a["password"] == password);
        }

        static string Decode(string base64)
        {
            try
            {
                return Encoding.UTF8.GetString(Convert.FromBase64String(base64 ?? ""));
            }
            catch (FormatException)
            {
                return null;
            }
        }

        static JObject Error(string text)
        {
            return new JObject { ["error"] = text };
        }

        /// <summary>
        /// mono CloudService.exe accounts.json [upload folder]: runs until stopped (Ctrl+C).
        /// </summary>
        public static void Main(string[] args)
        {
            var service = new CloudServiceStandIn(args[0], args.Length > 1 ? args[1] : null);
            service.Start();
            Console.WriteLine("cloud service stand-in on http://service.example/ (127.0.0.1:80), accounts from " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
