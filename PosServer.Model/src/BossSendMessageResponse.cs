/*
 * Returns only a single flag for the outcome of a message send.
 */
using System;
using System.Runtime.Serialization;
namespace PosServer.Model
{
    [Serializable]
    [DataContract()]
    public class BossSendMessageResponse
    {
        /// <summary>
        /// Defaults to false, so a response that never had result set reads the same as one that
        /// failed.
        /// </summary>
        private bool _result;
        [DataMember]
        public bool result
        {
            get { return _result; }
            set { _result = value; }
        }
    }
}
