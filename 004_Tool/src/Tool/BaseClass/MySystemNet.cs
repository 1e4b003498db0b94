/*
 * Static helpers that talk to web servers through HttpWebRequest and read two facts about the
 * local machine. GetContent downloads a page as text, unwraps gzip or deflate bodies according to
 * the response's Content-Encoding, and returns the exception message instead of throwing.
 * getEncoding first reads the charset from the Content-Type header. When that gives no usable
 * name, it calls getEncode with a fixed list of encodings, threading one ref string through the
 * calls; each call downloads the page through GetContent and scans its meta tags until a name is
 * set, and UTF-8 is the last resort. No state is kept between calls, and each method builds and
 * releases its own request.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Text.RegularExpressions;
using System.IO.Compression;


namespace Tool.BaseClass
{
    /// <summary>
    /// 访问网络类
    /// </summary>
    public class MySystemNet
    {
        /// <summary>
        /// 获取响应内容
        /// </summary>
        /// <param name="url">url</param>
        /// <param name="encoding">字符编码</param>
        /// <param name="cookies">cookies信息</param>
        /// <returns></returns>
        public static string GetContent(string url, Encoding encoding, string cookies = "")
        {
            string content = "";
            HttpWebRequest myHttpWebRequest = null;
            HttpWebResponse myHttpWebResponse = null;
            try
            {
                url = new Regex(@"([ ])", RegexOptions.IgnoreCase | RegexOptions.Singleline).Replace(url, "");

                myHttpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                // The header is set only for a non-empty string, so the default "" sends no
                // cookie.
                if (cookies != "")
                {
                    myHttpWebRequest.Headers.Set("cookie", cookies);
                }
                // Both limits are 30 000 ms: Timeout bounds the wait in GetResponse, and
                // ReadWriteTimeout bounds each read from the response stream.
                myHttpWebRequest.Timeout = 30000;
                myHttpWebRequest.ReadWriteTimeout = 30000;
                myHttpWebRequest.Method = "GET";
                // The header is added by hand and AutomaticDecompression is not set, so a
                // compressed body arrives still compressed and the branches below must unwrap it
                // themselves.
                myHttpWebRequest.Headers.Add("Accept-Encoding", "gzip, deflate");
                myHttpWebRequest.UserAgent = "Mozilla/4.0";


                // GetResponse throws WebException for non-success status codes as well as for
                // network errors; the catch below turns either into the returned text.
                myHttpWebResponse = (HttpWebResponse)myHttpWebRequest.GetResponse();

                // Content-Encoding picks the reader: gzip and deflate bodies get a decompression
                // stream between the network stream and the StreamReader, and anything else,
                // including an empty header, is read as is. The bytes are decoded with the
                // caller's encoding, and any charset the server declares is not consulted here.
                if (myHttpWebResponse.ContentEncoding.ToLower() == "gzip")
                {
                    using (Stream stream = myHttpWebResponse.GetResponseStream())
                    {
                        using (GZipStream gzip = new GZipStream(stream, CompressionMode.Decompress))
                        {
                            // The using blocks dispose from the inside out, and disposing the
                            // decompression stream also closes the network stream it wraps.
                            using (StreamReader streamReader = new StreamReader(gzip, encoding))
                            {
                                content = streamReader.ReadToEnd();
                            }
                        }
                    }
                }
                else if (myHttpWebResponse.ContentEncoding.ToLower() == "deflate")
                { 
                    using (Stream stream = myHttpWebResponse.GetResponseStream())
                    {
                        using (DeflateStream gzip = new DeflateStream(stream, CompressionMode.Decompress))
                        {
                            using (StreamReader streamReader = new StreamReader(gzip, encoding))
                            {
                                content = streamReader.ReadToEnd();
                            }
                        }
                    }
                }
                else
                {
                    using (Stream stream = myHttpWebResponse.GetResponseStream())
                    {
                        using (StreamReader streamReader = new StreamReader(stream, encoding))
                        {
                            content = streamReader.ReadToEnd();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // The exception message is returned as if it were the page body; getEncode, for
                // example, then simply finds no meta tag in it.
                content = ex.Message;
            }

            // The catch swallows every exception, so this cleanup runs after success and failure
            // alike; the null checks cover a failure that happens before the request or the
            // response exists.
            if (myHttpWebResponse != null)
            {
                myHttpWebResponse.Close();
            }
            if (myHttpWebRequest != null)
            {
                myHttpWebRequest.Abort();
            }

            return content;
        }

        /// <summary>
        /// 获取页面编码
        /// </summary>
        /// <param name="uri">链接地址</param>
        public static Encoding getEncoding(string uri)
        {
            // encode holds the charset name found so far; "" means none yet, and that is the
            // signal each getEncode call tests.
            string encode = "";
            Encoding e = null;
            try
            {
                HttpWebRequest myHttpWebRequest = (HttpWebRequest)WebRequest.Create(uri);

                myHttpWebRequest.Timeout = 30000;
                myHttpWebRequest.ReadWriteTimeout = 30000;
                myHttpWebRequest.Method = "GET";
                myHttpWebRequest.Headers.Add("Accept-Encoding", "gzip, deflate");
                myHttpWebRequest.UserAgent = "Mozilla/4.0";


                HttpWebResponse myHttpWebResponse = (HttpWebResponse)myHttpWebRequest.GetResponse();
                // Only the headers are read, so the response is closed at once to free its connection.
                myHttpWebResponse.Close();

                // A missing Content-Type header makes this line throw, and the empty catch leaves
                // encode empty so the page scan below runs.
                string contentType = myHttpWebResponse.Headers["content-type"].Trim();
                if (new Regex("charset", RegexOptions.IgnoreCase).Matches(contentType).Count > 0)
                {
                    // Spaces around '=' are collapsed first so the next pattern can match
                    // "charset=". For example, "text/html; charset = gb2312" becomes "text/html;
                    // charset=gb2312", and the next replace removes everything up to and including
                    // "charset=", leaving "gb2312".
                    contentType = new Regex(@"([ ]*)=([ ]*)", RegexOptions.IgnoreCase).Replace(contentType, "=");
                    encode = new Regex("(.*)charset=([^;]*?)").Replace(contentType, "").Trim();
                }
            }
            catch
            {

            }
            if (encode != "")
            {
                try
                {
                    // A name the runtime does not know makes GetEncoding throw; resetting encode
                    // to "" sends control to the page scan instead of keeping an unusable name.
                    e = Encoding.GetEncoding(encode);
                }
                catch
                {
                    encode = "";
                }
            }
            // This block is reached only when the header gave no usable charset. The calls run in
            // this order, and each one does nothing once encode is set, so the first encoding
            // whose downloaded page yields a meta charset decides. Until that happens, every call
            // downloads the page again, up to ten times.
            if (e == null)
            {
                getEncode(ref encode, uri, Encoding.Default);
                getEncode(ref encode, uri, Encoding.UTF8);
                getEncode(ref encode, uri, Encoding.ASCII);
                getEncode(ref encode, uri, Encoding.Unicode);
                getEncode(ref encode, uri, Encoding.BigEndianUnicode);
                getEncode(ref encode, uri, Encoding.UTF32);
                getEncode(ref encode, uri, Encoding.UTF7);
                getEncode(ref encode, uri, Encoding.GetEncoding("GB2312"));
                getEncode(ref encode, uri, Encoding.GetEncoding("BIG5"));
                getEncode(ref encode, uri, Encoding.GetEncoding("GBK"));

                if (encode != "")
                {
                    // The listed names go straight to GetEncoding; any other name, such as one
                    // taken from a charset attribute, is tried inside a try, so an unknown name
                    // leaves e null.
                    switch (encode.ToUpper())
                    {
                        case "GBK":
                        case "UTF-8":
                        case "GB2312":
                        case "BIG5":
                        case "UNICODE":
                        case "ASCII":
                            e = Encoding.GetEncoding(encode);
                            break;
                        default:
                            try
                            {
                                e = Encoding.GetEncoding(encode);
                            }
                            catch
                            {

                            }
                            break;
                    }

                }
            }

            // Whatever failed above, the method never returns null, because UTF-8 is the final
            // default.
            if (e == null)
            {
                e = Encoding.GetEncoding("UTF-8");
            }

            return e;
        }

        /// <summary>
        /// 获取本地的外网IP
        /// </summary>
        /// <returns></returns>
        public static string getLocalIP()
        {
            // The method returns "" when the request fails or when the reply does not pass the
            // check below.
            string ip = "";
            try
            {
                using (WebClient client = new WebClient())
                {
                    ip = client.DownloadString("http://www.coridc.com/ip");
                    // The pattern is not anchored, so the whole downloaded text is returned, not
                    // only the matched address, as long as four dot-separated groups of 1 to 3
                    // digits appear somewhere in it.
                    if (!Regex.IsMatch(ip, "[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}"))
                    {
                        ip = "";
                    }
                }
            }
            catch
            {

            }
            return ip;
        }

        /// <summary>
        /// 获取本地MAC地址
        /// </summary>
        /// <returns></returns>
        public static string getLocalMAC()
        {
            // The method returns "" if the WMI query fails or if no adapter reports IPEnabled as
            // true.
            string info = "";
            try
            {
                System.Management.ManagementObjectSearcher query = new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration");

                System.Management.ManagementObjectCollection queryCollection = query.Get();

                // info is overwritten on every match, so with several IP-enabled adapters the last
                // one the query enumerates wins.
                foreach (System.Management.ManagementObject mo in queryCollection)
                {
                    // The boolean WMI property is compared through its ToString(), which gives
                    // "True" for an enabled adapter.
                    if (mo["IPEnabled"].ToString() == "True")
                    {
                        info = mo["MacAddress"].ToString();

                    }
                }

            }
            catch
            {

            }
            return info;
        }

        /// <summary>
        /// Posts form data and returns the response body. Unlike GetContent, this method has no
        /// catch, so network errors and non-success statuses reach the caller as exceptions.
        /// </summary>
        public static string PostDataContent(string url, string postData)
        {
            // ASCIIEncoding turns each non-ASCII character into '?', so postData must already be
            // URL-encoded; the byte count used for ContentLength then equals the character count.
            byte[] byteData = new ASCIIEncoding().GetBytes(postData);
            HttpWebRequest myHttpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            myHttpWebRequest.Timeout = 30000;
            myHttpWebRequest.ReadWriteTimeout = 30000;
            myHttpWebRequest.Method = "POST";
            myHttpWebRequest.ContentType = "application/x-www-form-urlencoded";
            // ContentLength has to be set before GetRequestStream is called, which is why it is
            // assigned before the try.
            myHttpWebRequest.ContentLength = byteData.Length;
            HttpWebResponse myHttpWebResponse = null;
            string content;
            // The cleanup sits in finally, so the response and the connection are released when
            // writing or reading throws as well.
            try
            {
                Stream newStream = myHttpWebRequest.GetRequestStream();
                newStream.Write(byteData, 0, byteData.Length);
                newStream.Close();

                // 读取返回的结果
                myHttpWebResponse = (HttpWebResponse)myHttpWebRequest.GetResponse();
                // The body is always decoded as UTF-8, whatever charset the response declares.
                StreamReader sr = new StreamReader(myHttpWebResponse.GetResponseStream(), Encoding.UTF8);
                content = sr.ReadToEnd();
                sr.Close();
                sr.Dispose();
            }
            finally
            {
                if (myHttpWebResponse != null)
                {
                    myHttpWebResponse.Close();
                }
                if (myHttpWebRequest != null)
                {
                    myHttpWebRequest.Abort();
                }
            }

            return content;
        }

        /// <summary>
        /// 判断远程文件是否存在
        /// </summary>
        /// <param name="fileUrl"></param>
        /// <returns></returns>
        public static bool RemoteFileExists(string fileUrl)
        {
            bool result = false;
            WebResponse response = null;
            HttpWebRequest request = null;
            try
            {
                // A full GET is sent, but only whether a response arrives is used; the body is
                // never read, and finally closes the response.
                request = (HttpWebRequest)WebRequest.Create(fileUrl);
                request.Timeout = 30000;
                request.ReadWriteTimeout = 30000;
                request.Method = "GET";
                request.Headers.Add("Accept-Encoding", "gzip, deflate");
                request.UserAgent = "Mozilla/4.0";

                response = request.GetResponse();//获取网络资源响应
                // Any response counts as the file existing. GetResponse throws for 4xx and 5xx
                // statuses, DNS failures and timeouts, and all of these land in the catch as
                // false. Redirects are followed by default, so the final target decides.
                result = response != null;


            }
            catch
            {
                result = false;
            }
            finally
            {
                if (response != null)
                {
                    response.Close();
                }
                if (request != null)
                {
                    request.Abort();
                }
            }
            return result;
        }

        /// <summary>
        /// 保存到本地
        /// </summary>
        /// <param name="url"></param>
        /// <param name="path"></param>
        /// <param name="timeout"></param>
        /// <returns></returns>
        public static bool SaveFile(string url, string path, int timeout)
        {
            // The download and its result are left entirely to DownLoadFile.BeginRequest; this
            // method's parameters (string, string, int) and bool return match MathDelegate.
            return new DownLoadFile().BeginRequest(url, path, timeout);
        }

        /// <summary>
        /// 获取页面编码
        /// </summary>
        /// <param name="encode">编码</param>
        /// <param name="uri">链接地址</param>
        /// <param name="encoding">Encoding编码库类</param>
        private static void getEncode(ref string encode, string uri, Encoding encoding)
        {
            // Doing nothing once encode is set is what lets getEncoding chain its calls: only the
            // first call that finds a name has any effect.
            if (encode == "")
            {
                // The page is fetched again and decoded with the given encoding. If the fetch
                // fails, htmlData holds an exception message, which matches none of the patterns
                // below.
                string htmlData = MySystemNet.GetContent(uri, encoding);

                // GBK
                if (new Regex("<meta(.*?)GBK(.*?)>", RegexOptions.IgnoreCase).Matches(htmlData).Count > 0)
                {
                    // The fixed names are tested in this order, and the first hit wins. Each
                    // pattern needs "<meta" and the name on the same line, because '.' does not
                    // cross a newline without Singleline. For example, <meta content="text/html;
                    // charset=gb2312"> fails the GBK and UTF-8 tests and sets "GB2312".
                    encode = "GBK";
                }
                    // UTF-8
                else if (new Regex("<meta(.*?)UTF-8(.*?)>", RegexOptions.IgnoreCase).Matches(htmlData).Count > 0)
                {
                    encode = "UTF-8";
                }
                    // GB2312
                else if (new Regex("<meta(.*?)GB2312(.*?)>", RegexOptions.IgnoreCase).Matches(htmlData).Count > 0)
                {
                    encode = "GB2312";
                }
                    // BIG5
                else if (new Regex("<meta(.*?)BIG5(.*?)>", RegexOptions.IgnoreCase).Matches(htmlData).Count > 0)
                {
                    encode = "BIG5";
                }
                    // Unicode
                else if (new Regex("<meta(.*?)Unicode(.*?)>", RegexOptions.IgnoreCase).Matches(htmlData).Count > 0)
                {
                    encode = "Unicode";
                }
                    // ASCII
                else if (new Regex("<meta(.*?)ASCII(.*?)>", RegexOptions.IgnoreCase).Matches(htmlData).Count > 0)
                {
                    encode = "ASCII";
                }
                    // BIG5
                else if (new Regex("<meta(.*?)BIG5(.*?)>", RegexOptions.IgnoreCase).Matches(htmlData).Count > 0)
                {
                    encode = "BIG5";
                }
                    // charset
                else if (new Regex("<meta(.*?)charset(.*?)>", RegexOptions.IgnoreCase).Matches(htmlData).Count > 0)
                {
                    // This branch is reached only when no listed name appeared, as on a page
                    // declaring charset=euc-jp; only the first matching meta tag is examined.
                    string mc = Common.formatString(new Regex("<meta(.*?)charset(.*?)>", RegexOptions.IgnoreCase).Matches(htmlData)[0].Value.Trim());
                    // Two forms are tried on the formatted tag text: a quoted value, as in
                    // charset="shift_jis", and then an unquoted value that runs up to the next
                    // quote, as in content="text/html; charset=euc-jp". If neither matches, encode
                    // stays "" and getEncoding's next call tries another encoding.
                    if (new Regex("(?<=charset=\")(.*?)(?=\")", RegexOptions.IgnoreCase).Matches(mc).Count > 0)
                    {
                        encode = new Regex("(?<=charset=\")(.*?)(?=\")", RegexOptions.IgnoreCase).Matches(mc)[0].Value.Trim();
                    }
                    else if (new Regex("(?<=charset=)(.*?)(?=\")", RegexOptions.IgnoreCase).Matches(mc).Count > 0)
                    {
                        encode = new Regex("(?<=charset=)(.*?)(?=\")", RegexOptions.IgnoreCase).Matches(mc)[0].Value.Trim();
                    }
                }
            }
        }
    }
}
