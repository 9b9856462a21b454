/*
 * Returns sale-detail rows as a list of Saledetail.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace PosServer.Model
{
    [Serializable]
    [DataContract()]
    public class BossHelpGetSaledetailResponse
    {
		/// <summary>
		/// Null until a caller assigns a list.
		/// </summary>
		private List<Saledetail> _lstData;
        [DataMember]
        public List<Saledetail> lstData
        {
            get { return _lstData; }
            set { _lstData = value; }
        }
    }
}
