/*
 * Describes one check by its RuleType, Url or Html, together with the RegexStr, WebPath and Key
 * strings.
 */
using System;

namespace Valnovan.Model.AppModel.App1003
{
    [Serializable]
    public class Validation
    {
        public RuleType RuleType { get; set; }
        public string RegexStr { get; set; }
        public string WebPath { get; set; }
        public string Key { get; set; }
    }
    [Serializable]
    public enum RuleType
    {
        Url,
        Html
    }
}
