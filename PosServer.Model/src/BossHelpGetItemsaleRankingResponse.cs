/*
 * Response contract wrapping a list of ItemsaleRanking rows in lstData; the list stays null until
 * a caller assigns one.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace PosServer.Model
{
	[Serializable]
    [DataContract]
	public class BossHelpGetItemsaleRankingResponse
	{
        List<ItemsaleRanking> _lstData;
        [DataMember]
        public List<ItemsaleRanking> lstData
        {
            get { return _lstData; }
            set { _lstData = value; }
        }
    }
}
