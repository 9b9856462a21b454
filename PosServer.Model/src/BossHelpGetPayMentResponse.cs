/*
 * Wraps the payment query result as a list of PayMent lines.
 */
using System;

using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class BossHelpGetPayMentResponse
    {
		[DataMember]
        public List<PayMent> lstData { get; set; }
    }
}
