/*
 * Defines small models for key/value display, search records, batch updates and query conditions.
 * UpdateModel and QueryModel both name a target field that falls back to AutoId whenever it is
 * null or empty. An unset field therefore resolves to the numeric row column shared by the table
 * classes.
 */
using System;
using System.ComponentModel;
using MongoDB.Bson;

namespace Valnovan.Model.DataModel
{
    [Serializable]
    public class KeyValue
    {
        [Description("健|80")]
        public string Key { set; get; }

        [Description("值|130")]
        public string Value { set; get; }
    }

    /// <summary>
    /// 查询对象
    /// </summary>
    public class SearchRecord
    {
        public ObjectId _id { set; get; }

        public string SearchKey { set; get; }

        public CollectionType CollectionType { set; get; }

        public int SearchCount { set; get; }
    }

    public class UpdateModel
    {
        [Description("字段|90")]
        public string Field
        {
            set
            {
                _field = value;
            }
            get
            {
                // Checks IsNullOrEmpty rather than only null, so assigning "" also reads back as
                // AutoId.
                return (!string.IsNullOrEmpty(_field) ? _field : "AutoId");
            }
        }

        [Description("更新类型|90")]
        public UpdateBatchType UpdateBatchType { set; get; }

        public string ConnectModel { set; get; }


        private string _field = "AutoId";
    }

    public class QueryModel
    {
        /// <summary>
        /// Initialised to the same default the getter substitutes, so a fresh instance and one
        /// given null or "" read alike.
        /// </summary>
        private string _field = "AutoId";

        [Description("字段|90")]
        public string Field
        {
            set
            {
                _field = value;
            }
            get
            {
                return (!string.IsNullOrEmpty(_field)?_field:"AutoId");
            }
        }

        [Description("关系|80")]
        public QueryType QueryType { set; get; }

        [Description("值|130")]
        public string QueryValue { set; get; }
    }
}
