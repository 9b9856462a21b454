/*
 * Defines serializable DataContract request and response types for two lookups: one salesman's
 * sales task figures keyed by SaleManId, and a paged list of per-salesman amounts and rates for a
 * set of branches. Each lookup pairs a request class with a response class, and the list response
 * nests SalemanSaletaskitem rows.
 */
using System;

using System.Collections.Generic;

using System.Runtime.Serialization;

namespace PosServer.Model
{
    #region MemberSalemanSaletask
    [Serializable]
    [DataContract]
    public class MemberSalemanSaletaskRequest
    {
        [DataMember]
        public string SaleManId { get; set; }
    }
    [Serializable]
    [DataContract]
    public class MemberSalemanSaletaskResponse
    {
        /// <summary>
        /// Every figure here is a string, so the sender and the receiver of this contract must
        /// handle any numeric formatting or parsing themselves.
        /// </summary>
        [DataMember]
        public string m_sale_indicators { get; set; }
        [DataMember]
        public string y_sale_indicators { get; set; }
        /// <summary>
        /// The target and reached fields come in matching nolimit, category, brand and product
        /// sets, once under the m_ prefix and again under the y_ prefix.
        /// </summary>
        [DataMember]
        public string m_sale_nolimit_target { get; set; }
        [DataMember]
        public string m_sale_category_target { get; set; }
        [DataMember]
        public string m_sale_brand_target { get; set; }
        [DataMember]
        public string m_sale_product_target { get; set; }
        [DataMember]
        public string m_sale_nolimit_reached { get; set; }
        [DataMember]
        public string m_sale_category_reached { get; set; }
        [DataMember]
        public string m_sale_brand_reached { get; set; }
        [DataMember]
        public string m_sale_product_reached { get; set; }
        [DataMember]
        public string y_sale_nolimit_target { get; set; }
        [DataMember]
        public string y_sale_category_target { get; set; }
        [DataMember]
        public string y_sale_brand_target { get; set; }
        [DataMember]
        public string y_sale_product_target { get; set; }
        [DataMember]
        public string y_sale_nolimit_reached { get; set; }
        [DataMember]
        public string y_sale_category_reached { get; set; }
        [DataMember]
        public string y_sale_brand_reached { get; set; }
        [DataMember]
        public string y_sale_product_reached { get; set; }
    }
    #endregion

    #region MemberAllSalemanSaletask
    [Serializable]
    [DataContract]
    public class MemberAllSalemanSaletaskRequest
    {
        /// <summary>
        /// An int member missing from the incoming message stays at its default of 0.
        /// </summary>
        [DataMember]
        public int pageIndex { get; set; }
        [DataMember]
        public int pageSize { get; set; }
        /// <summary>
        /// This is a single string, not a collection, so several branch numbers must travel
        /// together in one value.
        /// </summary>
        [DataMember]
        public string branchNoList { get; set; }
    }
    [Serializable]
    [DataContract]
    public class MemberAllSalemanSaletaskResponse
    {
        /// <summary>
        /// If the response is sent without this member, the list is null rather than empty.
        /// </summary>
        [DataMember]
        public List<SalemanSaletaskitem> lstData { get; set; }
    }

    /// <summary>
    /// Describes one row of lstData, with m_ and y_ amount and yield-rate figures for a single
    /// saleman, all held as strings.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SalemanSaletaskitem
    {
        [DataMember]
        public string saleman { get; set; }
        [DataMember]
        public string m_saleman_amount { get; set; }
        [DataMember]
        public string m_saleman_yieldrate { get; set; }
        [DataMember]
        public string y_saleman_amount { get; set; }
        [DataMember]
        public string y_saleman_yieldrate { get; set; }
    }
    #endregion

}
