/*
 * Lets the user enter a page URL and choose download settings, then hands them to a CopyHelper
 * that runs the download into local folders. PanMain_Load binds every combo box to a list of
 * ComboxItem entries and makes the folder and file-name boxes editable. bt_download_Click copies
 * those values into a new CopyHelper kept in the public CopyHelper field, which the open-folder
 * and error-log buttons read later. backgroundWorker_ProgressChanged turns progress reports, each
 * tagged with an event kind, into UI state: inputs are locked while a run is going, the bar and
 * status label are updated, and result buttons appear when it ends.
 */
#region

using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Valnovan.CopyWeb.Codes;
using Valnovan.Core.Tools;
using Valnovan.CopyWeb.Forms;
using Tool.BaseClass;

#endregion

namespace Valnovan.CopyWeb.Panels
{
    /// <summary>
    /// Holds no download logic of its own; it collects settings into CopyHelper and reacts only to
    /// the event kind carried by each progress report.
    /// </summary>
    public class PanMain : UserControl
    {
        /// <summary>
        /// Replaced with a fresh instance on every download click. bt_opendir_Click and
        /// bt_error_Click read its RootWebSite, and their buttons become visible only after a UiEnd
        /// or UiEndError report.
        /// </summary>
        public CopyHelper CopyHelper;

        /// <summary>
        /// Never assigned in InitializeComponent, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components;

        #region private Control

        private GroupBox gbSoftwareDescription;
        private Label lb_intro;

        private GroupBox gbOperater;
        /// <summary>
        /// Hidden by the designer; it first appears when a Begin report arrives.
        /// </summary>
        public Label lb_msg;
        private GroupBox gbMainOperating;
        private Button bt_setting;
        private ComboBox cb_timeout;
        private Label lblTimeout;
        private Label lblWebUrl;
        private TextBox tb_uri;
        private Label lblCssCode;
        private ComboBox cb_pagecode;
        private Label lblRelatively;
        private Label lblPageCode;
        private ComboBox cb_relativelyPath;
        private ComboBox cb_csscode;
        private Label lblTitleName;
        private GroupBox gbOperating;
        public ComboBox cb_htmlName;
        private Label lblHtmlName;
        public ComboBox cb_picturePath;
        private Label lblPagePicture;
        private Label lblHtml;
        public ComboBox cb_htmlPath;
        private Label lblFlash;
        private Label lblCss;
        public ComboBox cb_cssPath;
        public ComboBox cb_flashPath;
        private Label lblJs;
        public ComboBox cb_jsPath;
        private Label lblBackgroundImage;
        public ComboBox cb_imagePath;
        private GroupBox gbIntroduction;
        private Button btnError;
        private Button bt_opendir;
        private Button bt_download;
        private Button bt_error;
        private ProgressBar pb_load;
        public ComboBox cmbWorkDir;
        private Label label1;

        #endregion

        public PanMain()
        {
            InitializeComponent();
        }

        #region 事件

        /// <summary>
        /// Runs once when the control loads and fills each combo box before the user can interact
        /// with it. Each combo shows ComboxItem.DisplayText and returns ComboxItem.RealValue as
        /// SelectedValue, and SelectedIndex 0 preselects the first entry.
        /// </summary>
        private void PanMain_Load(object sender, EventArgs e)
        {
            #region 加载下拉框内容

            // The value "0" means a relative reference and "1" an absolute one; that string is
            // what CopyHelper.RelativelyPath receives.
            ArrayList aryBaseInfo = new ArrayList {new ComboxItem("相对路径", "0"), new ComboxItem("绝对路径", "1")};
            cb_relativelyPath.DataSource = aryBaseInfo;
            cb_relativelyPath.DisplayMember = "DisplayText";
            cb_relativelyPath.ValueMember = "RealValue";
            cb_relativelyPath.SelectedIndex = 0;

            // The timeout values are seconds as strings, from 10 to 60 in steps of 5. The first
            // entry, "10", is the default passed to CopyHelper.TimeOut.
            ArrayList aryData = new ArrayList
                                    {
                                        new ComboxItem("10秒", "10"),
                                        new ComboxItem("15秒", "15"),
                                        new ComboxItem("20秒", "20"),
                                        new ComboxItem("25秒", "25"),
                                        new ComboxItem("30秒", "30"),
                                        new ComboxItem("35秒", "35"),
                                        new ComboxItem("40秒", "40"),
                                        new ComboxItem("45秒", "45"),
                                        new ComboxItem("50秒", "50"),
                                        new ComboxItem("55秒", "55"),
                                        new ComboxItem("60秒", "60"),
                                    };

            //正式初使化数据	

            cb_timeout.DataSource = aryData;
            cb_timeout.DisplayMember = "DisplayText";
            cb_timeout.ValueMember = "RealValue";
            cb_timeout.SelectedIndex = 0;

            // Each path box gets a single default entry and is then switched to DropDown,
            // overriding the designer's DropDownList. This lets the user type a different folder,
            // which is why bt_download_Click reads .Text rather than SelectedValue for these
            // boxes.
            ArrayList aryBaseInfo1 = new ArrayList { new ComboxItem("/", "/") };
            cb_htmlPath.DataSource = aryBaseInfo1;
            cb_htmlPath.DisplayMember = "DisplayText";
            cb_htmlPath.ValueMember = "RealValue";
            cb_htmlPath.SelectedIndex = 0;
            cb_htmlPath.DropDownStyle = ComboBoxStyle.DropDown;

            // The HTML file name is editable in the same way; index.html is only the preset.
            ArrayList aryBaseInfo6 = new ArrayList { new ComboxItem("index.html", "index.html") };
            cb_htmlName.DataSource = aryBaseInfo6;
            cb_htmlName.DisplayMember = "DisplayText";
            cb_htmlName.ValueMember = "RealValue";
            cb_htmlName.SelectedIndex = 0;
            cb_htmlName.DropDownStyle = ComboBoxStyle.DropDown;


            ArrayList aryBaseInfo2 = new ArrayList { new ComboxItem("/js/", "/js/") };
            cb_jsPath.DataSource = aryBaseInfo2;
            cb_jsPath.DisplayMember = "DisplayText";
            cb_jsPath.ValueMember = "RealValue";
            cb_jsPath.SelectedIndex = 0;
            cb_jsPath.DropDownStyle = ComboBoxStyle.DropDown;

            ArrayList aryBaseInfo3 = new ArrayList { new ComboxItem("/css/", "/css/") };
            cb_cssPath.DataSource = aryBaseInfo3;
            cb_cssPath.DisplayMember = "DisplayText";
            cb_cssPath.ValueMember = "RealValue";
            cb_cssPath.SelectedIndex = 0;
            cb_cssPath.DropDownStyle = ComboBoxStyle.DropDown;

            ArrayList aryBaseInfo4 = new ArrayList { new ComboxItem("/cssimg/", "/cssimg/") };
            cb_imagePath.DataSource = aryBaseInfo4;
            cb_imagePath.DisplayMember = "DisplayText";
            cb_imagePath.ValueMember = "RealValue";
            cb_imagePath.SelectedIndex = 0;
            cb_imagePath.DropDownStyle = ComboBoxStyle.DropDown;

            ArrayList aryBaseInfo5 = new ArrayList { new ComboxItem("/images/", "/images/") };
            cb_picturePath.DataSource = aryBaseInfo5;
            cb_picturePath.DisplayMember = "DisplayText";
            cb_picturePath.ValueMember = "RealValue";
            cb_picturePath.SelectedIndex = 0;
            cb_picturePath.DropDownStyle = ComboBoxStyle.DropDown;

            // The work directory box follows the same editable-default pattern with /webfiles/ as
            // its preset.
            var aryBaseInfo8 = new ArrayList { new ComboxItem("/webfiles/", "/webfiles/") };
            cmbWorkDir.DataSource = aryBaseInfo8;
            cmbWorkDir.DisplayMember = "DisplayText";
            cmbWorkDir.ValueMember = "RealValue";
            cmbWorkDir.SelectedIndex = 0;
            cmbWorkDir.DropDownStyle = ComboBoxStyle.DropDown;

            ArrayList aryBaseInfo7 = new ArrayList { new ComboxItem("/flash/", "/flash/") };
            cb_flashPath.DataSource = aryBaseInfo7;
            cb_flashPath.DisplayMember = "DisplayText";
            cb_flashPath.ValueMember = "RealValue";
            cb_flashPath.SelectedIndex = 0;
            cb_flashPath.DropDownStyle = ComboBoxStyle.DropDown;

            // The first entry's value "0" stands for automatic detection; the other values are
            // encoding names. For example, the UNICODE entry passes "Unicode".
            ArrayList lst = new ArrayList
                                {
                                    new ComboxItem("系统自动检测", "0"),
                                    new ComboxItem("ASCII", "ASCII"),
                                    new ComboxItem("UTF-8", "UTF-8"),
                                    new ComboxItem("UNICODE", "Unicode"),
                                    new ComboxItem("GBK", "GBK"),
                                    new ComboxItem("GB2312", "GB2312"),
                                    new ComboxItem("BIG5", "BIG5"),
                                };
            cb_pagecode.DataSource = lst;
            cb_pagecode.DisplayMember = "DisplayText";
            cb_pagecode.ValueMember = "RealValue";
            cb_pagecode.SelectedIndex = 0;

            // This builds a separate list rather than reusing lst. Two combos bound to the same
            // list object share one CurrencyManager, so picking a CSS encoding would also change
            // the page encoding.
            ArrayList lst1 = new ArrayList
                                 {
                                     new ComboxItem("系统自动检测", "0"),
                                     new ComboxItem("ASCII", "ASCII"),
                                     new ComboxItem("UTF-8", "UTF-8"),
                                     new ComboxItem("UNICODE", "Unicode"),
                                     new ComboxItem("GBK", "GBK"),
                                     new ComboxItem("GB2312", "GB2312"),
                                     new ComboxItem("BIG5", "BIG5"),
                                 };
            cb_csscode.DataSource = lst1;
            cb_csscode.DisplayMember = "DisplayText";
            cb_csscode.ValueMember = "RealValue";
            cb_csscode.SelectedIndex = 0;

            #endregion

            tb_uri.Focus();
            // Overwrites the designer's placeholder text in lb_intro with the full description.
            lb_intro.Text =
                @"奥创仿站工具是一款简单好用的网页下载工具，本工具能够自动检测网页编码，远程下载网页，同时支持同域名和跨域名下载CSS文件、JS文件、Flash文件，并能够从网页和CSS文件中分析图片和背景图片文件下载到本地，可以对不同文件实现自动归档，仿站人员必备。";
        }

        /// <summary>
        /// Also reached from tb_uri_KeyUp when Enter is pressed, so both paths share one URL check.
        /// </summary>
        private void bt_setting_Click(object sender, EventArgs e)
        {
            try
            {
                // The Uri constructor throws for text that is not an absolute URI, including an
                // empty box. The catch turns that into a message instead of opening the browser
                // form.
                new Uri(tb_uri.Text);
                new FrmBrowser(tb_uri.Text).ShowForm(FormEnter.FormMain);
            }
            catch
            {
                MessageBox.Show("请输入正确的网址");
            }
        }

        /// <summary>
        /// Reads the settings into a new CopyHelper and starts it. Locking the inputs and showing
        /// progress happen later, in the UiStart case of backgroundWorker_ProgressChanged, not
        /// here.
        /// </summary>
        private void bt_download_Click(object sender, EventArgs e)
        {
            // The editable boxes contribute their typed .Text. The fixed-list boxes contribute
            // SelectedValue, which is the RealValue string, for example "10" for the timeout or
            // "0" for auto-detected encoding.
            CopyHelper = new CopyHelper
                             {
                                 UrlString = tb_uri.Text.Trim(),
                                 HtmlPath = cb_htmlPath.Text.Trim(),
                                 HtmlName = cb_htmlName.Text.Trim(),
                                 JsPath = cb_jsPath.Text.Trim(),
                                 CssPath = cb_cssPath.Text.Trim(),
                                 ImagePath = cb_imagePath.Text.Trim(),
                                 PicturePath = cb_picturePath.Text.Trim(),
                                 FlashPath = cb_flashPath.Text.Trim(),
                                 TimeOut = cb_timeout.SelectedValue.ToString().Trim(),
                                 RelativelyPath = cb_relativelyPath.SelectedValue.ToString().Trim(),
                                 PageCode = cb_pagecode.SelectedValue.ToString().Trim(),
                                 CssCode = cb_csscode.SelectedValue.ToString().Trim(),
                                 WorkDir = cmbWorkDir.Text.Trim()
                             };

            // Nothing is started when CheckUrl returns false; the same message as the browse
            // button is shown instead.
            if (CopyHelper.CheckUrl())
            {
                CopyHelper.StartAction();
            }
            else
            {
                MessageBox.Show("请输入正确的网址");
            }
        }

        /// <summary>
        /// Depends on CopyHelper having been set by a download run.
        /// </summary>
        private void bt_opendir_Click(object sender, EventArgs e)
        {
            // Forward slashes become backslashes before the folder is opened through the shell.
            // For example, "D:/site/" becomes "D:\site\".
            Process.Start(CopyHelper.RootWebSite.Replace("/", "\\"));
        }

        /// <summary>
        /// Looks for Error.txt directly inside RootWebSite; when the file is absent the click does
        /// nothing.
        /// </summary>
        private void bt_error_Click(object sender, EventArgs e)
        {
            string text = Path.Combine(CopyHelper.RootWebSite, "Error.txt").Replace("/", "\\");
            if (File.Exists(text))
            {
                // The "/select," argument makes Explorer open the containing folder with Error.txt
                // highlighted.
                Process.Start("explorer", "/select," + text);
            }
        }

        private void btnError_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// KeyUp fires once per release, so pressing Enter triggers a single URL check and browser
        /// open.
        /// </summary>
        private void tb_uri_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Null sender and args are passed because bt_setting_Click uses neither.
                bt_setting_Click(null, null);
            }
        }

        #endregion

        #region 实现Core层中下载完成后的函数

        /// <summary>
        /// The handler's body reads and writes controls, so it has to run on the UI thread. Every
        /// state change of the panel during a run comes from the Event value of the ReportProgress
        /// in UserState.
        /// </summary>
        public void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            var percentage = e.ProgressPercentage;
            // UserState must be a ReportProgress. Each case then reads only the sub-object that
            // matches its event, such as Begin for Begin or UiEnd for UiEnd.
            var reportProgress = (ReportProgress) e.UserState;
            switch (reportProgress.Event)
            {
                // Begin hides the bar but reveals lb_msg, which starts out hidden from the
                // designer. Assigning pb_load.Value throws unless percentage lies within the bar's
                // Minimum and Maximum (0 to 100 by default).
                case MyEnum.MyEvent.Begin:
                    pb_load.Value = percentage;
                    pb_load.Visible = false;
                    lb_msg.Text = reportProgress.Begin.message;
                    lb_msg.Visible = true;
                    break;

                // This case unlocks the inputs and hides all result buttons. Unlike Error, it
                // leaves pb_load.Value unchanged.
                case MyEnum.MyEvent.DeleteError:
                    pb_load.Visible = false;
                    bt_opendir.Visible = false;
                    bt_setting.Enabled = true;
                    bt_download.Enabled = true;
                    btnError.Visible = false;
                    bt_error.Visible = false;
                    tb_uri.Enabled = true;
                    cb_relativelyPath.Enabled = true;
                    cb_timeout.Enabled = true;
                    cb_csscode.Enabled = true;
                    cb_pagecode.Enabled = true;
                    cb_htmlName.Enabled = true;
                    cb_htmlPath.Enabled = true;
                    cb_flashPath.Enabled = true;
                    cb_cssPath.Enabled = true;
                    cb_jsPath.Enabled = true;
                    cb_imagePath.Enabled = true;
                    cb_picturePath.Enabled = true;
                    lb_msg.Text = reportProgress.DeleteError.message;
                    break;

                // Error resets the bar to 0 and unlocks the inputs. It leaves bt_error and
                // btnError as UiStart set them, which is hidden.
                case MyEnum.MyEvent.Error:
                    pb_load.Value = 0;
                    pb_load.Visible = false;
                    bt_opendir.Visible = false;
                    bt_setting.Enabled = true;
                    bt_download.Enabled = true;
                    tb_uri.Enabled = true;
                    cb_relativelyPath.Enabled = true;
                    cb_timeout.Enabled = true;
                    cb_csscode.Enabled = true;
                    cb_pagecode.Enabled = true;
                    cb_htmlName.Enabled = true;
                    cb_htmlPath.Enabled = true;
                    cb_flashPath.Enabled = true;
                    cb_cssPath.Enabled = true;
                    cb_jsPath.Enabled = true;
                    cb_imagePath.Enabled = true;
                    cb_picturePath.Enabled = true;
                    lb_msg.Text = reportProgress.Error.message;
                    break;

                // This is the only case that changes neither the enabled state nor button
                // visibility; it advances the bar and updates the status text.
                case MyEnum.MyEvent.Message:
                    pb_load.Value = percentage;
                    pb_load.Visible = true;
                    lb_msg.Text = reportProgress.Message.message;
                    break;

                // This is a normal finish: the bar is reset and hidden, the inputs are unlocked,
                // and bt_opendir is shown so the result folder can be opened.
                case MyEnum.MyEvent.UiEnd:
                    pb_load.Value = 0;
                    pb_load.Visible = false;
                    bt_opendir.Visible = true;
                    bt_setting.Enabled = true;
                    bt_download.Enabled = true;
                    tb_uri.Enabled = true;
                    cb_relativelyPath.Enabled = true;
                    cb_timeout.Enabled = true;
                    cb_csscode.Enabled = true;
                    cb_pagecode.Enabled = true;
                    cb_htmlName.Enabled = true;
                    cb_htmlPath.Enabled = true;
                    cb_flashPath.Enabled = true;
                    cb_cssPath.Enabled = true;
                    cb_jsPath.Enabled = true;
                    cb_imagePath.Enabled = true;
                    cb_picturePath.Enabled = true;
                    lb_msg.Text = reportProgress.UiEnd.message;
                    break;

                // Same as UiEnd, except the report decides whether the two error buttons appear.
                case MyEnum.MyEvent.UiEndError:
                    pb_load.Value = 0;
                    pb_load.Visible = false;
                    bt_opendir.Visible = true;
                    bt_setting.Enabled = true;
                    bt_download.Enabled = true;
                    tb_uri.Enabled = true;
                    cb_relativelyPath.Enabled = true;
                    cb_timeout.Enabled = true;
                    cb_csscode.Enabled = true;
                    cb_pagecode.Enabled = true;
                    cb_htmlName.Enabled = true;
                    cb_htmlPath.Enabled = true;
                    cb_flashPath.Enabled = true;
                    cb_cssPath.Enabled = true;
                    cb_jsPath.Enabled = true;
                    cb_imagePath.Enabled = true;
                    cb_picturePath.Enabled = true;
                    // A single flag drives both buttons, so they are always shown or hidden
                    // together.
                    bt_error.Visible = btnError.Visible = reportProgress.UiEndError.showErrorButton;
                    lb_msg.Text = reportProgress.UiEndError.message;
                    break;

                // UiStart locks the URL box, both action buttons and the option boxes, so settings
                // cannot be edited while a run is in progress. It also hides any result buttons
                // left from a previous run.
                case MyEnum.MyEvent.UiStart:
                    pb_load.Value = percentage;
                    pb_load.Visible = true;
                    bt_opendir.Visible = false;
                    btnError.Visible = false;
                    bt_error.Visible = false;
                    bt_setting.Enabled = false;
                    bt_download.Enabled = false;
                    tb_uri.Enabled = false;
                    cb_relativelyPath.Enabled = false;
                    cb_timeout.Enabled = false;
                    cb_csscode.Enabled = false;
                    cb_pagecode.Enabled = false;
                    cb_htmlName.Enabled = false;
                    cb_htmlPath.Enabled = false;
                    cb_flashPath.Enabled = false;
                    cb_cssPath.Enabled = false;
                    cb_jsPath.Enabled = false;
                    cb_imagePath.Enabled = false;
                    cb_picturePath.Enabled = false;
                    lb_msg.Text = reportProgress.UiStart.message;
                    break;
            }
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only when called from Dispose rather than
            // a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the controls are created and placed, then resumed at the end.
        /// Every combo box is set to DropDownList here; PanMain_Load later switches the path and
        /// file-name boxes to DropDown.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbSoftwareDescription = new System.Windows.Forms.GroupBox();
            this.lb_intro = new System.Windows.Forms.Label();
            this.gbOperater = new System.Windows.Forms.GroupBox();
            this.lb_msg = new System.Windows.Forms.Label();
            this.gbMainOperating = new System.Windows.Forms.GroupBox();
            this.bt_setting = new System.Windows.Forms.Button();
            this.cb_timeout = new System.Windows.Forms.ComboBox();
            this.lblTimeout = new System.Windows.Forms.Label();
            this.lblWebUrl = new System.Windows.Forms.Label();
            this.tb_uri = new System.Windows.Forms.TextBox();
            this.lblCssCode = new System.Windows.Forms.Label();
            this.cb_pagecode = new System.Windows.Forms.ComboBox();
            this.lblRelatively = new System.Windows.Forms.Label();
            this.lblPageCode = new System.Windows.Forms.Label();
            this.cb_relativelyPath = new System.Windows.Forms.ComboBox();
            this.cb_csscode = new System.Windows.Forms.ComboBox();
            this.lblTitleName = new System.Windows.Forms.Label();
            this.gbOperating = new System.Windows.Forms.GroupBox();
            this.cb_htmlName = new System.Windows.Forms.ComboBox();
            this.lblHtmlName = new System.Windows.Forms.Label();
            this.cb_picturePath = new System.Windows.Forms.ComboBox();
            this.lblPagePicture = new System.Windows.Forms.Label();
            this.lblHtml = new System.Windows.Forms.Label();
            this.cb_htmlPath = new System.Windows.Forms.ComboBox();
            this.lblFlash = new System.Windows.Forms.Label();
            this.lblCss = new System.Windows.Forms.Label();
            this.cb_cssPath = new System.Windows.Forms.ComboBox();
            this.cb_flashPath = new System.Windows.Forms.ComboBox();
            this.lblJs = new System.Windows.Forms.Label();
            this.cb_jsPath = new System.Windows.Forms.ComboBox();
            this.lblBackgroundImage = new System.Windows.Forms.Label();
            this.cb_imagePath = new System.Windows.Forms.ComboBox();
            this.gbIntroduction = new System.Windows.Forms.GroupBox();
            this.btnError = new System.Windows.Forms.Button();
            this.bt_opendir = new System.Windows.Forms.Button();
            this.bt_download = new System.Windows.Forms.Button();
            this.bt_error = new System.Windows.Forms.Button();
            this.pb_load = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbWorkDir = new System.Windows.Forms.ComboBox();
            this.gbSoftwareDescription.SuspendLayout();
            this.gbOperater.SuspendLayout();
            this.gbMainOperating.SuspendLayout();
            this.gbOperating.SuspendLayout();
            this.gbIntroduction.SuspendLayout();
            this.SuspendLayout();
            this.gbSoftwareDescription.BackColor = System.Drawing.SystemColors.Control;
            this.gbSoftwareDescription.Controls.Add(this.lb_intro);
            this.gbSoftwareDescription.Location = new System.Drawing.Point(27, 343);
            this.gbSoftwareDescription.Name = "gbSoftwareDescription";
            this.gbSoftwareDescription.Padding = new System.Windows.Forms.Padding(8);
            this.gbSoftwareDescription.Size = new System.Drawing.Size(597, 79);
            this.gbSoftwareDescription.TabIndex = 2;
            this.gbSoftwareDescription.TabStop = false;
            this.gbSoftwareDescription.Text = "软件简介";
            this.lb_intro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_intro.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lb_intro.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lb_intro.Location = new System.Drawing.Point(8, 22);
            this.lb_intro.Name = "lb_intro";
            this.lb_intro.Size = new System.Drawing.Size(581, 49);
            this.lb_intro.TabIndex = 280;
            this.lb_intro.Text = "小工具介绍……";
            this.gbOperater.BackColor = System.Drawing.SystemColors.Control;
            this.gbOperater.Controls.Add(this.lb_msg);
            this.gbOperater.Controls.Add(this.gbMainOperating);
            this.gbOperater.Controls.Add(this.lblTitleName);
            this.gbOperater.Controls.Add(this.gbOperating);
            this.gbOperater.Controls.Add(this.gbIntroduction);
            this.gbOperater.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gbOperater.Location = new System.Drawing.Point(27, 7);
            this.gbOperater.Name = "gbOperater";
            this.gbOperater.Size = new System.Drawing.Size(597, 330);
            this.gbOperater.TabIndex = 241;
            this.gbOperater.TabStop = false;
            this.gbOperater.Text = "操作界面";
            this.lb_msg.AutoSize = true;
            this.lb_msg.ForeColor = System.Drawing.Color.Green;
            this.lb_msg.Location = new System.Drawing.Point(117, 272);
            this.lb_msg.Name = "lb_msg";
            this.lb_msg.Size = new System.Drawing.Size(53, 12);
            this.lb_msg.TabIndex = 100;
            this.lb_msg.Text = "下载完成";
            this.lb_msg.Visible = false;
            this.gbMainOperating.Controls.Add(this.bt_setting);
            this.gbMainOperating.Controls.Add(this.cb_timeout);
            this.gbMainOperating.Controls.Add(this.lblTimeout);
            this.gbMainOperating.Controls.Add(this.lblWebUrl);
            this.gbMainOperating.Controls.Add(this.tb_uri);
            this.gbMainOperating.Controls.Add(this.lblCssCode);
            this.gbMainOperating.Controls.Add(this.cb_pagecode);
            this.gbMainOperating.Controls.Add(this.lblRelatively);
            this.gbMainOperating.Controls.Add(this.lblPageCode);
            this.gbMainOperating.Controls.Add(this.cb_relativelyPath);
            this.gbMainOperating.Controls.Add(this.cb_csscode);
            this.gbMainOperating.Location = new System.Drawing.Point(29, 45);
            this.gbMainOperating.Name = "gbMainOperating";
            this.gbMainOperating.Size = new System.Drawing.Size(528, 95);
            this.gbMainOperating.TabIndex = 0;
            this.gbMainOperating.TabStop = false;
            this.bt_setting.Location = new System.Drawing.Point(457, 13);
            this.bt_setting.Name = "bt_setting";
            this.bt_setting.Size = new System.Drawing.Size(42, 23);
            this.bt_setting.TabIndex = 2;
            this.bt_setting.Text = "登录";
            this.bt_setting.UseVisualStyleBackColor = true;
            this.bt_setting.Click += new System.EventHandler(this.bt_setting_Click);
            this.cb_timeout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_timeout.FormattingEnabled = true;
            this.cb_timeout.ItemHeight = 12;
            this.cb_timeout.Location = new System.Drawing.Point(349, 42);
            this.cb_timeout.Name = "cb_timeout";
            this.cb_timeout.Size = new System.Drawing.Size(150, 20);
            this.cb_timeout.TabIndex = 4;
            this.lblTimeout.AutoSize = true;
            this.lblTimeout.Location = new System.Drawing.Point(286, 45);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new System.Drawing.Size(53, 12);
            this.lblTimeout.TabIndex = 350;
            this.lblTimeout.Text = "下载超时";
            this.lblWebUrl.AutoSize = true;
            this.lblWebUrl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblWebUrl.Location = new System.Drawing.Point(39, 18);
            this.lblWebUrl.Name = "lblWebUrl";
            this.lblWebUrl.Size = new System.Drawing.Size(53, 12);
            this.lblWebUrl.TabIndex = 200;
            this.lblWebUrl.Text = "输入网址";
            this.tb_uri.Location = new System.Drawing.Point(98, 15);
            this.tb_uri.Name = "tb_uri";
            this.tb_uri.Size = new System.Drawing.Size(353, 21);
            this.tb_uri.TabIndex = 1;
            this.tb_uri.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tb_uri_KeyUp);
            this.lblCssCode.AutoSize = true;
            this.lblCssCode.Location = new System.Drawing.Point(292, 71);
            this.lblCssCode.Name = "lblCssCode";
            this.lblCssCode.Size = new System.Drawing.Size(47, 12);
            this.lblCssCode.TabIndex = 230;
            this.lblCssCode.Text = "CSS编码";
            this.cb_pagecode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_pagecode.FormattingEnabled = true;
            this.cb_pagecode.ItemHeight = 12;
            this.cb_pagecode.Location = new System.Drawing.Point(98, 68);
            this.cb_pagecode.Name = "cb_pagecode";
            this.cb_pagecode.Size = new System.Drawing.Size(150, 20);
            this.cb_pagecode.TabIndex = 5;
            this.lblRelatively.AutoSize = true;
            this.lblRelatively.Location = new System.Drawing.Point(39, 45);
            this.lblRelatively.Name = "lblRelatively";
            this.lblRelatively.Size = new System.Drawing.Size(53, 12);
            this.lblRelatively.TabIndex = 330;
            this.lblRelatively.Text = "引用方式";
            this.lblPageCode.AutoSize = true;
            this.lblPageCode.Location = new System.Drawing.Point(39, 71);
            this.lblPageCode.Name = "lblPageCode";
            this.lblPageCode.Size = new System.Drawing.Size(53, 12);
            this.lblPageCode.TabIndex = 220;
            this.lblPageCode.Text = "网页编码";
            this.cb_relativelyPath.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_relativelyPath.FormattingEnabled = true;
            this.cb_relativelyPath.ItemHeight = 12;
            this.cb_relativelyPath.Location = new System.Drawing.Point(98, 42);
            this.cb_relativelyPath.Name = "cb_relativelyPath";
            this.cb_relativelyPath.Size = new System.Drawing.Size(150, 20);
            this.cb_relativelyPath.TabIndex = 3;
            this.cb_csscode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_csscode.FormattingEnabled = true;
            this.cb_csscode.ItemHeight = 12;
            this.cb_csscode.Location = new System.Drawing.Point(349, 68);
            this.cb_csscode.Name = "cb_csscode";
            this.cb_csscode.Size = new System.Drawing.Size(150, 20);
            this.cb_csscode.TabIndex = 6;
            this.lblTitleName.AutoSize = true;
            this.lblTitleName.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitleName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitleName.Location = new System.Drawing.Point(230, 15);
            this.lblTitleName.Name = "lblTitleName";
            this.lblTitleName.Size = new System.Drawing.Size(145, 30);
            this.lblTitleName.TabIndex = 240;
            this.lblTitleName.Text = "奥创仿站工具";
            this.gbOperating.Controls.Add(this.cb_htmlName);
            this.gbOperating.Controls.Add(this.lblHtmlName);
            this.gbOperating.Controls.Add(this.cmbWorkDir);
            this.gbOperating.Controls.Add(this.label1);
            this.gbOperating.Controls.Add(this.cb_picturePath);
            this.gbOperating.Controls.Add(this.lblPagePicture);
            this.gbOperating.Controls.Add(this.lblHtml);
            this.gbOperating.Controls.Add(this.cb_htmlPath);
            this.gbOperating.Controls.Add(this.lblFlash);
            this.gbOperating.Controls.Add(this.lblCss);
            this.gbOperating.Controls.Add(this.cb_cssPath);
            this.gbOperating.Controls.Add(this.cb_flashPath);
            this.gbOperating.Controls.Add(this.lblJs);
            this.gbOperating.Controls.Add(this.cb_jsPath);
            this.gbOperating.Controls.Add(this.lblBackgroundImage);
            this.gbOperating.Controls.Add(this.cb_imagePath);
            this.gbOperating.Location = new System.Drawing.Point(29, 142);
            this.gbOperating.Name = "gbOperating";
            this.gbOperating.Size = new System.Drawing.Size(528, 128);
            this.gbOperating.TabIndex = 1;
            this.gbOperating.TabStop = false;
            this.cb_htmlName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_htmlName.FormattingEnabled = true;
            this.cb_htmlName.ItemHeight = 12;
            this.cb_htmlName.Location = new System.Drawing.Point(349, 21);
            this.cb_htmlName.Name = "cb_htmlName";
            this.cb_htmlName.Size = new System.Drawing.Size(150, 20);
            this.cb_htmlName.TabIndex = 8;
            this.lblHtmlName.AutoSize = true;
            this.lblHtmlName.Location = new System.Drawing.Point(267, 24);
            this.lblHtmlName.Name = "lblHtmlName";
            this.lblHtmlName.Size = new System.Drawing.Size(65, 12);
            this.lblHtmlName.TabIndex = 371;
            this.lblHtmlName.Text = "Html文件名";
            this.cb_picturePath.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_picturePath.FormattingEnabled = true;
            this.cb_picturePath.ItemHeight = 12;
            this.cb_picturePath.Location = new System.Drawing.Point(349, 73);
            this.cb_picturePath.Name = "cb_picturePath";
            this.cb_picturePath.Size = new System.Drawing.Size(150, 20);
            this.cb_picturePath.TabIndex = 12;
            this.lblPagePicture.AutoSize = true;
            this.lblPagePicture.Location = new System.Drawing.Point(286, 76);
            this.lblPagePicture.Name = "lblPagePicture";
            this.lblPagePicture.Size = new System.Drawing.Size(53, 12);
            this.lblPagePicture.TabIndex = 330;
            this.lblPagePicture.Text = "图片目录";
            this.lblHtml.AutoSize = true;
            this.lblHtml.Location = new System.Drawing.Point(39, 24);
            this.lblHtml.Name = "lblHtml";
            this.lblHtml.Size = new System.Drawing.Size(53, 12);
            this.lblHtml.TabIndex = 210;
            this.lblHtml.Text = "Html目录";
            this.cb_htmlPath.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_htmlPath.FormattingEnabled = true;
            this.cb_htmlPath.ItemHeight = 12;
            this.cb_htmlPath.Location = new System.Drawing.Point(98, 21);
            this.cb_htmlPath.Name = "cb_htmlPath";
            this.cb_htmlPath.Size = new System.Drawing.Size(150, 20);
            this.cb_htmlPath.TabIndex = 7;
            this.lblFlash.AutoSize = true;
            this.lblFlash.Location = new System.Drawing.Point(33, 102);
            this.lblFlash.Name = "lblFlash";
            this.lblFlash.Size = new System.Drawing.Size(59, 12);
            this.lblFlash.TabIndex = 370;
            this.lblFlash.Text = "Flash目录";
            this.lblCss.AutoSize = true;
            this.lblCss.Location = new System.Drawing.Point(45, 50);
            this.lblCss.Name = "lblCss";
            this.lblCss.Size = new System.Drawing.Size(47, 12);
            this.lblCss.TabIndex = 280;
            this.lblCss.Text = "Css目录";
            this.cb_cssPath.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_cssPath.FormattingEnabled = true;
            this.cb_cssPath.ItemHeight = 12;
            this.cb_cssPath.Location = new System.Drawing.Point(98, 47);
            this.cb_cssPath.Name = "cb_cssPath";
            this.cb_cssPath.Size = new System.Drawing.Size(150, 20);
            this.cb_cssPath.TabIndex = 9;
            this.cb_flashPath.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_flashPath.FormattingEnabled = true;
            this.cb_flashPath.ItemHeight = 12;
            this.cb_flashPath.Location = new System.Drawing.Point(98, 99);
            this.cb_flashPath.Name = "cb_flashPath";
            this.cb_flashPath.Size = new System.Drawing.Size(150, 20);
            this.cb_flashPath.TabIndex = 13;
            this.lblJs.AutoSize = true;
            this.lblJs.Location = new System.Drawing.Point(298, 50);
            this.lblJs.Name = "lblJs";
            this.lblJs.Size = new System.Drawing.Size(41, 12);
            this.lblJs.TabIndex = 270;
            this.lblJs.Text = "JS目录";
            this.cb_jsPath.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_jsPath.FormattingEnabled = true;
            this.cb_jsPath.ItemHeight = 12;
            this.cb_jsPath.Location = new System.Drawing.Point(349, 47);
            this.cb_jsPath.Name = "cb_jsPath";
            this.cb_jsPath.Size = new System.Drawing.Size(150, 20);
            this.cb_jsPath.TabIndex = 10;
            this.lblBackgroundImage.AutoSize = true;
            this.lblBackgroundImage.Location = new System.Drawing.Point(21, 76);
            this.lblBackgroundImage.Name = "lblBackgroundImage";
            this.lblBackgroundImage.Size = new System.Drawing.Size(71, 12);
            this.lblBackgroundImage.TabIndex = 290;
            this.lblBackgroundImage.Text = "Css图片目录";
            this.cb_imagePath.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_imagePath.FormattingEnabled = true;
            this.cb_imagePath.ItemHeight = 12;
            this.cb_imagePath.Location = new System.Drawing.Point(98, 73);
            this.cb_imagePath.Name = "cb_imagePath";
            this.cb_imagePath.Size = new System.Drawing.Size(150, 20);
            this.cb_imagePath.TabIndex = 11;
            this.gbIntroduction.Controls.Add(this.btnError);
            this.gbIntroduction.Controls.Add(this.bt_opendir);
            this.gbIntroduction.Controls.Add(this.bt_download);
            this.gbIntroduction.Controls.Add(this.bt_error);
            this.gbIntroduction.Controls.Add(this.pb_load);
            this.gbIntroduction.Location = new System.Drawing.Point(29, 281);
            this.gbIntroduction.Name = "gbIntroduction";
            this.gbIntroduction.Size = new System.Drawing.Size(528, 42);
            this.gbIntroduction.TabIndex = 380;
            this.gbIntroduction.TabStop = false;
            this.btnError.Location = new System.Drawing.Point(358, 13);
            this.btnError.Name = "btnError";
            this.btnError.Size = new System.Drawing.Size(75, 23);
            this.btnError.TabIndex = 17;
            this.btnError.Text = "我要报错";
            this.btnError.UseVisualStyleBackColor = true;
            this.btnError.Visible = false;
            this.btnError.Click += new System.EventHandler(this.btnError_Click);
            this.bt_opendir.Location = new System.Drawing.Point(179, 13);
            this.bt_opendir.Name = "bt_opendir";
            this.bt_opendir.Size = new System.Drawing.Size(75, 23);
            this.bt_opendir.TabIndex = 15;
            this.bt_opendir.Text = "打开目录";
            this.bt_opendir.UseVisualStyleBackColor = true;
            this.bt_opendir.Visible = false;
            this.bt_opendir.Click += new System.EventHandler(this.bt_opendir_Click);
            this.bt_download.Location = new System.Drawing.Point(98, 13);
            this.bt_download.Name = "bt_download";
            this.bt_download.Size = new System.Drawing.Size(75, 23);
            this.bt_download.TabIndex = 14;
            this.bt_download.Text = "开始下载";
            this.bt_download.UseVisualStyleBackColor = true;
            this.bt_download.Click += new System.EventHandler(this.bt_download_Click);
            this.bt_error.Location = new System.Drawing.Point(260, 13);
            this.bt_error.Name = "bt_error";
            this.bt_error.Size = new System.Drawing.Size(92, 23);
            this.bt_error.TabIndex = 16;
            this.bt_error.Text = "查看出错信息";
            this.bt_error.UseVisualStyleBackColor = true;
            this.bt_error.Visible = false;
            this.bt_error.Click += new System.EventHandler(this.bt_error_Click);
            this.pb_load.Location = new System.Drawing.Point(181, 13);
            this.pb_load.Name = "pb_load";
            this.pb_load.Size = new System.Drawing.Size(318, 23);
            this.pb_load.Step = 1;
            this.pb_load.TabIndex = 100;
            this.pb_load.Visible = false;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(286, 102);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 330;
            this.label1.Text = "工作目录";
            this.cmbWorkDir.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWorkDir.FormattingEnabled = true;
            this.cmbWorkDir.ItemHeight = 12;
            this.cmbWorkDir.Location = new System.Drawing.Point(349, 99);
            this.cmbWorkDir.Name = "cmbWorkDir";
            this.cmbWorkDir.Size = new System.Drawing.Size(150, 20);
            this.cmbWorkDir.TabIndex = 14;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbSoftwareDescription);
            this.Controls.Add(this.gbOperater);
            this.Name = "PanMain";
            this.Size = new System.Drawing.Size(672, 440);
            this.Load += new System.EventHandler(this.PanMain_Load);
            this.gbSoftwareDescription.ResumeLayout(false);
            this.gbOperater.ResumeLayout(false);
            this.gbOperater.PerformLayout();
            this.gbMainOperating.ResumeLayout(false);
            this.gbMainOperating.PerformLayout();
            this.gbOperating.ResumeLayout(false);
            this.gbOperating.PerformLayout();
            this.gbIntroduction.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
