/*
 * Mutable parameter bag holding a timeout, site and page addresses, output directories and a file
 * name, path strings for links found in HTML and CSS, page and CSS code names with Encoding
 * objects, cookies and a garbled flag. Each property reads and writes its field with no checks, so
 * nothing ties related values together.
 */
using System.Text;
namespace Tool.BaseClass
{
    /// <summary>
    /// 参数类
    /// </summary>
    public class PassingParameters
    {
        /// <summary>
        /// The value is 0 until set, and no unit is enforced here.
        /// </summary>
        private int timeOut;

        private string rootWebSite; //根网站
        private string url; //本练地址
        private string htmlDirectory; //HTML目录
        private string htmlFileName; //文件名
        private string jsDirectory; //JS目录 
        private string cssDirectory; //CSS目录        
        private string imageDirectory; //IMAGE目录
        private string pictureDirectory; //图片目录
        private string flashDirectory; //FLASH目录

        private string htmlContentLinkPath; //HTML内链接地址
        private string htmlContentScrptPath; //HTML内SCRIPT地址
        private string htmlContentImagePath; //HTML内IMG地址
        private string htmlContentPicturePath; //HTML内IMG地址
        private string htmlContentFlashPath; //HTML内Flash地址
        private string cssContentImagePath; //CSS内图片地址
        /// <summary>
        /// pageCode and cssCode are kept as strings beside the Encoding fields below. Setting one
        /// leaves its partner unchanged, so both must be assigned whenever they are meant to agree.
        /// </summary>
        private string pageCode;
        private string cssCode;
        /// <summary>
        /// Stored as one string; neither this setter nor the others parse or split anything.
        /// </summary>
        private string cookies;

        /// <summary>
        /// The flag is false until set.
        /// </summary>
        private bool garbled;

        private Encoding pageCodeEncoding;
        private Encoding cssCodeEncoding;


        /// <summary>
        /// Here the public names carry the leading underscore and the fields do not, the reverse of
        /// ObjStation, so callers must use the underscored names.
        /// </summary>
        public bool _garbled
        {
            get { return this.garbled; }
            set { this.garbled = value; }
        }

        public string _cookies
        {
            get { return this.cookies; }
            set { this.cookies = value; }
        }
        public string _cssCode
        {
            get { return this.cssCode; }
            set { this.cssCode = value; }
        }
        /// <summary>
        /// Like _pageCodeEncoding, this may stay null, because the class supplies no default
        /// Encoding.
        /// </summary>
        public Encoding _cssCodeEncoding
        {
            get { return this.cssCodeEncoding; }
            set { this.cssCodeEncoding = value; }
        }
        public string _cssContentImagePath
        {
            get { return this.cssContentImagePath; }
            set { this.cssContentImagePath = value; }
        }
        public string _cssDirectory
        {
            get { return this.cssDirectory; }
            set { this.cssDirectory = value; }
        }
        public string _flashDirectory
        {
            get { return this.flashDirectory; }
            set { this.flashDirectory = value; }
        }
        public string _htmlContentFlashPath
        {
            get { return this.htmlContentFlashPath; }
            set { this.htmlContentFlashPath = value; }
        }
        public string _htmlContentImagePath
        {
            get { return this.htmlContentImagePath; }
            set { this.htmlContentImagePath = value; }
        }
        public string _htmlContentLinkPath
        {
            get { return this.htmlContentLinkPath; }
            set { this.htmlContentLinkPath = value; }
        }
        public string _htmlContentPicturePath
        {
            get { return this.htmlContentPicturePath; }
            set { this.htmlContentPicturePath = value; }
        }
        public string _htmlContentScrptPath
        {
            get { return this.htmlContentScrptPath; }
            set { this.htmlContentScrptPath = value; }
        }

        /// <summary>
        /// Although written over several lines, this property behaves like the one-line ones: it
        /// neither validates the value nor updates _pageCodeEncoding.
        /// </summary>
        public string _pageCode
        {
            get
            {
                return this.pageCode;
            }
            set
            {
                this.pageCode = value;
            }
        }

        public Encoding _pageCodeEncoding
        {
            get
            {
                return this.pageCodeEncoding;
            }
            set
            {
                this.pageCodeEncoding = value;
            }
        }


        public string _htmlDirectory
        {
            get { return this.htmlDirectory; }
            set { this.htmlDirectory = value; }
        }
        public string _htmlFileName
        {
            get { return this.htmlFileName; }
            set { this.htmlFileName = value; }
        }
        public string _imageDirectory
        {
            get { return this.imageDirectory; }
            set { this.imageDirectory = value; }
        }
        public string _jsDirectory
        {
            get { return this.jsDirectory; }
            set { this.jsDirectory = value; }
        }

        public string _pictureDirectory
        {
            get { return this.pictureDirectory; }
            set { this.pictureDirectory = value; }
        }
        public string _rootWebSite
        {
            get { return this.rootWebSite; }
            set { this.rootWebSite = value; }
        }
        public int _timeOut
        {
            get { return this.timeOut; }
            set { this.timeOut = value; }
        }
        /// <summary>
        /// Nothing here derives url from rootWebSite or checks that one lies under the other.
        /// </summary>
        public string _url
        {
            get { return this.url; }
            set { this.url = value; }
        }
    }
}
