/*
 * Holds the settings tagged App1004: a source collection and a thread count. ThreadCount returns
 * the stored value only within 1 to 1000; otherwise it resets the field to 100 and returns that.
 */
using Valnovan.Model.DataModel;
using System;
using System.ComponentModel;

namespace Valnovan.Model.AppModel.App1004
{
    [Serializable]
    [Description("App1004")]
    public class Setting
    {
        /// <summary>
        /// 采集源
        /// </summary>
        public Collection SpiderCollection { get; set; }
        /// <summary>
        /// 线程数量
        /// </summary>
        private int _threadCount = 100;

        public int ThreadCount
        {
            get
            {
                if (_threadCount >= 1 && _threadCount <= 1000)
                {
                    return _threadCount;
                }
                return _threadCount = 100;
            }
            set { _threadCount = value; }
        }
    }
}
