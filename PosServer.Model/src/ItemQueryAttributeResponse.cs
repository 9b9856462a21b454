/*
 * Inherits base_t_item_info's members and also carries further base_t_item_info rows in lstData.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class ItemQueryAttributeResponse : base_t_item_info
    {
        [DataMember]
        public List<base_t_item_info> lstData { get; set; }
    }
}
