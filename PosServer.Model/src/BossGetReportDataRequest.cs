/*
 * Carries one boss report query as six strings: the report kind, the grouping period, a
 * day-precision time range, and optional item and branch filters. Every member is a string,
 * including the report kind, so the codes listed below arrive as text and this type does not
 * range-check them.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class BossGetReportDataRequest
    {
        /// <summary>
        /// Backing fields stay null until set, and a member absent from the incoming message also
        /// leaves its field null.
        /// </summary>
        private string _oper_type;
        private string _by_type;
        /// <summary>
        /// Both bounds are text at day precision, and nothing here checks that the begin falls
        /// before the end.
        /// </summary>
        private string _time_begin;
        private string _time_end;
        private string _item_no;
        private string _branch_no;
        /// <summary>
        /// 操作类型 0：销售统计；1：支付统计；2：毛利统计；3:销售排行
        /// </summary>
        [DataMember]
        public string oper_type
        {
            get { return _oper_type; }
            set { _oper_type = value; }
        }
        /// <summary>
        /// 按天按月按年查询
        /// </summary>
        [DataMember]
        public string by_type
        {
            get { return _by_type; }
            set { _by_type = value; }
        }
        /// <summary>
        /// 统计时间起始-精确到天
        /// </summary>
        [DataMember]
        public string time_begin
        {
            get { return _time_begin; }
            set { _time_begin = value; }
        }
        /// <summary>
        /// 统计时间结束-精确到天
        /// </summary>
        [DataMember]
        public string time_end
        {
            get { return _time_end; }
            set { _time_end = value; }
        }
        /// <summary>
        /// 统计指定货号
        /// </summary>
        [DataMember]
        public string item_no
        {
            get { return _item_no; }
            set { _item_no = value; }
        }
        /// <summary>
        /// 统计指定门店，为空时统计总店
        /// </summary>
        [DataMember]
        public string branch_no
        {
            get { return _branch_no; }
            set { _branch_no = value; }
        }
    }
}
