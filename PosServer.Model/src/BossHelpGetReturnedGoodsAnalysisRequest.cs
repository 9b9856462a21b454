/*
 * Request contract for a returned goods analysis query, carrying a branch number, start and end
 * dates, an operator id and Price_grant, all strings with no validation here.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
	[Serializable]
    [DataContract]
	public class BossHelpGetReturnedGoodsAnalysisRequest
	{
        string _branchno;
        string _start_date;
        string _end_date;
        string _operid;
        /// <summary>
        /// The serialized member name follows the property name exactly, so the capital P in
        /// Price_grant is part of the contract and differs from OperRight's lowercase price_grant.
        /// </summary>
        string _Price_grant;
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
