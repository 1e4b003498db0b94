/*
 * Entry point: initialises the app framework, passes a new MainForm to ShowForm, then builds and
 * runs an AppStart whose start action calls back into AppState.FormStart.
 */
using System;
using System.Windows.Forms;
using Valnovan.Core.App;

/// <summary>
/// 应用程序主入口
/// </summary>
static class Program
{
    /// <summary>
    /// 应用程序的主入口点
    /// </summary>
    [STAThread]
    static void Main(string[] args)
    {
        AppStart.InitializeComponent();
        AppState.FormShow = AppStartHelper.ShowForm(new MainForm());
        AppState.FormStart = new AppStart(3014, new AppStartModel { IsUpdate = true, IsConnectServer = true, Form = AppState.FormShow, StartAction = () => AppState.FormStart.ApplicationStartAction() });
        AppState.FormStart.Run(args);
    }
}
