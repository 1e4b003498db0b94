/*
 * Pairs a Minimum and a Maximum integer, with nothing enforcing their order, and lists the three
 * insert positions Top, Center and Bottom.
 */
using System;

namespace Valnovan.Model.AppModel.App1002
{
    [Serializable]
    public class Value
    {
        /// <summary>
        /// 最小值
        /// </summary>
        public int Minimum { get; set; }
        /// <summary>
        /// 最大值
        /// </summary>
        public int Maximum { get; set; }
    }
    [Serializable]
    public enum InsertPosition
    {
        Top,
        Center,
        Bottom
    }
}
