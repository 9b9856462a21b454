/*
 * Response contract whose lstData carries a list of Branchinfo entries, each a pair of code and
 * name strings; the list is never created here, so it stays null until a caller assigns one.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
	[Serializable]
    [DataContract]
	public class BossHelpGetBranchinfoResponse
	{
        /// <summary>
        /// Defaults to null, so readers must check before iterating.
        /// </summary>
        List<Branchinfo> _lstData;
        [DataMember]
        public List<Branchinfo> lstData
        {
            get { return _lstData; }
            set { _lstData = value; }
        }
    }

    [Serializable]
    [DataContract]
    public class Branchinfo
    {
        string _BranchCode;
        string _BranchName;
        [DataMember]
        public string BranchCode
        {
            get { return _BranchCode; }
            set { _BranchCode = value; }
        }
        [DataMember]
        public string BranchName
        {
            get { return _BranchName; }
            set { _BranchName = value; }
        }
    }
}
