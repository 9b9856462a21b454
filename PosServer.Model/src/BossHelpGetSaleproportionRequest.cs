/*
 * Carries the parameters for a sales proportion query: a store, a date range, a type code, an
 * operator id and Price_grant. All are strings, passed as they are by DataContract serialization.
 */
#region

using System.Runtime.Serialization;

#endregion

namespace PosServer.Model
{
    [DataContract]
    [System.Serializable]
    public class BossHelpGetSaleproportionRequest
    {
        //门店
        private string _branchno;

        //开始时间
        private string _start_date;

        //结束时间
        private string _end_date;

        //类型（1实时）
        private string _type;

        /// <summary>
        /// 操作员ID
        /// </summary>
        private string _operid;
        private string _Price_grant;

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

        /// <summary>
        /// The type is text, so the code noted above must be sent as the string "1", not as a
        /// number. Nothing in this class rejects other values.
        /// </summary>
        [DataMember]
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// These arrow-bodied accessors serialize the same way as the full property blocks.
        /// </summary>
        [DataMember]
        public string operid { get => _operid; set => _operid = value; }
        [DataMember]
        public string Price_grant { get => _Price_grant; set => _Price_grant = value; }
    }
}
