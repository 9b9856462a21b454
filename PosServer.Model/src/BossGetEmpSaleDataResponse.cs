/*
 * Returns employee sale rows, each an AnalyzeEmpModel with a number, a name and a double amount.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PosServer.Model
{
    [DataContract, Serializable]
    public class BossGetEmpSaleDataResponse
    {
        /// <summary>
        /// 实结明细数据
        /// </summary>
        [DataMember]
        public List<AnalyzeEmpModel> lstData { get; set; }
    }
}
