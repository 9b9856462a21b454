/*
 * Query for a guide's amount over a period; begin_date and end_date are plain strings, not
 * DateTime values, and oper_id names the guide.
 */
using System;
using System.Runtime.Serialization;


namespace PosServer.Model
{
    //(请求参数)通过店导购查询会员
    [DataContract]
    [Serializable]
    public class MemberYestodayAwardBySalemanRequest
    {
        [DataMember]
        public string begin_date { set; get; }  //开始日期
        [DataMember]
        public string end_date { set; get; }  //结束日期
        [DataMember]
        public string oper_id { set; get; }  //导购ID
    }

}
