/*
 * Holds five string query inputs identical in name and type to BossHelpGetCurday_sale_amtRequest,
 * but as a separate contract type, so changing one does not change the other.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [DataContract]
    [Serializable]
    public class BossHelpGetCurmonth_salecaseRequest
    {
        //登录人所属门店总部编码
        private string _branchno;
        [DataMember]
        public string branchno { get { return _branchno; } set { _branchno = value; } }

        //开始日期
        private string _start_date;
        [DataMember]
        public string start_date { get { return _start_date; } set { _start_date = value; } }


        //结束日期
        private string _end_date;
        [DataMember]
        public string end_date { get { return _end_date; } set { _end_date = value; } }


        //操作人员
        private string _operid;
        [DataMember]
        public string operid { get { return _operid; } set { _operid = value; } }

        //操作权限
        private string _Price_grant;
        /// <summary>
        /// The default is null, and a null or empty grant passes through unchanged, with no meaning
        /// given to it here.
        /// </summary>
        [DataMember]
        public string Price_grant { get { return _Price_grant; } set { _Price_grant = value; } }

    }
}
