/*
 * Response contract returning lstData, a list of OperRight entries, each pairing an operator id
 * with a price_grant string; the list and its strings are null until assigned.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace PosServer.Model
{
	[Serializable]
    [DataContract]
	public class BossHelpGetOperatorResponse
	{
        List<OperRight> _lstData;
        [DataMember]
        public List<OperRight> lstData
        {
            get { return _lstData; }
            set { _lstData = value; }
        }

    }
    [Serializable]
    [DataContract]
    public class OperRight
    {
        string _oper_id;
        [DataMember]
        public string oper_id
        {
            get { return _oper_id; }
            set { _oper_id = value; }
        }

        /// <summary>
        /// Kept as a string rather than a number or flag.
        /// </summary>
        string _price_grant;
        [DataMember]
        public string price_grant
        {
            get { return _price_grant; }
            set { _price_grant = value; }
        }
    }
}
