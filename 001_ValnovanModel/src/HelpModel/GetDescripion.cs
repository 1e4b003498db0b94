/*
 * Reads DescriptionAttribute text by reflection to turn model properties, enum values and classes
 * into display labels. StringValue parses the "label|width" form used on the data models into a
 * HeaderModel, and Description returns the raw text. GetEnumDes falls back to the enum's own name,
 * and GetClassDes falls back to an empty string.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace Valnovan.Model.HelpModel
{
    public class HeaderModel
    {
        /// <summary>
        /// 标题
        /// </summary>
        public string ModelName { get; set; }

        /// <summary>
        /// 宽度
        /// </summary>
        public int ModelWidth { get; set; }
    }

    public class GetDescripion
    {
        /// <summary>
        /// Matches the property by exact, case-sensitive name among public instance properties. For
        /// the description "#|50" it returns ModelName "#" and ModelWidth 50. A missing attribute,
        /// empty text, a split into other than two parts such as "a|b|c", or an unparsable width
        /// all end in null.
        /// </summary>
        public static HeaderModel StringValue(Type value, string filed)
        {
            PropertyInfo[] properties = value.GetProperties(BindingFlags.Instance | BindingFlags.Public);
            foreach (PropertyInfo info in properties)
            {
                string propName = info.Name;
                // Looks the attribute up twice and yields null when the property has none; the
                // empty check below treats that case like empty text.
                string propDescription = Attribute.GetCustomAttribute(info, typeof(DescriptionAttribute)) == null ? null : ((DescriptionAttribute)Attribute.GetCustomAttribute(info, typeof(DescriptionAttribute))).Description;
                if (propName == filed)
                {
                    if (!string.IsNullOrEmpty(propDescription))
                    {
                        string[] sarr = propDescription.Split('|');
                        if (sarr.Length == 2)
                        {
                            try
                            {
                                HeaderModel header = new HeaderModel
                                {
                                    ModelName = sarr[0],
                                    ModelWidth = int.Parse(sarr[1])
                                };
                                return header;
                            }
                            catch (Exception)
                            {
                                // A width that is not an integer skips this property instead of
                                // throwing, so the loop goes on and normally ends in null.
                                continue;
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 获取描述
        /// </summary>
        /// <param name="value"></param>
        /// <param name="filed"></param>
        /// <returns></returns>
        public static string Description(Type value, string filed)
        {
            PropertyInfo[] properties = value.GetProperties(BindingFlags.Instance | BindingFlags.Public);
            foreach (PropertyInfo info in properties)
            {
                string propName = info.Name;
                string propDescription = Attribute.GetCustomAttribute(info, typeof(DescriptionAttribute)) == null ? null : ((DescriptionAttribute)Attribute.GetCustomAttribute(info, typeof(DescriptionAttribute))).Description;
                if (propName == filed)
                {
                    if (!string.IsNullOrEmpty(propDescription))
                    {
                        return propDescription;
                    }
                }
            }
            return null;
        }

        public static string GetEnumDes(Enum en)
        {
            // GetMember looks up the name produced by ToString; an undefined numeric value finds
            // no member, so the method returns the plain text.
            MemberInfo[] memInfo = en.GetType().GetMember(en.ToString());
            if (memInfo != null && memInfo.Length > 0)
            {
                object[] attrs = memInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);

                if (attrs != null && attrs.Length > 0)
                {
                    return ((DescriptionAttribute)attrs[0]).Description;
                }
            }
            return en.ToString();
        }

        public static string GetClassDes(Type value)
        {
            try
            {
                // Because inherit is true, the search also covers base classes and returns the
                // first DescriptionAttribute met. Any exception during the lookup also yields an
                // empty string.
                foreach (object attribute in value.GetCustomAttributes(true))
                {
                    if (attribute is DescriptionAttribute)
                    {
                        return (attribute as DescriptionAttribute).Description;
                    }
                }
                return "";
            }
            catch
            {
                return "";
            }
        }

    }
}
