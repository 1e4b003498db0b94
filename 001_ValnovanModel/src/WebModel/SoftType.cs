namespace Valnovan.Model.WebModel
{
    /// <summary>
    /// 软件类型
    /// </summary>
    public enum SoftType
    {
        /// <summary>
        /// 超级网址
        /// </summary>
        SuperSite = 1,
        /// <summary>
        /// 快速引流
        /// </summary>
        SpeedUrl = 2,
        /// <summary>
        /// 快速原创
        /// </summary>
        SpeedArticle = 3,
        /// <summary>
        /// 动态伪原创
        /// </summary>
        Corpus = 4,
        /// <summary>
        /// 指纹修改
        /// </summary>
        Finger = 5,
    }
}
