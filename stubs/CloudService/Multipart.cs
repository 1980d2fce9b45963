// Part of the stand-ins for the cloud service and the LAN printer: reads a multipart/form-data body.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace StandIns
{
    public static class Multipart
    {
        static readonly Encoding Latin1 = Encoding.GetEncoding("ISO-8859-1");

        /// <summary>
        /// The form's parts by name; a file part's bytes come with its file name.
        /// </summary>
        public static Dictionary<string, (string fileName, byte[] data)> Parse(string contentType, byte[] body)
        {
            var parts = new Dictionary<string, (string, byte[])>();
            string boundary = Regex.Match(contentType ?? "", "boundary=\"?([^\";]+)").Groups[1].Value;
            if (boundary == "")
            {
                return parts;
            }
            string text = Latin1.GetString(body);
            foreach (string part in text.Split(new[] { "--" + boundary }, StringSplitOptions.None))
            {
                int headEnd = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                if (headEnd < 0)
                {
                    continue;
                }
                string head = part.Substring(0, headEnd);
                string name = Regex.Match(head, "name=\"([^\"]*)\"").Groups[1].Value;
                string file = Regex.Match(head, "filename=\"([^\"]*)\"").Groups[1].Value;
                string content = part.Substring(headEnd + 4);
                if (content.EndsWith("\r\n"))
                {
                    content = content.Substring(0, content.Length - 2);
                }
                parts[name] = (file, Latin1.GetBytes(content));
            }
            return parts;
        }

        public static string Text(this Dictionary<string, (string fileName, byte[] data)> parts, string name)
        {
            return parts.TryGetValue(name, out var part) ? Encoding.UTF8.GetString(part.data) : null;
        }
    }
}
