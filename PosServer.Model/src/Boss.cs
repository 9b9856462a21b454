/*
 * Defines request and response data contracts for two queries, a send-day sum and a stock alarm,
 * as pairs of plain classes whose properties just store and return their private backing fields.
 * Each class carries both DataContract and Serializable. Data contract serializers therefore read
 * and write the DataMember properties under their exact property names, such as start_date or
 * Price_grant, while field-based serialization uses the private fields. Nothing here validates or
 * converts values, so dates and amounts travel as unparsed strings.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    /// <summary>
    /// With no Name given on any DataMember, the wire names keep each property's spelling and
    /// casing, so a sender must use branchno and Price_grant exactly. A mismatched name leaves that
    /// value null after deserialization rather than raising an error.
    /// </summary>
    [DataContract]
    [Serializable]
    public class BossHelpGetSendDaySumRequest
    {
        private string _branchNo;
        private string _startDate;
        private string _endDate;
        private string _operId;
        private string _priceGrant;

        [DataMember]
        public string branchno
        {
            get { return this._branchNo; }
            set { this._branchNo = value; }
        }

        [DataMember]
        public string start_date
        {
            get { return this._startDate; }
            set { this._startDate = value; }
        }

        [DataMember]
        public string end_date
        {
            get { return this._endDate; }
            set { this._endDate = value; }
        }

        [DataMember]
        public string operid
        {
            get { return this._operId; }
            set { this._operId = value; }
        }

        [DataMember]
        public string Price_grant
        {
            get { return this._priceGrant; }
            set { this._priceGrant = value; }
        }
    }

    /// <summary>
    /// Every amount is a string, so formatting and parsing are left to whoever fills or reads this
    /// response, and an amount never set stays null.
    /// </summary>
    [DataContract]
    [Serializable]
    public class BossHelpGetSendDaySumResponse
    {
        private string _posSaleAmt;
        private string _saleAmt;
        private string _chargeAmt;
        private string _soAmt;

        [DataMember]
        public string pos_sale_amt
        {
            get { return this._posSaleAmt; }
            set { this._posSaleAmt = value; }
        }

        [DataMember]
        public string sale_amt
        {
            get { return this._saleAmt; }
            set { this._saleAmt = value; }
        }

        [DataMember]
        public string charge_amt
        {
            get { return this._chargeAmt; }
            set { this._chargeAmt = value; }
        }

        [DataMember]
        public string so_amt
        {
            get { return this._soAmt; }
            set { this._soAmt = value; }
        }
    }

    [DataContract]
    [Serializable]
    public class BossHelpGetStock_AlarmRequest
    {
        private string _branchNo;
        private string _operId;
        private string _branchClsNo;
        private string _itemClsNo;
        /// <summary>
        /// days and qty are value types, so a request that omits them deserializes as 0. A zero
        /// sent on purpose cannot be told apart from a missing value.
        /// </summary>
        private int _days;
        private decimal _qty;
        private string _operType;

        [DataMember]
        public string branchno
        {
            get { return this._branchNo; }
            set { this._branchNo = value; }
        }

        [DataMember]
        public string oper_id
        {
            get { return this._operId; }
            set { this._operId = value; }
        }

        [DataMember]
        public string branch_clsno
        {
            get { return this._branchClsNo; }
            set { this._branchClsNo = value; }
        }

        [DataMember]
        public string item_clsno
        {
            get { return this._itemClsNo; }
            set { this._itemClsNo = value; }
        }

        [DataMember]
        public int days
        {
            get { return this._days; }
            set { this._days = value; }
        }

        [DataMember]
        public decimal qty
        {
            get { return this._qty; }
            set { this._qty = value; }
        }

        [DataMember]
        public string oper_type
        {
            get { return this._operType; }
            set { this._operType = value; }
        }
    }

    [DataContract]
    [Serializable]
    public class BossHelpGetStock_AlarmResponse
    {
        /// <summary>
        /// Has no initializer, so lstData stays null until assigned, and readers must handle null
        /// as well as an empty list.
        /// </summary>
        private List<Stock_Alarm> _lstData;
        
        [DataMember]
        public List<Stock_Alarm> lstData
        {
            get { return this._lstData; }
            set { this._lstData = value; }
        }
    }
}
