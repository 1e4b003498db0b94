/*
 * Holds the settings tagged App1003: a thread count, a web collection, flags for checking URLs or
 * HTML, and named rule lists. SelectedNames is derived lazily from the RuleList keys, so RuleList
 * has to be filled before SelectedNames is first read.
 */
using Valnovan.Model.DataModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Valnovan.Model.AppModel.App1003
{
    [Serializable]
    [Description("App1003")]
    public class Setting
    {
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
                // Unlike the App1002 checks, an out-of-range value is overwritten here: storing 0
                // reads back 100, and the field then holds 100.
                return _threadCount = 100;
            }
            set { _threadCount = value; }
        }
        /// <summary>
        /// 网址管理库
        /// </summary>
        public Collection WebCollection { get; set; }
        /// <summary>
        /// 检测网址
        /// </summary>
        public bool IsUrl { get; set; }
        /// <summary>
        /// 检测源代码
        /// </summary>
        public bool IsHtml { get; set; }
        /// <summary>
        /// 检测规则名称
        /// </summary>
        public List<string> SelectedNames
        {
            get
            {
                // Built once from the RuleList keys in list order, with duplicates kept. Later
                // RuleList changes are not reflected unless null is assigned to force a rebuild.
                if (_selectedNamesList == null)
                {
                    _selectedNamesList = new List<string>();
                    foreach (var item in RuleList)
                    {
                        _selectedNamesList.Add(item.Key);
                    }
                }
                return _selectedNamesList;
            }
            set { this._selectedNamesList = value; }
        }

        private List<string> _selectedNamesList;
        /// <summary>
        /// 检测网址字典组合
        /// </summary>
        private List<KeyValuePair<string, List<Validation>>> _ruleList = new List<KeyValuePair<string, List<Validation>>>();

        public List<KeyValuePair<string, List<Validation>>> RuleList
        {
            // A null field returns an unstored empty list, so items added through it are lost.
            get { return _ruleList ?? new List<KeyValuePair<string, List<Validation>>>(); }
            set { _ruleList = value; }
        }

        /// <summary>
        /// 清空检测结果
        /// </summary>
        public bool ClearStatue { get; set; }
    }
}
