namespace Tool.BaseClass
{
    /// <summary>
    /// 下载出错时的消息
    /// </summary>
    public struct Error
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
