/*
 * Pairs a URL with an integer error number; both properties are plain storage and stay null and 0
 * until set.
 */
namespace Tool.BaseClass
{
    public class ObjectUserInfoError
    {
        private int _ErrorNumber;

        private string _Url;

        public int ErrorNumber
        {
            get { return this._ErrorNumber; }
            set { this._ErrorNumber = value; }
        }

        public string Url
        {
            get { return this._Url; }
            set { this._Url = value; }
        }
    }
}
