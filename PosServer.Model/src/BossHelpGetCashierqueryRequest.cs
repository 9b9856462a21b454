/*
 * Holds the inputs of a cashier query as six plain string properties, each backed by a private
 * field, so the object can be filled and serialized as one request body. Nothing here checks or
 * converts a value.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using PosServer.Model;

namespace PosServer.Model
{
    /// <summary>
    /// Under DataContract, the data contract serializer only writes members marked DataMember, and
    /// here those are the public properties, not the backing fields.
    /// </summary>
    [DataContract]
    [Serializable]
    public class BossHelpGetCashierqueryRequest
    {

        /// <summary>
        /// 门店编码
        /// </summary>		
        private string _branchno;
        [DataMember]
        public string branchno
        {
            get { return _branchno; }
            set { _branchno = value; }
        }
        /// <summary>
        /// 开始时间
        /// </summary>		
        private string _start_date;
        /// <summary>
        /// Both dates stay strings, so no format and no order between start and end is enforced
        /// here.
        /// </summary>
        [DataMember]
        public string start_date
        {
            get { return _start_date; }
            set { _start_date = value; }
        }
        /// <summary>
        /// 结束时间
        /// </summary>		
        private string _end_date;
        [DataMember]
        public string end_date
        {
            get { return _end_date; }
            set { _end_date = value; }
        }
        /// <summary>
        /// 收银员号
        /// </summary>		
        private string _cashierno;
        [DataMember]
        public string cashierno
        {
            get { return _cashierno; }
            set { _cashierno = value; }
        }
        /// <summary>
        /// 操作员号
        /// </summary>		
        private string _operid;
        [DataMember]
        public string operid
        {
            get { return _operid; }
            set { _operid = value; }
        }
        /// <summary>
        /// 是否统计app实收商品售价金额 1:是 0:否
        /// </summary>		
        private string _Price_grant;
        [DataMember]
        public string Price_grant
        {
            get { return _Price_grant; }
            set { _Price_grant = value; }
        }		
    }
}
