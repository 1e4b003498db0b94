namespace Tool.BaseClass
{
    /// <summary>
    /// 下载进度消息
    /// </summary>
    public struct Message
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
