/*
 * Returns a single pCode string as the only data member of the response.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [DataContract, Serializable]
    public class BossGetPCodeResponse
    {
        /// <summary>
        /// Pcode
        /// </summary>
        [DataMember]
        public string pCode { get; set; }
    }
}
