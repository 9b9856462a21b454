/*
 * Sends requests through TestSupport.Call and checks the JSON answer: Code 1 and the login message
 * for Operator.Login, and Code 0 with a non-empty message both for a method with no handler and
 * for a GetBranch call that fails.
 */
using Newtonsoft.Json.Linq;
using Xunit;

namespace PosServer.Tests
{
    /// <summary>The service container hands a request to its handler; a failure answers FAILED.</summary>
    public class DispatchTests
    {
        [Fact]
        public void Login_is_answered_by_its_handler()
        {
            JObject r = TestSupport.Call("Operator", "Login", new { Data = new { } });
            Assert.True(1 == (int)r["Code"], r.ToString());
            Assert.Equal("登录成功", (string)r["Message"]);
        }

        [Fact]
        public void Unknown_method_and_throwing_handler_answer_failed_with_the_message()
        {
            JObject unknown = TestSupport.Call("Operator", "Logout", new { Data = new { } });
            Assert.Equal(0, (int)unknown["Code"]);
            Assert.False(string.IsNullOrEmpty((string)unknown["Message"]));

            // Data carries oper_type but no request_data, and the expected message names exactly
            // that missing field.
            JObject thrown = TestSupport.Call("Branch", "GetBranch", new { ShopID = "S1", Data = new { oper_type = "1" } });
            Assert.Equal(0, (int)thrown["Code"]);
            Assert.Equal("no request_data", (string)thrown["Message"]);
        }
    }
}
