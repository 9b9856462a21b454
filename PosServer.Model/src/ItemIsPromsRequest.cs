/*
 * Packs all query inputs into the single string parms rather than separate typed members.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class ItemIsPromsRequest
    {
        /// <summary>
        /// 
        /// </summary>
        /// <returns>参数1:分店，参数2：流水号，参数3：商品</returns>
        [DataMember]
        public string parms { get; set; }
    }
}
