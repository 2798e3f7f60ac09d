using System;

namespace garretor
{
    /// <summary>
    /// 授权
    /// </summary>
    public class Authorize
    {
        public string result;
        public long user_id;
        public string user_name;
        public string user_pwd;
        public string user_type;
        public long authorize_id;
        public string authorize_type;
        /// <summary>
        /// 邮箱
        /// </summary>
        public string user_email;

        /// <summary>
        /// 剩余天数
        /// </summary>
        public int remain_day;
        /// <summary>
        /// Starts at the local time of construction, so an instance never filled in carries that
        /// moment rather than DateTime.MinValue.
        /// </summary>
        public DateTime overdue = DateTime.Now;
        /// <summary>
        /// 积分
        /// </summary>
        public decimal score;

        /// <summary>
        /// 最近版本
        /// </summary>
        public int last_version;

        /// <summary>
        /// 检查是否自动更新
        /// </summary>
        public bool soft_autoupdate;

    }
}
