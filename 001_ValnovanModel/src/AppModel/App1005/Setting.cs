/*
 * Holds the settings tagged App1005: two collections, WebCollection and ArtCollection, plus a
 * thread count. ThreadCount returns values from 1 to 1000 as stored; for anything else it
 * overwrites the field with 100 and returns 100.
 */
using Valnovan.Model.DataModel;
using System;
using System.ComponentModel;

namespace Valnovan.Model.AppModel.App1005
{
    [Serializable]
    [Description("App1005")]
    public class Setting
    {
        /// <summary>
        /// 引流网址库
        /// </summary>
        public Collection WebCollection { get; set; }
        /// <summary>
        /// 原始文章库
        /// </summary>
        public Collection ArtCollection { get; set; }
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
