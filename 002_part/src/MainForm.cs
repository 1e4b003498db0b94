/*
 * Main window: a fixed-size form with a tool strip, a fill-docked panel and a status strip; on
 * Load it creates the spider panel, shares AppState objects through FormEnter and docks the panel
 * inside SpiderPanel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Valnovan.Spider.Helper;
using Valnovan.Spider.Helper.Codes;

/// <summary>
/// 应用程序主界面
/// </summary>
public sealed class MainForm : Form
{
    private System.ComponentModel.IContainer components;
    private ToolStrip toolStrip;
    private ToolStripButton toolButton;
    private StatusStrip statusStrip;
    private ToolStripStatusLabel statusLabel;
    public Panel SpiderPanel;

    /// <summary>
    /// 应用程序主界面构造函数
    /// </summary>
    public MainForm()
    {
        this.InitializeComponent();
    }
    /// <summary>
    /// 加载采集面板
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnLoad(object sender, EventArgs e)
    {
        AppState.FormSpider = new FrmSpider { Dock = DockStyle.Fill };
        FormEnter.DbConnect = AppState.DbConnect;
        FormEnter.TbSpiderModel = AppState.TbSpiderModel;
        // FormStart is assigned in Main after this form is constructed, so it is read here at load
        // time rather than in the constructor.
        FormEnter.FormStart = AppState.FormStart;
        FormEnter.PanelSpider = AppState.FormSpider;
        FormEnter.FormMain = this;
        this.SpiderPanel.Controls.Add(AppState.FormSpider);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.toolStrip = new ToolStrip();
        this.SpiderPanel = new Panel();
        this.statusStrip = new StatusStrip();
        this.statusLabel = new ToolStripStatusLabel();
        this.toolButton = new ToolStripButton();
        this.toolStrip.SuspendLayout();
        this.statusStrip.SuspendLayout();
        this.SuspendLayout();
        this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
        this.toolStrip.Items.AddRange(new ToolStripItem[] { this.toolButton });
        this.toolStrip.Location = new Point(0, 0);
        this.toolStrip.Name = "toolStrip";
        this.toolStrip.Padding = new Padding(10, 5, 1, 5);
        this.toolStrip.Size = new Size(944, 34);
        this.toolStrip.TabIndex = 5;
        this.SpiderPanel.Dock = DockStyle.Fill;
        this.SpiderPanel.Location = new Point(0, 34);
        this.SpiderPanel.Name = "SpiderPanel";
        this.SpiderPanel.Padding = new Padding(3, 1, 3, 1);
        this.SpiderPanel.Size = new Size(944, 505);
        this.SpiderPanel.TabIndex = 7;
        this.statusStrip.ImageScalingSize = new Size(32, 32);
        this.statusStrip.Items.AddRange(new ToolStripItem[] { this.statusLabel });
        this.statusStrip.Location = new Point(0, 539);
        this.statusStrip.Name = "statusStrip";
        this.statusStrip.Size = new Size(944, 22);
        this.statusStrip.TabIndex = 6;
        this.statusStrip.Text = "statusStrip";
        this.statusLabel.ForeColor = Color.Green;
        this.statusLabel.Name = "statusLabel";
        this.statusLabel.Size = new Size(17, 17);
        this.toolButton.Enabled = false;
        this.toolButton.Image = ResourceImages.GetToolImage();
        this.toolButton.ImageTransparentColor = Color.Magenta;
        this.toolButton.Name = "toolButton";
        this.toolButton.Padding = new Padding(3, 0, 3, 0);
        this.toolButton.Size = new Size(82, 21);
        this.AutoScaleDimensions = new SizeF(6f, 12f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(944, 561);
        this.Controls.Add(this.SpiderPanel);
        this.Controls.Add(this.statusStrip);
        this.Controls.Add(this.toolStrip);
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        this.MinimumSize = new Size(960, 600);
        this.Name = "MainForm";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Load += new EventHandler(this.OnLoad);
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        this.statusStrip.ResumeLayout(false);
        this.statusStrip.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
