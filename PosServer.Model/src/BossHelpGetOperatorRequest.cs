/*
 * Request contract with a single string member, as_operid, kept in a private backing field.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
	[Serializable]
    [DataContract]
	public class BossHelpGetOperatorRequest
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
