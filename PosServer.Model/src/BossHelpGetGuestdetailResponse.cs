/*
 * Carries guest detail as a list of rows, each an oper_date string and an integer
 * guest_order_number.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class BossHelpGetGuestdetailResponse
    {
        private List<Guestdetail> _lstData;
        [DataMember]
        public List<Guestdetail> lstData
        {
            get { return _lstData; }
            set { _lstData = value; }
        }

    }

    [Serializable]
    [DataContract]
    public class Guestdetail
    {
        private string _oper_date;
        /// <summary>
        /// As an int it defaults to 0, so a row whose count was never set or is missing on the wire
        /// reads the same as a real count of zero.
        /// </summary>
        private int _guest_order_number;
        [DataMember]
        public string oper_date
        {
            get { return _oper_date; }
            set { _oper_date = value; }
        }
        [DataMember]
        public int guest_order_number
        {
            get { return _guest_order_number; }
            set { _guest_order_number = value; }
        }
    }
}
