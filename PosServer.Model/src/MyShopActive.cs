/*
 * Request and response contracts for a shop activation call: the request carries one unparsed
 * string payload, and the response has no members.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    #region MyShopActive
    [Serializable]
    [DataContract]
    public class MyShopActiveRequest 
    {
        private string _request_data;
        [DataMember]
        public string request_data { get { return _request_data; } set { _request_data = value; } }
    }

    [Serializable]
    [DataContract]
    public class MyShopActiveResponse
    {
        
    }
    #endregion
}
