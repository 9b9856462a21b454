/*
 * Wraps one RatioAnalysisModel as its only data member, matching the payload shape of the revenue
 * ratio response.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [Serializable]
    [DataContract]
    public class BossRatioAnalysisModelResponse
    {	
        private	 RatioAnalysisModel  _Data;

        [DataMember]
        public RatioAnalysisModel Data 
        {
            get { return _Data ; }
            set { _Data = value; }
        }
    }
}
