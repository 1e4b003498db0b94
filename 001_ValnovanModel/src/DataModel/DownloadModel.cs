/*
 * Defines a settings record that pairs a string _id with one string value, plus an empty DownModel
 * class.
 */
using MongoDB.Bson;
using System;

namespace Valnovan.Model.DataModel
{
    /// <summary>
    /// 采集规则设置
    /// </summary>
    [Serializable]
    public class CollectionSetting
    {
        public string _id { set; get; }

        public string Obj { set; get; }
    }

    public class DownModel
    {
    }
}
