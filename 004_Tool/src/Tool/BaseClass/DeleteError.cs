namespace Tool.BaseClass
{
    /// <summary>
    /// 无法删除上次错误日志时的消息
    /// </summary>
    public struct DeleteError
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
