/*
 * Mutable holder for a URL, an HTML file name, folder paths for several resource kinds, four
 * integer settings and a MainForm reference; the using directive brings MainForm into scope. Every
 * property is a plain get and set with no checks, so strings stay null and integers 0 until
 * assigned.
 */
using Valnovan.CopyWeb;
namespace Tool.BaseClass
{
    public class ObjStation
    {
        /// <summary>
        /// The page and CSS codes are integers here, whereas PassingParameters keeps its page and
        /// CSS codes as strings paired with Encoding objects.
        /// </summary>
        private int _CssCode;

        private int _RelativelyPath;
        private int _TimeOut;
        private int _PageCode;

        private string _Url;
        private string _HtmlPath;
        private string _HtmlName;
        private string _FlashPath;
        private string _CssPath;
        private string _JsPath;
        private string _ImagePath;
        private string _PicturePath;

        /// <summary>
        /// Only a reference is stored; assigning mw neither copies the form nor calls anything on
        /// it.
        /// </summary>
        private MainForm _mw;

        public int CssCode
        {
            get { return this._CssCode; }
            set { this._CssCode = value; }
        }

        public string CssPath
        {
            get { return this._CssPath; }
            set { this._CssPath = value; }
        }

        public string FlashPath
        {
            get { return this._FlashPath; }
            set { this._FlashPath = value; }
        }

        public string HtmlName
        {
            get { return this._HtmlName; }
            set { this._HtmlName = value; }
        }

        public string HtmlPath
        {
            get { return this._HtmlPath; }
            set { this._HtmlPath = value; }
        }

        public string ImagePath
        {
            get { return this._ImagePath; }
            set { this._ImagePath = value; }
        }

        public string JsPath
        {
            get { return this._JsPath; }
            set { this._JsPath = value; }
        }

        public MainForm mw
        {
            get { return this._mw; }
            set { this._mw = value; }
        }

        public int PageCode
        {
            get { return this._PageCode; }
            set { this._PageCode = value; }
        }

        public string PicturePath
        {
            get { return this._PicturePath; }
            set { this._PicturePath = value; }
        }

        public int RelativelyPath
        {
            get { return this._RelativelyPath; }
            set { this._RelativelyPath = value; }
        }

        /// <summary>
        /// No unit or range is enforced, and whatever integer is stored is returned unchanged.
        /// </summary>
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
    }
}
