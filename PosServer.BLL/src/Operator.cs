/*
 * Builds a login response that always reports success and returns it as a JSON string.
 */
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.IO;
using Dapper;
using PosServer.Model;
using PosServer.DAL;
namespace PosServer.BLL
{
    [Serializable]
    [DataContract]
    public class Operator
    {

        public string Login<T>(T request)
        {
            // Data holds an empty OperatorLoginResponse, so it is serialized as an object.
            Response<OperatorLoginResponse> response = new Response<OperatorLoginResponse>()
              {
                  Data = new OperatorLoginResponse()
              };
            Request<OperatorLoginRequest> requestData = request as Request<OperatorLoginRequest>;
            // The code and message are set to success without reading the request contents.
            response.Code = Codes.SUCCESS;
            response.Message = "登录成功";
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(response.GetType());
            using (MemoryStream msObj = new MemoryStream())
            {
                serializer.WriteObject(msObj, response);
                msObj.Flush();
                // DataContractJsonSerializer writes UTF-8 by default, so the stream's bytes are
                // decoded as UTF-8. ToArray copies the whole stream whatever its position.
                return Encoding.UTF8.GetString(msObj.ToArray(), 0, (int)msObj.Length);
            }
        }

    }
}
