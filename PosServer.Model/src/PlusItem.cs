/*
 * One covered item string, used as an element of PlusInfo.plusitems.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class PlusItem
    {
        [DataMember]
        public string item { get; set; }
    }
}
