using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Valnovan.Core.App
{
    /// <summary>
    /// 启动参数
    /// </summary>
    public class AppStartModel
    {
        /// <summary>
        /// 启动时检查更新
        /// </summary>
        public bool IsUpdate { get; set; }

        /// <summary>
        /// 连接服务器
        /// </summary>
        public bool IsConnectServer { get; set; }

        /// <summary>
        /// 主窗口
        /// </summary>
        public Form Form { get; set; }

        /// <summary>
        /// 启动动作
        /// </summary>
        public Action StartAction { get; set; }
    }

    /// <summary>
    /// 应用程序启动
    /// </summary>
    public class AppStart
    {
        /// <summary>
        /// 软件编号
        /// </summary>
        public int SoftId { get; private set; }

        /// <summary>
        /// 启动参数
        /// </summary>
        public AppStartModel Model { get; private set; }

        public AppStart(int softId, AppStartModel model)
        {
            SoftId = softId;
            Model = model;
        }

        /// <summary>
        /// 初始化界面样式, 须在创建任何窗口之前调用
        /// </summary>
        public static void InitializeComponent()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }

        /// <summary>
        /// 运行启动动作; 需要更新且 Update 目录中有文件时, 交给更新程序
        /// </summary>
        public void Run(string[] args)
        {
            string updatePath = Path.Combine(Environment.CurrentDirectory, "Update");
            if (Model.IsUpdate && Directory.Exists(updatePath) && Directory.GetFiles(updatePath, "*", SearchOption.AllDirectories).Length > 0)
            {
                Process.Start(Path.Combine(Environment.CurrentDirectory, "Valnovan.Update.exe"), Path.GetFileNameWithoutExtension(Application.ExecutablePath));
                return;
            }
            Model.StartAction?.Invoke();
        }

        /// <summary>
        /// 运行主窗口
        /// </summary>
        public void ApplicationStartAction()
        {
            Application.Run(Model.Form);
        }
    }

    /// <summary>
    /// 启动辅助
    /// </summary>
    public static class AppStartHelper
    {
        /// <summary>
        /// 没有标题的窗口使用程序名称作为标题
        /// </summary>
        public static Form ShowForm(Form form)
        {
            if (string.IsNullOrEmpty(form.Text))
            {
                form.Text = Application.ProductName;
            }
            return form;
        }
    }
}
