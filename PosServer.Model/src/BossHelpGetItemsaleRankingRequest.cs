/*
 * Request contract for an item sale ranking query, carrying a goods number, a branch number, a
 * start and end date, a sort field and direction, an operator id and Price_grant. Every value, the
 * dates included, is a plain string, so nothing here checks format or range; parsing and
 * validation fall to whoever reads the request.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
	[Serializable]
    [DataContract]
	public class BossHelpGetItemsaleRankingRequest
	{
        string _goods_no;
        string _branchno;
        string _start_date;
        string _end_date;
        /// <summary>
        /// With no explicit Name on DataMember, the serialized name follows the property name
        /// sort_filed, so renaming the property breaks clients that use that name.
        /// </summary>
        string _sort_filed;
        string _sort_direction;
        string _operid;
        string _Price_grant;
        [DataMember]
        public string goods_no
        {
            get { return _goods_no; }
            set { _goods_no = value; }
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
        public string sort_filed
        {
            get { return _sort_filed; }
            set { _sort_filed = value; }
        }
        [DataMember]
        public string sort_direction
        {
            get { return _sort_direction; }
            set { _sort_direction = value; }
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
