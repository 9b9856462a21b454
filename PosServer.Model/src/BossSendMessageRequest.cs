/*
 * Carries the branch, operator and a code for a message-send request. All three are strings.
 */
using System;
using System.Runtime.Serialization;
namespace PosServer.Model
{
    [Serializable]
    [DataContract()]
    public class BossSendMessageRequest
    {
        //店分店号
        private string _branchCode;
        //操作人编码
        private string _operatorCode;
        //提示码
        private string _code;
        [DataMember]
        public string BranchCode
        {
            get { return _branchCode; }
            set { _branchCode = value; }
        }
        [DataMember]
        public string OperatorCode
        {
            get { return _operatorCode; }
            set { _operatorCode = value; }
        }
        /// <summary>
        /// Stored as given. Nothing here looks the code up or checks it.
        /// </summary>
        [DataMember]
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }
    }
}
