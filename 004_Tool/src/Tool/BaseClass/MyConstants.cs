/*
 * Holds regular expression patterns as public static strings, grouped by nested classes into
 * patterns for a page's head, for its body and for CSS documents. Most groups pair a pattern that
 * finds a whole tag or rule with one whose lookarounds leave only the path as the match.
 */
namespace Tool.BaseClass
{
    public class MyConstants
    {
        public MyConstants()
        { }
        public class PageHead
        {
            public PageHead()
            { }
            /// <summary>
            /// 匹配<link>的样式表
            /// </summary>
            public class Link
            {
                public Link()
                { }
                /// <summary>
                /// Either alternative matches a whole link tag, one with type text/css and one with
                /// rel stylesheet; quotes and spaces around the equals sign are optional.
                /// </summary>
                public static string link = @"<link([^>]*?)type([ ]*?)=([ ]*?)(['""]*?)([ ]*?)text/css([^>]*?)>|<link([^>]*?)rel([ ]*?)=([ ]*?)(['""]*?)([ ]*?)stylesheet([^>]*?)>";
                /// <summary>
                /// The lookarounds keep the quotes out of the match, so href="a/b.css" yields
                /// a/b.css; only double-quoted values are found, ending at the next quote.
                /// </summary>
                public static string linkHref = "(?<=href=\")(.*?)(?=\")";
            }
            /// <summary>
            /// 匹配JS
            /// </summary>
            public class Script
            {
                public Script()
                { }
                public static string script = @"<script([^>]*?)src([^>]*?)>";
                public static string scriptSrc = "(?<=src=\")(.*?)(?=\")";
            }
            /// <summary>
            /// 匹配重设路径
            /// </summary>
            public static string Base = "<base([^>]*)href([^>]*)>";
        }

        public class PageBody
        {
            public PageBody()
            { }
            public class Img
            {
                public Img()
                { }
                public static string img = "<img([^>]*?)src([^>]*?)>";
                public static string imgSrc = "(?<=src=\")(.*?)(?=\")";
            }
            public class Flash
            {
                public Flash()
                { }
                /// <summary>
                /// Unlike img, this pattern runs from &lt;embed to the closing &lt;/embed&gt;, and
                /// because . excludes newlines by default, an element split across lines fails
                /// without Singleline.
                /// </summary>
                public static string embed = "<embed(.*?)src(.*?)</embed>";
                public static string embedSrc = "(?<=src=\")(.*?)(?=\")";
            }
            public class Tag
            {
                public Tag()
                { }
                public class Background
                {
                    public Background()
                    { }
                    public static string background = @"<(\w+)([^>]*?)background=(['""]?)(.*?)(['""]?)([^>]*?)>";
                    /// <summary>
                    /// The value after background= must be double-quoted and lands in group 3, so
                    /// background = "bg.gif" puts bg.gif there while the whole match keeps the
                    /// attribute text.
                    /// </summary>
                    public static string backgroundSrc = @"(?<=background)([^=]*?)=([ ]*)""(.*?)""";
                }
                public class Style
                {
                    public Style()
                    { }
                    public class Background
                    {
                        public Background()
                        { }
                        /// <summary>
                        /// The first alternative matches a brace-enclosed rule body that mentions
                        /// background and url; the second matches a tag whose style attribute
                        /// contains background with url.
                        /// </summary>
                        public static string background = @"{([^}]*?)background([^}]*?)url([^}]*?)}|<(\w+)([^>]*?)style([^>]*?)=([^>]*?)background([^>]*?)url([^>]*?)>";
                        public static string backgroundSrc = @"(?<=url\()(.*?)(?=\))";
                    }
                }
            }
        }

        public class CssDocument
        {
            public CssDocument()
            { }
            public class Background
            {
                public Background()
                { }
                public static string background = @"background([^}]*?)url\(([^)]*)\)";
                public static string backgroundSrc = @"(?<=url\()([^)]*)(?=\))";
            }
            public class Import
            {
                public Import()
                { }
                /// <summary>
                /// 匹配@import
                /// 匹配如下:
                /// 1 @import url(style.css);
                /// 2 @import url(style.css)
                /// 3 @import url("style.css")
                /// 4 @import url('style.css')
                /// 5 @import "style.css";
                /// 6 @import 'style.css';
                /// </summary>
                public static string import = @"@import([ ]*?)url\(([^)]*?)\)([ ]*)(;?)|@import([ ]*)([""']?)([^ ^'^""^;]*)([""']?)(;?)";
                /// <summary>
                /// @import匹配路径
                /// </summary>
                public static string importLink = @"(?<=@import)([ ]*)([""']?)([^ ^'^""^;]*)";
                /// <summary>
                /// url匹配路径
                /// </summary>
                public static string importUrl = @"(?<=url\()([^)]*?)(?=\))";
            }
        }
    }
}
