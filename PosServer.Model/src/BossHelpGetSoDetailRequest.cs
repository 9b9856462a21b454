/*
 * Carries a detail query for a branch and a date range, with sort settings, a sale_id filter, an
 * operator and price_grant, all as strings.
 */
using System;

using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class BossHelpGetSoDetailRequest
    {
        [DataMember]
        public string branchno { get; set; }



        /// <summary>
        /// The member name on the wire comes from the property name as spelled, so renaming
        /// sort_filed changes the serialized field.
        /// </summary>
        [DataMember]
        public string sort_filed { get; set; }



        [DataMember]
        public string start_date { get; set; }



        [DataMember]
        public string end_date { get; set; }



        [DataMember]
        public string sort_direction { get; set; }



        [DataMember]
        public string sale_id { get; set; }



        [DataMember]
        public string operid { get; set; }



        [DataMember]
        public string price_grant { get; set; }
    }
}
