/*
 * Describes one distribution plan returned by a plan query: header fields plus a nested list of
 * planproduct entries, each with its own percentage and type settings. Only the [DataMember]
 * properties are serialized. Times are plain strings, so nothing here parses or checks their
 * format.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class DistributionPlanQueryResponse
    {
        [DataMember]
        public string    plan_no { get; set; }

        [DataMember]
        public string    plan_name { get; set; }

        [DataMember]
        public string    vip_level { get; set; }

        [DataMember]
        public string starttime { get; set; }

        [DataMember]
        public string endtime { get; set; }

        [DataMember]
        public string operateman { get; set; }

        [DataMember]
        public string operatetime { get; set; }

        [DataMember]
        public string checker { get; set; }

        [DataMember]
        public string checktime { get; set; }

        [DataMember]
        public string memo { get; set; }

        [DataMember]
        public string distribution_type { get; set; }

        [DataMember]
        public string percentage_type { get; set; }

        /// <summary>
        /// Nullable so an absent rate can be told apart from an explicit zero.
        /// </summary>
        [DataMember]
        public decimal?   deduct_rate1 { get; set; }

        [DataMember]
        public decimal?   deduct_rate2 { get; set; }

        /// <summary>
        /// No initializer, so this stays null when the payload omits the list; check before
        /// iterating.
        /// </summary>
        [DataMember]
        public List<planproduct> planproducts { get; set; }

        
    }
    [Serializable]
    [DataContract]
    public class planproduct
    {
        [DataMember]
        public string    no { get; set; }

        [DataMember]
        public string    name { get; set; }

        /// <summary>
        /// Held as a string, not a number, so any arithmetic needs parsing by the caller.
        /// </summary>
        [DataMember]
        public string    percentage { get; set; }

        [DataMember]
        public string    distribution_type { get; set; }

        [DataMember]
        public string    percentage_type { get; set; }

    }
}
