/*
 * Both classes run one HTTP call on a BackgroundWorker so the calling thread is never blocked, and
 * give the outcome to RunWorkerCompleted handlers as the event's Result. WebStringRequest sends a
 * GET, or a POST with an empty body, carrying the API key header, and yields the answer text.
 * WebFileRequest builds the whole multipart body in memory, writes it in slices while reporting
 * the percent sent, then yields the answer text. Url, XApiKey and the file properties are read
 * only when DoWork runs, so they must be set before Request is called.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Text;

namespace Belraren.Cloud
{
    /// <summary>
    /// One request to OctoPrint on a background worker; its answer text (null when the request
    /// failed) is the Result handed to onProcessResponse.
    /// </summary>
    public class WebStringRequest
    {
        readonly RunWorkerCompletedEventHandler onProcessResponse;
        readonly RequestMethod method;

        public string Url { get; set; }
        public string XApiKey { get; set; }

        public WebStringRequest(RunWorkerCompletedEventHandler onProcessResponse, RequestMethod method)
        {
            this.onProcessResponse = onProcessResponse;
            this.method = method;
        }

        public void Request()
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += (s, e) =>
            {
                using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
                {
                    client.Headers.Add("X-Api-Key", XApiKey);
                    try
                    {
                        // Any method other than Get posts an empty string. Only a WebException
                        // turns into a null Result; any other exception reaches the completed
                        // handler as the Error of its event arguments.
                        e.Result = method == RequestMethod.Get ? client.DownloadString(Url) : client.UploadString(Url, "");
                    }
                    catch (WebException)
                    {
                        e.Result = null;
                    }
                }
            };
            // With no handler the worker still runs, but its answer is thrown away.
            if (onProcessResponse != null)
            {
                worker.RunWorkerCompleted += onProcessResponse;
            }
            worker.RunWorkerAsync();
        }
    }

    /// <summary>
    /// Uploads a G-code file to OctoPrint's files API as multipart/form-data (parts file, select,
    /// print, both true, so OctoPrint prints it), reporting the percent sent and then the answer.
    /// The content is StrContent, or the file at FilePath when StrContent is null.
    /// </summary>
    public class WebFileRequest
    {
        public string Url { get; set; }
        public string XApiKey { get; set; }
        public string FilePath { get; set; }
        public string FileName { get; set; }
        public string StrContent { get; set; }
        public ProgressChangedEventHandler FileProgressChanged { get; set; }
        public RunWorkerCompletedEventHandler OnProcessResponse { get; set; }

        public const string Boundary = "----BelrarenFormBoundary7MA4YWxkTrZu0gW";

        public byte[] Body()
        {
            // The head opens the "file" part; the file's text follows it directly, with no
            // encoding of its own.
            string head = "--" + Boundary + "\r\n"
                + "Content-Disposition: form-data; name=\"file\"; filename=\"" + FileName + "\"\r\n"
                + "Content-Type: application/octet-stream\r\n\r\n";
            // The leading CRLF ends the file part before the next boundary, and the last boundary
            // carries the closing "--".
            string foot = "\r\n--" + Boundary + "\r\n"
                + "Content-Disposition: form-data; name=\"select\"\r\n\r\ntrue\r\n"
                + "--" + Boundary + "\r\n"
                + "Content-Disposition: form-data; name=\"print\"\r\n\r\ntrue\r\n"
                + "--" + Boundary + "--\r\n";
            // Only null falls back to the file, so an empty StrContent uploads an empty file.
            string content = StrContent ?? File.ReadAllText(FilePath);
            // The body is encoded once, so ContentLength below is its byte count, not its
            // character count.
            return Encoding.UTF8.GetBytes(head + content + foot);
        }

        public void Request()
        {
            BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true };
            worker.DoWork += (s, e) =>
            {
                byte[] body = Body();
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url);
                request.Method = "POST";
                // 300 * 1000 ms gives the whole request five minutes.
                request.Timeout = 300 * 1000;
                request.ContentType = "multipart/form-data; boundary=" + Boundary;
                request.Headers.Add("X-Api-Key", XApiKey);
                request.ContentLength = body.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    for (int sent = 0; sent < body.Length; )
                    {
                        // For a 20000-byte body the slices are 8192, 8192 and 3616 bytes, reported
                        // as 40, 81 and 100 percent; the long product keeps sent * 100 from
                        // overflowing once the body passes about 21 MB.
                        int n = Math.Min(8192, body.Length - sent);
                        stream.Write(body, sent, n);
                        sent += n;
                        worker.ReportProgress((int)(sent * 100L / body.Length));
                    }
                }
                // The answer is asked for only after every byte is written; a failure here reaches
                // the completed handler as its Error.
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    e.Result = reader.ReadToEnd();
                }
            };
            if (FileProgressChanged != null)
            {
                worker.ProgressChanged += FileProgressChanged;
            }
            if (OnProcessResponse != null)
            {
                worker.RunWorkerCompleted += OnProcessResponse;
            }
            worker.RunWorkerAsync();
        }
    }
}
