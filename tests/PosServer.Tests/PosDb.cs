using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using PosServer.BLL;
using PosServer.Model;

namespace PosServer.Tests
{
    /// <summary>
    /// A shop, active, whose database is the SQL Server stand-in (stubs/PosDbServer) over a SQLite file seeded
    /// with sysobjects, syscolumns and the statements given.
    /// </summary>
    public sealed class PosDb : IDisposable
    {
        public const string Auth = "AUTH-DB";
        public readonly string Shop, File;
        public readonly int Port = TestSupport.FreePort();
        public readonly StandIn Server;

        public PosDb(string shop, params string[] seed)
        {
            Shop = shop;
            File = TestSupport.NewSqlite(new[] {
                "create table sysobjects (id integer primary key, name varchar(100), type varchar(2))",
                "create table syscolumns (id integer, name varchar(100))" }.Concat(seed).ToArray());
            Server = TestSupport.Start("PosDbServer.exe", Port.ToString(), File);
            TestSupport.AddShop(shop, Auth, Port);
            ConfigBll.UpdateCfgAuthCode(new wxsfcfg { shop_user_id = "u" + shop, shop_id = shop, active = "1", modn = "m", pub_key = "k" });
        }

        /// <summary>A procedure of the shop database: its sysobjects row, and its table (columns, rows) when columns are given.</summary>
        public static string Proc(string name, string columns = null, params string[] rows)
        {
            string sql = "insert into sysobjects (name, type) values ('" + name + "', 'P');";
            if (columns != null) sql += "create table " + name + " (" + columns + ");";
            return sql + string.Concat(rows.Select(r => "insert into " + name + " values (" + r + ");"));
        }

        public JObject Call(string interfaceName, string methodName, object data)
        {
            return TestSupport.Call(interfaceName, methodName, TestSupport.Request(Shop, Auth, data));
        }

        /// <summary>Calls a Member_Yun handler and checks that it answered Code 1.</summary>
        public JToken Member(string methodName, object data)
        {
            JObject r = Call("Member_Yun", methodName, data);
            if ((int)r["Code"] != 1) throw new Exception(methodName + ": " + r);
            return r["Data"];
        }

        public object Scalar(string sql)
        {
            using (var conn = new System.Data.SQLite.SQLiteConnection("Data Source=" + File))
            using (var cmd = new System.Data.SQLite.SQLiteCommand(sql, conn))
            {
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }

        public void Dispose()
        {
            Server.Dispose();
            ConfigBll.DelCfg(Shop);
            Member_Yun.MerchantId = 0;
            System.IO.File.Delete(File);
        }
    }
}
