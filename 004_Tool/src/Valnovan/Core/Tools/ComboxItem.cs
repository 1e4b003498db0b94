namespace Valnovan.Core.Tools
{
    /// <summary>
    /// 下拉框项: 显示文本和实际值
    /// </summary>
    public class ComboxItem
    {
        public ComboxItem(string displayText, string realValue)
        {
            DisplayText = displayText;
            RealValue = realValue;
        }

        /// <summary>
        /// 显示文本
        /// </summary>
        public string DisplayText { get; set; }

        /// <summary>
        /// 实际值
        /// </summary>
        public string RealValue { get; set; }
    }
}
