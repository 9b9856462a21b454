/*
 * Returns the sale-info results as a list of employee number and name pairs.
 */
using System;

using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class BossHelpGetSaleInfoResponse
    {
		[DataMember]
        public List<SaleInfo> lstData { get; set; }
    }
}
