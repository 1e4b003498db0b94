/*
 * Stores a named set of tag words under a MongoDB ObjectId. The constructor starts Items empty,
 * and the HashSet drops duplicate words using default case-sensitive comparison.
 */
using MongoDB.Bson;
using System;
using System.Collections.Generic;

namespace Valnovan.Model.AppModel.App3010
{
    [Serializable]
    public class SpiderTag
    {
        public SpiderTag()
        {
            Items = new HashSet<string>();
        }
        /// <summary>
        /// 编号
        /// </summary>
        public ObjectId _id { get; set; }
        /// <summary>
        /// 标识
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 标签词
        /// </summary>
        public HashSet<string> Items { get; set; }
    }
}
