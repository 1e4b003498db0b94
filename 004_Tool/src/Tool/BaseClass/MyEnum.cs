/*
 * Declares two enumerations: file kinds and progress events.
 */
namespace Tool.BaseClass
{
    public class MyEnum
    {
        public MyEnum()
        { }
        /// <summary>
        /// 文件类型,包括js,css,gif,swf
        /// </summary>
        public enum FileType
        {
            /// <summary>
            /// Member names are lowercase, spelled like the file extensions.
            /// </summary>
            js, css, gif, swf,
        }
        /// <summary>
        /// 软件进度
        /// </summary>
        public enum MyEvent
        {
            DeleteError, Begin, UiStart, UiEnd, Error, UiEndError, Message,
        }
    }
}
