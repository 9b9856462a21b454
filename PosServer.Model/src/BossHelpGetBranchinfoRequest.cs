/*
 * Request contract holding a single string, as_operid, kept in a private backing field and exposed
 * as its only data member.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
	[Serializable]
    [DataContract]
	public class BossHelpGetBranchinfoRequest
	{
        string _as_operid;
        [DataMember]
        public string as_operid
        {
            get { return _as_operid; }
            set { _as_operid = value; }
        }
    }
}
