namespace Tool.BaseClass
{
    /// <summary>
    /// 开始分析网页时的消息
    /// </summary>
    public struct Begin
    {
        private string _message;
        public string message
        {
            get
            {
                return this._message;
            }
            set
            {
                this._message = value;
            }
        }
    }
}
