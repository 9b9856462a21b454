/*
 * Returns member counts as of the end date: the total registered, plus active, dormant and lost
 * members, all as strings.
 */
#region

using System.Runtime.Serialization;

#endregion

namespace PosServer.Model
{
    [DataContract]
    [System.Serializable]
    public class BossHelpGetVipstructureAnalysisResponse
    {
        //截止日期累计会员数 
        private string _member_reg_num;

        //活跃会员数
        private string _member_active_num;

        //休眠会员数
        private string _member_sleep_num;

        //流失会员数
        private string _member_loss_num;

        /// <summary>
        /// Nothing here requires the active, dormant and lost counts to add up to the registered
        /// total. For example, 100 registered with 60, 30 and 5 passes through unchanged.
        /// </summary>
        [DataMember]
        public string member_reg_num
        {
            get { return _member_reg_num; }
            set { _member_reg_num = value; }
        }

        [DataMember]
        public string member_active_num
        {
            get { return _member_active_num; }
            set { _member_active_num = value; }
        }

        [DataMember]
        public string member_sleep_num
        {
            get { return _member_sleep_num; }
            set { _member_sleep_num = value; }
        }

        [DataMember]
        public string member_loss_num
        {
            get { return _member_loss_num; }
            set { _member_loss_num = value; }
        }
    }
}
