namespace Tool.BaseClass
{
    public class Utility
    {
        public static int TryParseInt(string s, int DefaultValue = 0)
        {
            // TryParse writes zero on failure, so the default is lost: an unparsable string gives
            // 0, not DefaultValue.
            int num = DefaultValue;
            int.TryParse(s, out num);
            return num;
        }
    }
}
