using System;
using System.IO;
using System.Net;

namespace Tool.BaseClass
{
    /// <summary>
    /// 下载文件类
    /// </summary>
    public class DownLoadFile
    {
        /// <summary>
        /// 下载文件并保存到本地
        /// </summary>
        /// <param name="url">文件地址</param>
        /// <param name="path">保存路径</param>
        /// <param name="timeout">超时(毫秒)</param>
        /// <returns>成功返回 true; 失败返回 false, 不留下不完整的文件</returns>
        public bool BeginRequest(string url, string path, int timeout)
        {
            bool created = false;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Timeout = timeout;
                request.ReadWriteTimeout = timeout;
                request.Method = "GET";
                request.UserAgent = "Mozilla/4.0";
                using (WebResponse response = request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    created = true;
                    using (FileStream file = new FileStream(path, FileMode.Create, FileAccess.Write))
                    {
                        stream.CopyTo(file);
                    }
                }
                return true;
            }
            catch
            {
                if (created && File.Exists(path))
                {
                    try
                    {
                        File.Delete(path);
                    }
                    catch
                    {
                    }
                }
                return false;
            }
        }
    }
}
