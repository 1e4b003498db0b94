using System.Windows.Forms;
using MongoDB.Driver;
using Valnovan.Core.App;
using Valnovan.Model.DataModel;
using Valnovan.Spider.Helper;

/// <summary>
/// 应用程序状态
/// </summary>
public static class AppState
{
    /// <summary>
    /// 显示的主窗口
    /// </summary>
    public static Form FormShow;

    /// <summary>
    /// 启动对象
    /// </summary>
    public static AppStart FormStart;

    /// <summary>
    /// 采集面板
    /// </summary>
    public static FrmSpider FormSpider;

    /// <summary>
    /// 数据库连接
    /// </summary>
    public static Connect DbConnect;

    /// <summary>
    /// 采集规则表
    /// </summary>
    public static MongoCollection<Collection> TbSpiderModel;
}
