/*
 * Defines plain data records for orders, member software rows, users and log entries, along with a
 * command message that carries a type, a result, an endpoint and up to nine attached objects. It
 * also defines display models for apps, file moves, login records, files and software settings.
 * The tb_ classes keep every column in a private field behind a plain property, using nullable
 * types for columns that may be absent. The WebModel and SoftModel classes label their properties
 * with "label|width" descriptions read by GetDescripion.StringValue, and SoftSetting substitutes
 * defaults for a missing user name, password or skin.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using Valnovan.Model.SoftModel;
using MongoDB.Bson;

namespace Valnovan.Model
{
    /// <summary>
    /// 订单表
    /// </summary>
    [Serializable]
    public class tb_order
    {
        /// <summary>
        /// The constructor does nothing, so every field keeps its default until set and the string
        /// columns start as null.
        /// </summary>
        public tb_order()
        { }
        #region Model
        private string _o_id;
        private string _o_trade_no;
        private string _o_qq;
        private string _o_phone;
        private string _o_mail;
        private string _o_person;
        /// <summary>
        /// The total fee is held as text, so arithmetic on it needs parsing first.
        /// </summary>
        private string _o_total_fee;
        private string _o_subject;
        /// <summary>
        /// Nullable ints and dates let a missing column stay null instead of reading as 0 or
        /// DateTime.MinValue.
        /// </summary>
        private int? _o_fromuid;
        private DateTime? _o_starttime;
        private DateTime? _o_finishtime;
        private string _o_trade_status;
        private string _o_address;
        private string _o_note;
        public string o_id
        {
            set { _o_id = value; }
            get { return _o_id; }
        }
        public string o_trade_no
        {
            set { _o_trade_no = value; }
            get { return _o_trade_no; }
        }
        public string o_qq
        {
            set { _o_qq = value; }
            get { return _o_qq; }
        }
        public string o_phone
        {
            set { _o_phone = value; }
            get { return _o_phone; }
        }
        public string o_mail
        {
            set { _o_mail = value; }
            get { return _o_mail; }
        }
        public string o_person
        {
            set { _o_person = value; }
            get { return _o_person; }
        }
        public string o_total_fee
        {
            set { _o_total_fee = value; }
            get { return _o_total_fee; }
        }
        public string o_subject
        {
            set { _o_subject = value; }
            get { return _o_subject; }
        }
        public int? o_fromuid
        {
            set { _o_fromuid = value; }
            get { return _o_fromuid; }
        }
        public DateTime? o_starttime
        {
            set { _o_starttime = value; }
            get { return _o_starttime; }
        }
        public DateTime? o_finishtime
        {
            set { _o_finishtime = value; }
            get { return _o_finishtime; }
        }
        /// <summary>
        /// The status is free text; this class enforces no set of allowed values.
        /// </summary>
        public string o_trade_status
        {
            set { _o_trade_status = value; }
            get { return _o_trade_status; }
        }
        public string o_address
        {
            set { _o_address = value; }
            get { return _o_address; }
        }
        public string o_note
        {
            set { _o_note = value; }
            get { return _o_note; }
        }
        #endregion Model

    }

    /// <summary>
    /// 会员软件表
    /// </summary>
    [Serializable]
    public class tb_soft
    {
        public tb_soft()
        { }
        #region Model
        /// <summary>
        /// s_id, s_sid and s_uid are non-nullable, so an unset one reads as 0.
        /// </summary>
        private int _s_id;
        private int _s_sid;
        private int _s_uid;
        /// <summary>
        /// The start and end times are nullable, so an unset period reads as null rather than as a
        /// default date.
        /// </summary>
        private DateTime? _s_start;
        private DateTime? _s_over;
        private string _s_hash;
        private string _s_ip;
        private string _s_note;
        public int s_id
        {
            set { _s_id = value; }
            get { return _s_id; }
        }
        public int s_sid
        {
            set { _s_sid = value; }
            get { return _s_sid; }
        }
        public int s_uid
        {
            set { _s_uid = value; }
            get { return _s_uid; }
        }
        public DateTime? s_start
        {
            set { _s_start = value; }
            get { return _s_start; }
        }
        public DateTime? s_over
        {
            set { _s_over = value; }
            get { return _s_over; }
        }
        public string s_hash
        {
            set { _s_hash = value; }
            get { return _s_hash; }
        }
        public string s_ip
        {
            set { _s_ip = value; }
            get { return _s_ip; }
        }
        public string s_note
        {
            set { _s_note = value; }
            get { return _s_note; }
        }
        #endregion Model

    }

    /// <summary>
    /// 用户资料表
    /// </summary>
    [Serializable]
    public class tb_user
    {
        /// <summary>
        /// Construction sets only the declared initialisers, money and agent; every other field
        /// stays null or 0.
        /// </summary>
        public tb_user()
        { }
        #region Model
        private int _u_id;
        private string _u_name;
        private string _u_pass;
        private string _u_qq;
        private string _u_phone;
        private string _u_note;
        private DateTime? _u_start;
        private DateTime? _u_lasttime;
        private string _u_lastip;
        /// <summary>
        /// Money uses decimal, so amounts keep exact cents, and a new user starts at zero.
        /// </summary>
        private decimal _u_money = 0.00M;
        /// <summary>
        /// A new user starts with this agent value unless one is assigned.
        /// </summary>
        private int _u_agent = 10000;
        public int u_id
        {
            set { _u_id = value; }
            get { return _u_id; }
        }
        public string u_name
        {
            set { _u_name = value; }
            get { return _u_name; }
        }
        public string u_pass
        {
            set { _u_pass = value; }
            get { return _u_pass; }
        }
        public string u_qq
        {
            set { _u_qq = value; }
            get { return _u_qq; }
        }
        public string u_phone
        {
            set { _u_phone = value; }
            get { return _u_phone; }
        }
        public decimal u_money
        {
            set { _u_money = value; }
            get { return _u_money; }
        }
        public int u_agent
        {
            set { _u_agent = value; }
            get { return _u_agent; }
        }
        public string u_note
        {
            set { _u_note = value; }
            get { return _u_note; }
        }
        public DateTime? u_start
        {
            set { _u_start = value; }
            get { return _u_start; }
        }
        public DateTime? u_lasttime
        {
            set { _u_lasttime = value; }
            get { return _u_lasttime; }
        }
        public string u_lastip
        {
            set { _u_lastip = value; }
            get { return _u_lastip; }
        }
        #endregion Model

    }

    /// <summary>
    /// 日志表
    /// </summary>
    [Serializable]
    public class tb_logger
    {
        public tb_logger()
        { }
        #region Model
        /// <summary>
        /// Only the id is non-nullable; the user, software, type, content and time of a log entry
        /// may all stay null.
        /// </summary>
        private int _l_id;
        private int? _l_uid;
        private int? _l_soft;
        private string _l_type;
        private string _l_content;
        private DateTime? _l_time;
        public int l_id
        {
            set { _l_id = value; }
            get { return _l_id; }
        }
        public int? l_uid
        {
            set { _l_uid = value; }
            get { return _l_uid; }
        }
        public int? l_soft
        {
            set { _l_soft = value; }
            get { return _l_soft; }
        }
        public string l_type
        {
            set { _l_type = value; }
            get { return _l_type; }
        }
        public string l_content
        {
            set { _l_content = value; }
            get { return _l_content; }
        }
        public DateTime? l_time
        {
            set { _l_time = value; }
            get { return _l_time; }
        }
        #endregion Model

    }
}

namespace Valnovan.Model.WebModel
{
    /// <summary>
    /// 命令模型
    /// </summary>
    [Serializable]
    public class Command
    {
        /// <summary>
        /// 命令类型
        /// </summary>
        public CmdType CmdType { get; set; }

        /// <summary>
        /// 返回类型
        /// </summary>
        public string CmdTypeReturn
        {
            // Builds the reply name from the enum's text: a CmdType member named X gives
            // "XReturn", and an undefined value such as 7 gives "7Return". The name is recomputed
            // on each read and never stored.
            get
            {
                return CmdType + "Return";
            }
        }

        /// <summary>
        /// 客户端类型
        /// </summary>
        public ClientType ClientType { get; set; }

        /// <summary>
        /// 返回类型
        /// </summary>
        public string ClientTypeReturn
        {
            // Follows the same rule as CmdTypeReturn, applied to ClientType.
            get
            {
                return ClientType + "Return";
            }
        }

        /// <summary>
        /// 是否成功
        /// </summary>
        public bool Ok { get; set; }

        /// <summary>
        /// 返回的消息
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// IP地址
        /// </summary>
        public EndPoint Ip { get; set; }

        /// <summary>
        /// 附加对象1
        /// </summary>
        public Object O1 { get; set; }

        /// <summary>
        /// 附加对象2
        /// </summary>
        public Object O2 { get; set; }

        /// <summary>
        /// 附加对象3
        /// </summary>
        public Object O3 { get; set; }

        /// <summary>
        /// 附加对象4
        /// </summary>
        public Object O4 { get; set; }

        /// <summary>
        /// 附加对象5
        /// </summary>
        public Object O5 { get; set; }

        /// <summary>
        /// 附加对象6
        /// </summary>
        public Object O6 { get; set; }

        /// <summary>
        /// 附加对象7
        /// </summary>
        public Object O7 { get; set; }

        /// <summary>
        /// 附加对象8
        /// </summary>
        public Object O8 { get; set; }

        /// <summary>
        /// 附加对象9
        /// </summary>
        public Object O9 { get; set; }

    }


    /// <summary>
    /// Holds one app entry for display; each "label|width" description supplies a heading and width
    /// through GetDescripion.StringValue, so SoftId gets width 30.
    /// </summary>
    [Serializable]
    public class AppModel
    {
        [Description("编号|30")]
        public int SoftId { set; get; }

        [Description("分组|60")]
        public string Group { set; get; }

        [Description("标题|60")]
        public string Title { set; get; }

        [Description("描述|90")]
        public string Describe { set; get; }

        [Description("路径|200")]
        public string UpdatePath { set; get; }

        /// <summary>
        /// The icon is a System.Drawing.Image, so this model relies on that library.
        /// </summary>
        [Description("图标|30")]
        public Image SoftImage { set; get; }
    }

    /// <summary>
    /// Pairs a source path with a target path; both headings declare width 30.
    /// </summary>
    [Serializable]
    public class MoveModel
    {
        [Description("源|30")]
        public string SourcePath { set; get; }

        [Description("目标|30")]
        public string TargetPath { set; get; }
    }

    /// <summary>
    /// Records one login by Sid, machine name, two IP strings and a time. None of these members has
    /// a description, so StringValue returns null for all of them.
    /// </summary>
    [Serializable]
    public class RecordModel
    {
        public int Sid { set; get; }

        public string ComputerName { set; get; }

        public string Ip { set; get; }

        public string IpAddress { set; get; }

        /// <summary>
        /// LoginTime is non-nullable, so an unset record reads DateTime.MinValue.
        /// </summary>
        public DateTime LoginTime { set; get; }
    }
}


namespace Valnovan.Model.SoftModel
{
    /// <summary>
    /// Describes one file by name, path, hash and size. The size is a long, so files over 2 GB fit,
    /// and each property carries a "label|width" header.
    /// </summary>
    [Serializable]
    public class SoftModel
    {
        [Description("文件名称|180")]
        public string FileName { set; get; }

        [Description("文件路径|180")]
        public string FilePath { set; get; }

        [Description("文件Hash|220")]
        public string FileHash { set; get; }

        [Description("文件大小|60")]
        public long FileSize { set; get; }
    }


    /// <summary>
    /// 软件支持Class
    /// </summary>
    [Serializable]
    public class SoftSetting
    {
        /// <summary>
        /// ID
        /// </summary>
        public ObjectId _id { set; get; }

        /// <summary>
        /// 自动登陆
        /// </summary>
        public bool AutoLogin { set; get; }

      
        /// <summary>
        /// The getter turns null back into an empty string, so callers can use the name without a
        /// null check, while an empty name stays empty.
        /// </summary>
        private string _userName = "";

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName {
            get
            {
                return (_userName??"");
            }
            set { _userName = value; }
        }

        /// <summary>
        /// The password uses the same null-to-empty fallback as the user name.
        /// </summary>
        private string _userPass = "";

        /// <summary>
        /// 用户密码
        /// </summary>
        public string UserPass {
            get
            {
                return (_userPass??"");
            }
            set { _userPass = value; }
        }

        /// <summary>
        /// Unlike the name and password, the skin getter also treats empty as missing and returns
        /// the default skin name for both null and empty.
        /// </summary>
        private string _skinName = "Office 2013 Light Gray";

        /// <summary>
        /// 皮肤名称
        /// </summary>
        public string SkinName {
            get
            {
                return string.IsNullOrEmpty(_skinName) ? "Office 2013 Light Gray" : _skinName;
            }
            set { _skinName = value; }
        }
    }
}
