/*
 * Request contract for test use, carrying a card id and an openid. Because DataContract is
 * present, only the DataMember-marked properties are serialized.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    #region MyShopTest  测试用
    /// <summary>
    /// MyShopTest使用的request data
    /// </summary>
    [Serializable]
    [DataContract]
    public class MyShopTestRequest
    {
        private string _card_id;
        private string _openid;

        [DataMember]
        public string card_id { get { return _card_id; } set { _card_id = value; } }

        [DataMember]
        public string openid { get { return _openid; } set { _openid = value; } }
    }
    #endregion
}
