/*
 * Groups eight plain string fields, one string field with a default, and a decimal discount into
 * one serializable data contract.
 */
using System;
using System.Runtime.Serialization;
namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class MyShopTestResponse
    {
        [DataMember]
        public string helper_ver { get; set; }
        [DataMember]
        public string mem_exists { get; set; }
        [DataMember]
        public string mem_bind { get; set; }
        [DataMember]
        public string mem_status { get; set; }
        [DataMember]
        public string mem_save { get; set; }
        [DataMember]
        public string prod_name { get; set; }
        [DataMember]
        public string prod_ver { get; set; }
        [DataMember]
        public string sale_way { get; set; }
        /// <summary>
        /// Only instances built with new start at "1"; DataContractSerializer skips constructors
        /// and field initializers, so a deserialized message without this member leaves it null.
        /// </summary>
        private string _mem_status_and_save_date= "1";
        [DataMember]
        public string mem_status_and_save_date
        {
            get { return _mem_status_and_save_date; }
            set { _mem_status_and_save_date = value; }
        }
        [DataMember]
        public decimal discount { get; set; }
    }
}
