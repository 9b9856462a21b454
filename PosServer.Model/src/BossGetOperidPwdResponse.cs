/*
 * Empty response contract: a serialized instance carries no data members.
 */
using System;
using System.Runtime.Serialization;

namespace PosServer.Model
{
	[Serializable]
    [DataContract]
	public class BossGetOperidPwdResponse
	{
	}
}
