/*
 * Pairs an employee number with the employee's name; a member missing from the payload stays null
 * after deserialization.
 */
using System;

using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class SaleInfo
    {
        /// <summary>
        ///员工号
        /// </summary>
        [DataMember]
        public string sale_id { get; set; }



        /// <summary>
        ///员工姓名
        /// </summary>
        [DataMember]
        public string sale_name { get; set; }
    }
}
