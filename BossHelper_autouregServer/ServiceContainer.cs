/*
 * Turns a cloud request into a call on a PosServer.BLL handler found by reflection. The interface
 * name picks the handler class. The text before its first underscore, joined with the method name,
 * picks the PosServer.Model request type, and the JSON is read into Request<T> of that type. The
 * handler method must be generic; it is closed over the Request type and given the request as its
 * one argument. Every failure inside comes back as a serialized Response with Codes.FAILED rather
 * than as an exception.
 */
using System;
using System.Reflection;
using JALVINO.Client;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using PosServer.Model;

namespace BossHelper_autouregServer
{
    /// <summary>
    /// 服务容器：把云端的回叫请求交给 PosServer.BLL 中的处理方法
    /// </summary>
    public class ServiceContainer : IClientServiceContainer
    {
        /// <summary>
        /// 与云端服务器的连接是否在线，由 Program.Link 随连接事件更新
        /// </summary>
        public volatile bool Online;

        public bool CheckServerOnline()
        {
            return Online;
        }

        /// <summary>
        /// 请求的 DataMember 名称照用；IsRequired 不在这里检查，缺的项由处理方法自己判断
        /// </summary>
        static readonly JsonSerializer RequestSerializer = JsonSerializer.Create(new JsonSerializerSettings { ContractResolver = new OptionalMembersResolver() });

        class OptionalMembersResolver : DefaultContractResolver
        {
            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                JsonProperty property = base.CreateProperty(member, memberSerialization);
                // With Required.Default, a member absent from the JSON keeps its default value
                // instead of failing deserialization.
                property.Required = Required.Default;
                return property;
            }
        }

        /// <summary>
        /// interfaceName 为 PosServer.BLL 中的类名，methodName 为处理方法，pars[0] 为 Request 的 JSON
        /// </summary>
        public object GetServiceResult(string interfaceName, string methodName, params JToken[] pars)
        {
            try
            {
                // Passing true makes GetType throw for an unknown class name, which the catch
                // turns into a FAILED response.
                Type handlerType = typeof(PosServer.BLL.BLL).Assembly.GetType("PosServer.BLL." + interfaceName, true);
                // For interfaceName Shop_Sale and methodName Query, this gives
                // PosServer.Model.ShopQueryRequest; a name without an underscore is used whole.
                string dataTypeName = "PosServer.Model." + interfaceName.Split('_')[0] + methodName + "Request";
                Type dataType = typeof(Request<>).Assembly.GetType(dataTypeName, true);
                Type requestType = typeof(Request<>).MakeGenericType(dataType);
                // If the class overloads this name, GetMethod throws AmbiguousMatchException, and
                // that too ends in the catch.
                MethodInfo method = handlerType.GetMethod(methodName);
                if (method == null || !method.IsGenericMethodDefinition)
                {
                    throw new MissingMethodException(interfaceName, methodName);
                }
                // Only pars[0] is read; a missing or null first parameter gives an empty request.
                object request = pars.Length > 0 && pars[0] != null ? pars[0].ToObject(requestType, RequestSerializer) : Activator.CreateInstance(requestType);
                // An instance handler needs a public parameterless constructor and is created anew
                // for each call.
                object handler = method.IsStatic ? null : Activator.CreateInstance(handlerType);
                return method.MakeGenericMethod(requestType).Invoke(handler, new object[] { request });
            }
            catch (Exception ex)
            {
                // Invoke wraps the handler's own exception in TargetInvocationException, so
                // unwrapping it puts the handler's message into the log and the reply.
                Exception inner = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                PosServer.BLL.GLog.WriteLog(interfaceName + "." + methodName + " " + inner.Message);
                return JsonConvert.SerializeObject(new Response<object> { Code = Codes.FAILED, Message = inner.Message });
            }
        }
    }
}
