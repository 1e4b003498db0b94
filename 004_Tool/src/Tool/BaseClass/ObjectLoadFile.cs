/*
 * Holds the three inputs of one file download: a URL, a local path and an integer timeout, the
 * same types SaveFile takes; the properties only store values.
 */
namespace Tool.BaseClass
{
    public class ObjectLoadFile
    {
        private int _TimeOut;

        private string _Url;
        private string _Path;

        public int TimeOut
        {
            get { return this._TimeOut; }
            set { this._TimeOut = value; }
        }

        public string Url
        {
            get { return this._Url; }
            set { this._Url = value; }
        }

        public string Path
        {
            get { return this._Path; }
            set { this._Path = value; }
        }
    }
}
