/*
 * Carries the filters for a brand sales ranking query: a store, a date range, an optional brand
 * code, a sort column and direction, an operator id and a Price_grant value. Every member is a
 * plain string with no checks, so an unset value stays null and a date arrives in whatever format
 * the caller sends.
 */
#region

using System.Runtime.Serialization;

#endregion

namespace PosServer.Model
{
    /// <summary>
    /// DataContract serializes only the [DataMember] properties, under the property names. Renaming
    /// a property changes the wire contract. Serializable works on the private fields instead, so
    /// renaming a field matters there.
    /// </summary>
    [DataContract]
    [System.Serializable]
    public class BossHelpGetBrandsaleRankingRequest
    {
        //排序字段
        private string _sort_filed;

        //门店
        private string _branchno;

        //开始时间
        private string _start_date;

        //结束时间
        private string _end_date;

        //排序方式
        private string _sort_direction;

        //根据过滤品牌编码
        private string _brand_no;
        private string _operid;
        private string _Price_grant;

        /// <summary>
        /// No Order is set, so the serializer writes these members in alphabetical order, not
        /// declaration order.
        /// </summary>
        [DataMember]
        public string sort_filed
        {
            get { return _sort_filed; }
            set { _sort_filed = value; }
        }

        [DataMember]
        public string branchno
        {
            get { return _branchno; }
            set { _branchno = value; }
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
        [DataMember]
        public string brand_no
        {
            get { return _brand_no; }
            set { _brand_no = value; }
        }
        [DataMember]
        public string operid
        {
            get { return _operid; }
            set { _operid = value; }
        }
        [DataMember]
        public string Price_grant
        {
            get { return _Price_grant; }
            set { _Price_grant = value; }
        }
    }
}
