/*
 * TryParseInt returns DefaultValue for null, empty or non-numeric input, so "12a" gives 0.
 */
namespace Tool.BaseClass
{
    public class Utility
    {
        public static int TryParseInt(string s, int DefaultValue = 0)
        {
            int num;
            return int.TryParse(s, out num) ? num : DefaultValue;
        }
    }
}
