/*
 * Request body carrying just the shop id whose information is to be fetched.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
  [DataContract]
  [Serializable]
    public class base_ObtainShopInfoRequest
    {
        [DataMember]
        public string shopid { get; set; }
    }
}
