/*
 * Wire contract for a request carrying a shop id, an operator id and a password, all plain strings
 * serialized through DataContractSerializer.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model {
    [Serializable]
    [DataContract]
    public class BossGetOperidPwdRequest {
        [DataMember]
        public string shopid {
            get;
            set;
        }

        [DataMember]
        public string operid {
            get;
            set;
        }

        [DataMember]
        public string pwd {
            get;
            set;
        }
    }
}
