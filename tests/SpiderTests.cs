/*
 * These UI-level tests drive the copy panel of the main window against a small HTTP site served on
 * loopback, then inspect the files saved under webfiles in a fresh temporary working directory.
 * Each test instance gets its own TestSite on a free port and its own directory. Dispose stops the
 * site, restores the previous current directory and deletes the folder. Copy fills in the address,
 * clicks download and pumps the message loop until the download button goes disabled and then
 * enabled again, which marks the end of a run. The remaining tests call helpers directly: the URL
 * check, charset detection, integer parsing and single-file download.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Tool.BaseClass;
using Valnovan.CopyWeb.Codes;
using Valnovan.CopyWeb.Forms;
using Valnovan.CopyWeb.Panels;
using Valnovan.Spider.Helper;
using Xunit;

namespace Valnovan.Tests
{
    /// <summary>
    /// 测试用的小网站: HttpListener 在 127.0.0.1 上提供页面和文件
    /// </summary>
    internal sealed class TestSite : IDisposable
    {
        /// <summary>
        /// The listener answers only under the Root prefix.
        /// </summary>
        private readonly HttpListener listener = new HttpListener();
        /// <summary>
        /// Files maps an absolute URL path such as "/css/main.css" to a content type and a body;
        /// Add overwrites an existing path.
        /// </summary>
        public readonly Dictionary<string, KeyValuePair<string, byte[]>> Files = new Dictionary<string, KeyValuePair<string, byte[]>>();
        public readonly string Root;

        public TestSite()
        {
            // Binding to port 0 makes the OS pick a free port. The probe is stopped again so
            // HttpListener can take that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Root = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Root);
            listener.Start();
            // Requests are answered on a background thread so the test thread stays free to pump
            // UI messages, and IsBackground keeps this thread from holding the process open.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Add(string path, string contentType, byte[] body)
        {
            Files[path] = new KeyValuePair<string, byte[]>(contentType, body);
        }

        private void Serve()
        {
            try
            {
                while (true)
                {
                    // GetContext blocks until a request arrives. It throws once Dispose closes the
                    // listener, and the catch below then ends the thread.
                    HttpListenerContext context = listener.GetContext();
                    KeyValuePair<string, byte[]> file;
                    // Only the path is matched, so a query string such as "?v=2" is ignored.
                    if (Files.TryGetValue(context.Request.Url.AbsolutePath, out file))
                    {
                        context.Response.ContentType = file.Key;
                        context.Response.OutputStream.Write(file.Value, 0, file.Value.Length);
                    }
                    else
                    {
                        // Any unregistered path is answered with 404 and an empty body.
                        context.Response.StatusCode = 404;
                    }
                    context.Response.Close();
                }
            }
            catch (Exception)
            {
                // 监听已停止
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }

    public class SpiderTests : IDisposable
    {
        /// <summary>
        /// The GBK encoding is used to write the test page and to read the saved copy back.
        /// </summary>
        private static readonly Encoding Gbk = Encoding.GetEncoding("GBK");
        private readonly string oldDirectory = Environment.CurrentDirectory;
        /// <summary>
        /// A new GUID per test instance keeps runs from sharing or overwriting each other's
        /// folders.
        /// </summary>
        private readonly string workDirectory = Path.Combine(Path.GetTempPath(), "valnovan-" + Guid.NewGuid().ToString("N"));
        private readonly TestSite site = new TestSite();

        public SpiderTests()
        {
            Directory.CreateDirectory(workDirectory);
            // Saved expects output under workDirectory/webfiles, so the copier's output follows
            // the current directory.
            Environment.CurrentDirectory = workDirectory;
        }

        public void Dispose()
        {
            site.Dispose();
            Environment.CurrentDirectory = oldDirectory;
            Directory.Delete(workDirectory, true);
        }

        /// <summary>
        /// Controls.Find searches nested containers, and Single throws unless exactly one control
        /// with that name exists under parent.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// 在主窗口的面板中填写网址, 点击开始下载, 处理消息直到下载结束
        /// </summary>
        private PanMain Copy(string url, Action<PanMain> configure = null)
        {
            MainForm form = new MainForm();
            form.Show();
            // The panel is read from FormEnter only after the form is shown, so showing MainForm
            // must set it.
            PanMain panel = FormEnter.PanelSpider;
            Find<TextBox>(panel, "tb_uri").Text = url;
            // configure runs after the address is filled in and before the click, so options set
            // there apply to this run.
            configure?.Invoke(panel);
            Button download = Find<Button>(panel, "bt_download");
            bool started = false, ended = false;
            // started turns true on the first disable; ended turns true only when the button is
            // re-enabled after that. For example, click, then disable, then finish and enable
            // gives ended; an enable with no prior disable is ignored.
            download.EnabledChanged += (sender, e) =>
            {
                started |= !download.Enabled;
                ended |= started && download.Enabled;
            };
            download.PerformClick();
            // DoEvents lets the UI thread handle queued updates, including the button changes the
            // handler watches; the loop gives up after 60 seconds.
            DateTime limit = DateTime.Now.AddSeconds(60);
            while (!ended && DateTime.Now < limit)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(ended, "the copy did not end");
            return panel;
        }

        private string Saved(string path)
        {
            return Path.Combine(workDirectory, "webfiles", path);
        }

        [Fact]
        public void ProgramShowsTheMainWindowWithThePanel()
        {
            // FormMain is cleared first, so the idle handler waits for the form the entry point
            // creates rather than one left from another test.
            FormEnter.FormMain = null;
            Form shown = null;
            PanMain panel = null;
            bool holdsPanel = false;
            EventHandler idle = null;
            // The handler runs inside the message loop started by Main. It detaches itself,
            // records what it sees and closes the form, so Main returns and the assertions below
            // can check the captured values.
            idle = (sender, e) =>
            {
                if (FormEnter.FormMain != null && FormEnter.FormMain.Visible)
                {
                    Application.Idle -= idle;
                    shown = FormEnter.FormMain;
                    panel = FormEnter.PanelSpider;
                    holdsPanel = shown.Contains(panel);
                    shown.Close();
                }
            };
            Application.Idle += idle;
            typeof(MainForm).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });

            Assert.IsType<MainForm>(shown);
            Assert.Same(AppState.FormShow, shown);
            Assert.Equal("Valnovan.Spider", shown.Text);
            Assert.IsType<FrmSpider>(panel);
            Assert.Same(AppState.FormSpider, panel);
            Assert.True(holdsPanel);
            Assert.Same(AppState.FormStart, FormEnter.FormStart);
        }

        [Fact]
        public void CopiesASiteWithRelativeLinks()
        {
            // The response header names no charset; only the meta tag says gbk. The page links a
            // stylesheet with a query string, a script, images in a style block, a body
            // background, an img tag, an embed and a style attribute.
            site.Add("/index.html", "text/html", Gbk.GetBytes(
                "<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=gbk\">" +
                "<link rel=\"stylesheet\" href=\"css/main.css?v=2\">" +
                "<script type=\"text/javascript\" src=\"js/app.js\"></script>" +
                "<style>.x{background:url('img/inline.png')}</style></head>" +
                "<body background=\"img/bg.gif\"><p>你好, 世界</p><img src=\"img/logo.png\">" +
                "<embed src=\"flash/movie.swf\"></embed><div style=\"background:url(img/div.png)\">x</div></body></html>"));
            site.Add("/css/main.css", "text/css", Encoding.UTF8.GetBytes("@import url(\"sub.css\");\nbody{background:url(../img/cssbg.png)}"));
            site.Add("/css/sub.css", "text/css", Encoding.UTF8.GetBytes("p{color:red}"));
            site.Add("/js/app.js", "text/javascript", Encoding.UTF8.GetBytes("var a = 1;"));
            site.Add("/flash/movie.swf", "application/x-shockwave-flash", new byte[] { 70, 87, 83 });
            foreach (string name in new[] { "inline.png", "bg.gif", "logo.png", "div.png", "cssbg.png" })
            {
                site.Add("/img/" + name, "image/png", Encoding.ASCII.GetBytes(name));
            }

            // The checks below show how links are rewritten: the query string is dropped from the
            // stylesheet link, images from img tags and background attributes go to images/,
            // images referenced from CSS or style attributes go to cssimg/, and js and flash keep
            // their folders.
            PanMain panel = Copy(site.Root + "index.html");

            string page = File.ReadAllText(Saved("index.html"), Gbk);
            Assert.Contains("你好, 世界", page);
            Assert.Contains("href=\"css/main.css\"", page);
            Assert.Contains("src=\"js/app.js\"", page);
            Assert.Contains("url(cssimg/inline.png)", page);
            Assert.Contains("background=\"images/bg.gif\"", page);
            Assert.Contains("<img src=\"images/logo.png\">", page);
            Assert.Contains("<embed src=\"flash/movie.swf\">", page);
            Assert.Contains("url(cssimg/div.png)", page);
            string css = File.ReadAllText(Saved("css/main.css"));
            Assert.Contains("@import url(sub.css)", css);
            // Inside main.css, "../img/cssbg.png" becomes "../cssimg/cssbg.png", still relative to
            // the css folder, and the @import loses its quotes.
            Assert.Contains("url(../cssimg/cssbg.png)", css);
            Assert.Equal("p{color:red}", File.ReadAllText(Saved("css/sub.css")));
            Assert.Equal("var a = 1;", File.ReadAllText(Saved("js/app.js")));
            Assert.Equal("logo.png", File.ReadAllText(Saved("images/logo.png")));
            Assert.Equal("bg.gif", File.ReadAllText(Saved("images/bg.gif")));
            Assert.Equal("inline.png", File.ReadAllText(Saved("cssimg/inline.png")));
            Assert.Equal("div.png", File.ReadAllText(Saved("cssimg/div.png")));
            Assert.Equal("cssbg.png", File.ReadAllText(Saved("cssimg/cssbg.png")));
            Assert.True(File.Exists(Saved("flash/movie.swf")));
            // Error.txt should not exist when every resource was found.
            Assert.False(File.Exists(Saved("Error.txt")));

            Assert.Equal("下载完成", panel.lb_msg.Text);
            Assert.True(panel.lb_msg.Visible);
            Assert.True(Find<Button>(panel, "bt_opendir").Visible);
            Assert.False(Find<Button>(panel, "bt_error").Visible);
            Assert.True(Find<TextBox>(panel, "tb_uri").Enabled);
            // RootWebSite joins workDirectory and "webfiles" with forward slashes.
            Assert.Equal(workDirectory + "/webfiles/", panel.CopyHelper.RootWebSite);
        }

        [Fact]
        public void AbsoluteLinksResolveAgainstTheBaseHref()
        {
            // The base href "/assets/" makes "a.css" and "a.png" resolve to /assets/, where the
            // site serves them, rather than to /page/.
            site.Add("/page/index.html", "text/html; charset=utf-8", Encoding.UTF8.GetBytes(
                "<html><head><base href=\"/assets/\"><link type=\"text/css\" href=\"a.css\"></head>" +
                "<body><img src=\"a.png\"></body></html>"));
            site.Add("/assets/a.css", "text/css", Encoding.UTF8.GetBytes("div{background:url(b.png)}"));
            site.Add("/assets/a.png", "image/png", new byte[] { 1 });
            site.Add("/assets/b.png", "image/png", new byte[] { 2 });

            Copy(site.Root + "page/index.html", panel =>
            {
                // As the expected "/css/a.css" shows, index 1 of cb_relativelyPath gives
                // root-relative links, and cb_htmlPath places the page under html/.
                Find<ComboBox>(panel, "cb_relativelyPath").SelectedIndex = 1;
                panel.cb_htmlPath.Text = "/html/";
            });

            string page = File.ReadAllText(Saved("html/index.html"));
            // The base tag is removed, because the rewritten links no longer depend on it.
            Assert.DoesNotContain("<base", page);
            Assert.Contains("href=\"/css/a.css\"", page);
            Assert.Contains("src=\"/images/a.png\"", page);
            Assert.Contains("url(/cssimg/b.png)", File.ReadAllText(Saved("css/a.css")));
            Assert.True(File.Exists(Saved("images/a.png")));
            Assert.True(File.Exists(Saved("cssimg/b.png")));
        }

        [Fact]
        public void RelativeLinksClimbOutOfTheHtmlFolder()
        {
            // With the default link style and the page saved in /html/, the links must climb one
            // level with "../" to reach css/ and js/ at the site root.
            site.Add("/index.html", "text/html; charset=utf-8", Encoding.UTF8.GetBytes("<link rel=\"stylesheet\" href=\"s.css\"><script src=\"s.js\"></script>"));
            site.Add("/s.css", "text/css", Encoding.UTF8.GetBytes(""));
            site.Add("/s.js", "text/javascript", Encoding.UTF8.GetBytes(""));

            Copy(site.Root + "index.html", panel => panel.cb_htmlPath.Text = "/html/");

            string page = File.ReadAllText(Saved("html/index.html"));
            Assert.Contains("href=\"../css/s.css\"", page);
            Assert.Contains("src=\"../js/s.js\"", page);
        }

        [Fact]
        public void ARefusedAddressEndsInError()
        {
            // missing.html is not registered, so the site answers 404. The run still ends, shows
            // the address in the message, saves no page and enables the download button again.
            PanMain panel = Copy(site.Root + "missing.html");

            Assert.Contains(site.Root + "missing.html", panel.lb_msg.Text);
            Assert.False(Find<Button>(panel, "bt_opendir").Visible);
            Assert.True(Find<Button>(panel, "bt_download").Enabled);
            Assert.False(File.Exists(Saved("index.html")));
        }

        [Fact]
        public void AMissingFileEndsInUiEndErrorAndIsLogged()
        {
            site.Add("/index.html", "text/html; charset=utf-8", Encoding.UTF8.GetBytes("<img src=\"gone.png\"><link rel=\"stylesheet\" href=\"gone.css\">"));
            // Error.txt is seeded with a line, so expecting exactly two lines afterwards shows the
            // log is rewritten rather than appended to.
            Directory.CreateDirectory(Saved(""));
            File.WriteAllText(Saved("Error.txt"), "old run");

            PanMain panel = Copy(site.Root + "index.html");

            string[] lines = File.ReadAllLines(Saved("Error.txt"));
            // The log has one line per missing resource; the order of the lines is not checked.
            Assert.Equal(2, lines.Length);
            Assert.Contains(lines, line => line.Contains(site.Root + "gone.css"));
            Assert.Contains(lines, line => line.Contains(site.Root + "gone.png"));
            Assert.True(Find<Button>(panel, "bt_error").Visible);
            Assert.True(Find<Button>(panel, "bt_opendir").Visible);
            Assert.False(File.Exists(Saved("images/gone.png")));
            // The page itself is still saved when some of its resources fail.
            Assert.True(File.Exists(Saved("index.html")));
        }

        [Fact]
        public void CheckUrlAcceptsOnlyAbsoluteHttpAddresses()
        {
            // Both http and https pass. Empty, relative and root-relative addresses and other
            // schemes such as ftp are rejected.
            Assert.True(new CopyHelper { UrlString = "http://127.0.0.1/a.html" }.CheckUrl());
            Assert.True(new CopyHelper { UrlString = "https://127.0.0.1/" }.CheckUrl());
            Assert.False(new CopyHelper { UrlString = "" }.CheckUrl());
            Assert.False(new CopyHelper { UrlString = "index.html" }.CheckUrl());
            Assert.False(new CopyHelper { UrlString = "/index.html" }.CheckUrl());
            Assert.False(new CopyHelper { UrlString = "ftp://127.0.0.1/a" }.CheckUrl());
        }

        [Fact]
        public void MetaCharsetIsDetectedWithSpacesAndSingleQuotes()
        {
            // The body is plain ASCII and the header gives no charset. The meta tag puts spaces
            // around "=" and uses single quotes, so detection must accept both.
            site.Add("/cyr.html", "text/html", Encoding.ASCII.GetBytes("<html><head><meta charset = 'windows-1251'></head></html>"));

            Assert.Equal("windows-1251", MySystemNet.getEncoding(site.Root + "cyr.html").WebName);
        }

        [Fact]
        public void HeaderCharsetDetectionFreesItsConnection()
        {
            site.Add("/gbk.html", "text/html; charset=gbk", Gbk.GetBytes("<html>中文</html>"));

            // Detection is repeated and followed by a content read on the same host, so a response
            // left open by an earlier request would show up here.
            Assert.Equal(Gbk.WebName, MySystemNet.getEncoding(site.Root + "gbk.html").WebName);
            Assert.Equal(Gbk.WebName, MySystemNet.getEncoding(site.Root + "gbk.html").WebName);
            Assert.Equal("<html>中文</html>", MySystemNet.GetContent(site.Root + "gbk.html", Gbk));
        }

        [Fact]
        public void TryParseIntFallsBackToTheDefault()
        {
            // "12秒" is not a plain integer, so the default 7 is returned; with null and no default
            // given, the result is 0.
            Assert.Equal(12, Utility.TryParseInt("12", 7));
            Assert.Equal(7, Utility.TryParseInt("12秒", 7));
            Assert.Equal(0, Utility.TryParseInt(null));
        }

        [Fact]
        public void DownLoadFileReturnsFalseAndLeavesNoFileForAMissingFile()
        {
            // The target sits in a sub folder that does not exist yet; after a 404, neither a file
            // nor a partial file may be left behind.
            string path = Path.Combine(workDirectory, "sub", "gone.png");

            Assert.False(new DownLoadFile().BeginRequest(site.Root + "gone.png", path, 5000));
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void LogInOpensTheBrowserAndKeepsNoCookiesWithoutAnEngine()
        {
            // Cookies is preset to "old", so the final empty string shows the click reset it.
            FrmBrowser.Cookies = "old";
            MainForm form = new MainForm();
            form.Show();
            Find<TextBox>(FormEnter.PanelSpider, "tb_uri").Text = site.Root;
            FrmBrowser browser = null;
            EventHandler idle = null;
            // This handler can only run if the click runs its own message loop before PerformClick
            // returns, as a modal dialog does. It closes the browser once it is visible, so the
            // click can return.
            idle = (sender, e) =>
            {
                browser = Application.OpenForms.OfType<FrmBrowser>().FirstOrDefault();
                if (browser != null && browser.Visible)
                {
                    Application.Idle -= idle;
                    browser.Close();
                }
            };
            Application.Idle += idle;
            Find<Button>(FormEnter.PanelSpider, "bt_setting").PerformClick();
            form.Close();

            Assert.NotNull(browser);
            // The browser's owner must be the main form that hosts the panel.
            Assert.Same(form, browser.Owner);
            Assert.Equal("", FrmBrowser.Cookies);
        }
    }
}
