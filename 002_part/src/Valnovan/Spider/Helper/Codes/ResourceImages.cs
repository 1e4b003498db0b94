using System.Drawing;

namespace Valnovan.Spider.Helper.Codes
{
    /// <summary>
    /// 图片资源
    /// </summary>
    public static class ResourceImages
    {
        /// <summary>
        /// 工具按钮图片 (原图缺失, 用空白图片代替)
        /// </summary>
        public static Image GetToolImage()
        {
            return new Bitmap(16, 16);
        }
    }
}
