/*
 * Carries the filters for a salesperson sales ranking query: a date range, a sort column and
 * direction, a salesperson id, a store, an operator id and Price_grant. All members are strings,
 * sent through DataContract serialization without checks.
 */
#region

using System.Runtime.Serialization;

#endregion

namespace PosServer.Model
{
    [DataContract]
    [System.Serializable]
    public class BossHelpGetSalemansaleRankingRequest
    {
        //排序字段
        private string _sort_filed;

        //开始时间
        private string _start_date;

        //结束时间
        private string _end_date;

        //排序方式
        private string _sort_direction;

        //营业员编码
        private string _Sale_id;
        //门店
        private string _branchno;
        private string _operid;
        private string _Price_grant;

        [DataMember]
        public string sort_filed
        {
            get { return _sort_filed; }
            set { _sort_filed = value; }
        }

        [DataMember]
        public string start_date
        {
            get { return _start_date; }
            set { _start_date = value; }
        }

        [DataMember]
        public string end_date
        {
            get { return _end_date; }
            set { _end_date = value; }
        }

        [DataMember]
        public string sort_direction
        {
            get { return _sort_direction; }
            set { _sort_direction = value; }
        }
        /// <summary>
        /// Sale_id keeps its capital S on the wire, because serialized member names are
        /// case-sensitive.
        /// </summary>
        [DataMember]
        public string Sale_id
        {
            get { return _Sale_id; }
            set { _Sale_id = value; }
        }
        /// <summary>
        /// The expression-bodied accessors behave the same as the block-bodied ones above.
        /// DataMember still takes the property name, so the wire names are branchno, operid and
        /// Price_grant.
        /// </summary>
        [DataMember]
        public string branchno { get => _branchno; set => _branchno = value; }
        [DataMember]
        public string operid { get => _operid; set => _operid = value; }
        [DataMember]
        public string Price_grant { get => _Price_grant; set => _Price_grant = value; }
    }
}
