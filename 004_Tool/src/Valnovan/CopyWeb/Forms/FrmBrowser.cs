using System;
using System.Windows.Forms;

namespace Valnovan.CopyWeb.Forms
{
    /// <summary>
    /// 登录浏览器: 打开要仿的网站登录, 关闭时保存页面的 Cookies 供下载使用
    /// </summary>
    public class FrmBrowser : Form
    {
        /// <summary>
        /// 登录后保存的 Cookies
        /// </summary>
        public static string Cookies = "";

        private readonly WebBrowser webBrowser;

        public FrmBrowser(string url)
        {
            webBrowser = new WebBrowser { Dock = DockStyle.Fill, ScriptErrorsSuppressed = true };
            Controls.Add(webBrowser);
            ClientSize = new System.Drawing.Size(960, 600);
            StartPosition = FormStartPosition.CenterParent;
            Text = url;
            FormClosing += FrmBrowser_FormClosing;
            webBrowser.Navigate(url);
        }

        /// <summary>
        /// 以模态方式显示在主窗口之上
        /// </summary>
        public void ShowForm(Form owner)
        {
            ShowDialog(owner);
        }

        /// <summary>
        /// 关闭时保存 Cookies; 没有页面时没有 Cookies
        /// </summary>
        private void FrmBrowser_FormClosing(object sender, FormClosingEventArgs e)
        {
            Cookies = webBrowser.Document == null ? "" : (webBrowser.Document.Cookie ?? "");
        }
    }
}
