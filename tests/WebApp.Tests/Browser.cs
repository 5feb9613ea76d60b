using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace WebApp.Tests
{
    // One browser session (cookies) against the site: GETs pages and posts WebForms postbacks back with the
    // form's current field values, as a browser would after the given control's __doPostBack.
    public sealed class Browser
    {
        private readonly string _baseUrl;
        private readonly CookieContainer _cookies = new CookieContainer();

        public Browser(string baseUrl)
        {
            _baseUrl = baseUrl;
        }

        public Page Get(string path)
        {
            return Send(new Uri(new Uri(_baseUrl), path), null);
        }

        // An image or file as its bytes.
        public byte[] Bytes(string path)
        {
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.Cookie] = _cookies.GetCookieHeader(new Uri(_baseUrl));
                return client.DownloadData(new Uri(new Uri(_baseUrl), path));
            }
        }

        public Page Post(Page page, string eventTarget, IDictionary<string, string> values)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>(page.Fields);
            fields["__EVENTTARGET"] = eventTarget;
            fields["__EVENTARGUMENT"] = string.Empty;
            if (values != null)
                foreach (KeyValuePair<string, string> value in values)
                    fields[value.Key] = value.Value;
            StringBuilder body = new StringBuilder();
            foreach (KeyValuePair<string, string> field in fields)
            {
                if (field.Value == null)
                    continue;
                if (body.Length > 0)
                    body.Append('&');
                body.Append(HttpUtility.UrlEncode(field.Key)).Append('=').Append(HttpUtility.UrlEncode(field.Value));
            }
            return Send(Target(page), body.ToString());
        }

        // The same postback sending a file as well, as a form with a file box does (multipart/form-data).
        public Page Post(Page page, string eventTarget, string fileField, string fileName, byte[] file)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>(page.Fields);
            fields["__EVENTTARGET"] = eventTarget;
            fields["__EVENTARGUMENT"] = string.Empty;
            string boundary = "----" + Guid.NewGuid().ToString("N");
            MemoryStream body = new MemoryStream();
            foreach (KeyValuePair<string, string> field in fields)
                if (field.Value != null)
                    Write(body, "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + field.Key + "\"\r\n\r\n" + field.Value + "\r\n");
            Write(body, "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + fileField + "\"; filename=\"" + fileName + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
            body.Write(file, 0, file.Length);
            Write(body, "\r\n--" + boundary + "--\r\n");
            return Send(Target(page), body.ToArray(), "multipart/form-data; boundary=" + boundary);
        }

        private static void Write(Stream stream, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        private static Uri Target(Page page)
        {
            Match action = Regex.Match(page.Html, "<form[^>]*action=\"([^\"]*)\"");
            return action.Success ? new Uri(new Uri(page.Url), HttpUtility.HtmlDecode(action.Groups[1].Value)) : new Uri(page.Url);
        }

        private Page Send(Uri uri, string body)
        {
            return Send(uri, body == null ? null : Encoding.UTF8.GetBytes(body), "application/x-www-form-urlencoded");
        }

        private Page Send(Uri uri, byte[] body, string contentType)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
            request.CookieContainer = _cookies;
            request.AllowAutoRedirect = true;
            request.Timeout = 180000;
            if (body != null)
            {
                request.Method = "POST";
                request.ContentType = contentType;
                using (Stream stream = request.GetRequestStream())
                    stream.Write(body, 0, body.Length);
            }
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e)
            {
                if (e.Response == null)
                    throw;
                response = (HttpWebResponse)e.Response;
            }
            using (response)
            // read in the charset the answer names, as a browser does (HttpWebResponse takes ISO-8859-1 for text without one)
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), string.IsNullOrEmpty(response.CharacterSet) ? Encoding.UTF8 : Encoding.GetEncoding(response.CharacterSet)))
                return new Page(response.ResponseUri.ToString(), (int)response.StatusCode, reader.ReadToEnd());
        }
    }

    public sealed class Page
    {
        public string Url { get; private set; }
        public int Status { get; private set; }
        public string Html { get; private set; }
        public Dictionary<string, string> Fields { get; private set; }

        public Page(string url, int status, string html)
        {
            Url = url;
            Status = status;
            Html = html;
            Fields = new Dictionary<string, string>();
            foreach (Match input in Regex.Matches(html, "<input[^>]*>", RegexOptions.IgnoreCase))
            {
                string name = Attribute(input.Value, "name");
                if (name == null)
                    continue;
                string type = (Attribute(input.Value, "type") ?? "text").ToLowerInvariant();
                if (type == "submit" || type == "button" || type == "image")
                    continue;
                if ((type == "checkbox" || type == "radio") && input.Value.IndexOf("checked", StringComparison.OrdinalIgnoreCase) < 0)
                    continue;
                Fields[name] = Attribute(input.Value, "value") ?? (type == "checkbox" ? "on" : string.Empty);
            }
            foreach (Match select in Regex.Matches(html, "<select[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                Match selected = Regex.Match(select.Groups[2].Value, "<option[^>]*selected[^>]*value=\"([^\"]*)\"|<option[^>]*value=\"([^\"]*)\"[^>]*selected", RegexOptions.IgnoreCase);
                Match first = Regex.Match(select.Groups[2].Value, "<option[^>]*value=\"([^\"]*)\"", RegexOptions.IgnoreCase);
                string value = selected.Success ? selected.Groups[1].Value + selected.Groups[2].Value : first.Success ? first.Groups[1].Value : null;
                Fields[HttpUtility.HtmlDecode(select.Groups[1].Value)] = value == null ? null : HttpUtility.HtmlDecode(value);
            }
            foreach (Match area in Regex.Matches(html, "<textarea[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
                Fields[HttpUtility.HtmlDecode(area.Groups[1].Value)] = HttpUtility.HtmlDecode(area.Groups[2].Value.TrimStart('\r', '\n'));
        }

        // The text of a server label or other element by its client id.
        public string Text(string id)
        {
            Match m = Regex.Match(Html, "<(\\w+)[^>]*id=\"" + Regex.Escape(id) + "\"[^>]*>(.*?)</\\1>", RegexOptions.Singleline);
            return m.Success ? HttpUtility.HtmlDecode(Regex.Replace(m.Groups[2].Value, "<[^>]*>", string.Empty)).Trim() : null;
        }

        public string Value(string name)
        {
            string value;
            return Fields.TryGetValue(name, out value) ? value : null;
        }

        private static string Attribute(string tag, string name)
        {
            Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"", RegexOptions.IgnoreCase);
            return m.Success ? HttpUtility.HtmlDecode(m.Groups[1].Value) : null;
        }
    }
}
