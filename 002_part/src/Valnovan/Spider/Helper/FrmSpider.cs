using Valnovan.CopyWeb.Panels;

namespace Valnovan.Spider.Helper
{
    /// <summary>
    /// 采集面板
    /// </summary>
    public class FrmSpider : PanMain
    {
    }
}
