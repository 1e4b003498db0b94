/*
 * Value type carrying one message string, which is null by default; assignment copies the struct.
 */
namespace Tool.BaseClass
{
    public struct UiEnd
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
