/*
 * Value type holding a message string and a showErrorButton flag, which default to null and false;
 * assignment copies both.
 */
namespace Tool.BaseClass
{
    public struct UiEndError
    {
        private bool _showErrorButton;
        private string _message;
        public bool showErrorButton
        {
            get
            {
                return this._showErrorButton;
            }
            set
            {
                this._showErrorButton = value;
            }
        }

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
