/*
 * Value type carrying one message string, null until set; each copy is independent.
 */
namespace Tool.BaseClass
{
    public struct UiStart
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
