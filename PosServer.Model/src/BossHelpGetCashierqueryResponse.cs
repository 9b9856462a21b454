/*
 * Returns the result of a cashier query to the caller as a list of Cashierquery rows under
 * lstData.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using PosServer.Model;

namespace PosServer.Model
{
    [DataContract]
    [Serializable]
    public class BossHelpGetCashierqueryResponse
    {

        /// <summary>
        /// 数据
        /// </summary>		
        private List<Cashierquery> _lstData;
        /// <summary>
        /// With no initializer, the list is null until set.
        /// </summary>
        [DataMember]
        public List<Cashierquery> lstData
        {
            get { return _lstData; }
            set { _lstData = value; }
        }		
    }
}
