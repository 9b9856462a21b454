/*
 * Holds the branchno and start_date to end_date range for a guest detail query, as strings the
 * class stores without checking.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class BossHelpGetGuestdetailRequest
    {
        private string _branchno;
        private string _start_date;
        private string _end_date;

        /// <summary>
        /// The wire name comes from the property, not from the private field.
        /// </summary>
        [DataMember]
        public string branchno
        {
            get { return _branchno; }
            set { _branchno = value; }
        }
        [DataMember]
        public string start_date
        {
            get { return _start_date; }
            set { _start_date = value; }
        }
        [DataMember]
        public string end_date
        {
            get { return _end_date; }
            set { _end_date = value; }
        }
    }
}
