using System;
using System.Collections.Generic;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace Valnovan.Model.AuthModel
{
    [Serializable]
    public class AuthUser
    {
        public long _id { set; get; }

        /// <summary>
        /// Ip, Sid, BbsPass and ComputerName are public fields, not properties, which matters to
        /// serializers and binding that only read properties.
        /// </summary>
        public string Ip;
        
        /// <summary>
        /// 账户
        /// </summary>
        public string BbsName { set; get; }

        public int Sid;

        /// <summary>
        /// 账户
        /// </summary>
        public string Name { set; get; }

        public string BbsPass;

        /// <summary>
        /// 备注
        /// </summary>
        public string Note { set; get; }
        
        /// <summary>
        /// QQ
        /// </summary>
        public string QQ { set; get; }

        /// <summary>
        /// Phone
        /// </summary>
        public string Phone { set; get; }

        /// <summary>
        /// 电脑名称
        /// </summary>
        public string ComputerName;

        /// <summary>
        /// 授权
        /// </summary>
        public List<string[]> Auth { set; get; } = new List<string[]>();
    }

    [Serializable]
    public class RegUser
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { set; get; }

        /// <summary>
        /// Email
        /// </summary>
        public string Email { set; get; }

        /// <summary>
        /// Pass
        /// </summary>
        public string Pass { set; get; }

        /// <summary>
        /// 联系人
        /// </summary>
        public string ClientName
        {
            set;
            get;
        }

        /// <summary>
        /// 手机
        /// </summary>
        public string ClientPhone
        {
            set;
            get;
        }

        /// <summary>
        /// QQ
        /// </summary>
        public string ClientQq
        {
            set;
            get;
        }
    }
}
