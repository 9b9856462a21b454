/*
 * Declares an empty request contract that carries no values.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace PosServer.Model
{
    [DataContract, Serializable]
    public class BossGetPCodeRequest
    {

    }

}
