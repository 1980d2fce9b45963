/*
 * Shows live camera frames from a printer. ConnectCamera starts a background thread on a new HTTP
 * request, and Receive cuts the byte stream into JPEG frames. Show decodes each frame and hands it
 * to the UI thread for display. The request field is shared between the UI and reader threads, and
 * a reader stops as soon as it no longer holds its own request. This is how Close and a reconnect
 * end the old stream without any lock.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace Belraren.view
{
    /// <summary>
    /// The camera panel of a WiFi printer: shows the MJPEG stream the printer's camera serves at
    /// http://&lt;printer address&gt;:CameraPort/?action=stream, frame by frame.
    /// </summary>
    public class WifiVideo : UserControl
    {
        /// <summary>
        /// Static, so the same camera port applies to every camera panel.
        /// </summary>
        public static int CameraPort = 8080;

        public readonly PictureBox pictureBox = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.Black };
        HttpWebRequest request;

        public WifiVideo()
        {
            Size = new Size(520, 390);
            Controls.Add(pictureBox);
        }

        /// <summary>
        /// url is the printer's address ("ip" or "ip:port"; the port is the printer's, not the
        /// camera's) or a full http:// address of the stream.
        /// </summary>
        public void ConnectCamera(string url)
        {
            CloseCurrentVideoSource();
            if (!url.StartsWith("http"))
            {
                string host = url.Contains(":") ? url.Substring(0, url.LastIndexOf(':')) : url;
                url = "http://" + host + ":" + CameraPort + "/?action=stream";
            }
            HttpWebRequest r = (HttpWebRequest)WebRequest.Create(url);
            // The field is set before the thread starts, so the reader's first check against it
            // already sees its own request.
            request = r;
            new Thread(() => Receive(r)) { IsBackground = true, Name = "camera" }.Start();
        }

        public void CloseCurrentVideoSource()
        {
            HttpWebRequest r = request;
            // The field is cleared before Abort, so the reader sees it is no longer current and
            // does not log the error caused by the abort.
            request = null;
            r?.Abort();
        }

        /// <summary>
        /// Cuts the stream into JPEG images at their start (FF D8) and end (FF D9) markers.
        /// </summary>
        void Receive(HttpWebRequest r)
        {
            try
            {
                using (WebResponse response = r.GetResponse())
                using (Stream stream = new BufferedStream(response.GetResponseStream(), 65536))
                {
                    List<byte> frame = new List<byte>();
                    bool inFrame = false;
                    int last = -1;
                    int b;
                    // Bytes are read one at a time from a 64 KB buffer. last holds the previous
                    // byte so a two-byte marker is found even when it spans two reads.
                    while (request == r && (b = stream.ReadByte()) >= 0)
                    {
                        if (!inFrame && last == 0xFF && b == 0xD8)
                        {
                            inFrame = true;
                            frame.Clear();
                            // The FF was read on the previous pass and not kept, so it is added
                            // here, and the D8 follows in the block below.
                            frame.Add(0xFF);
                        }
                        if (inFrame)
                        {
                            frame.Add((byte)b);
                            if (last == 0xFF && b == 0xD9)
                            {
                                inFrame = false;
                                // Each finished frame is decoded straight away on this reader
                                // thread, before the next byte is read.
                                Show(frame.ToArray(), r);
                            }
                        }
                        last = b;
                    }
                }
            }
            catch (Exception e)
            {
                if (request == r)
                {
                    WLog.Error("camera: " + e.Message);
                }
            }
        }

        void Show(byte[] jpeg, HttpWebRequest r)
        {
            Image image;
            try
            {
                // A frame that fails to decode is dropped, and the stream goes on to the next one.
                image = Image.FromStream(new MemoryStream(jpeg));
            }
            catch (Exception)
            {
                return;
            }
            Main.InvokeUI(() =>
            {
                // A frame that arrives after the camera was closed or switched is thrown away, not
                // shown over the new stream.
                if (request != r)
                {
                    image.Dispose();
                    return;
                }
                Image old = pictureBox.Image;
                pictureBox.Image = image;
                // The old image is disposed only after the PictureBox has stopped using it.
                old?.Dispose();
            }, false);
        }
    }
}
