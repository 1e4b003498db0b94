using System.Windows.Forms;
using MongoDB.Driver;
using Valnovan.Core.App;
using Valnovan.CopyWeb.Panels;
using Valnovan.Model.DataModel;

/// <summary>
/// 面板入口: 主窗口交给采集面板的对象
/// </summary>
public static class FormEnter
{
    /// <summary>
    /// 主窗口
    /// </summary>
    public static Form FormMain;

    /// <summary>
    /// 启动对象
    /// </summary>
    public static AppStart FormStart;

    /// <summary>
    /// 采集面板
    /// </summary>
    public static PanMain PanelSpider;

    /// <summary>
    /// 数据库连接
    /// </summary>
    public static Connect DbConnect;

    /// <summary>
    /// 采集规则表
    /// </summary>
    public static MongoCollection<Collection> TbSpiderModel;
}
