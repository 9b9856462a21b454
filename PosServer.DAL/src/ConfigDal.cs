/*
 * Stores per-shop settings in a local SQLite file beside the executing assembly. It offers
 * parameterized reads and writes over four tables: the main config table, a shop begin-time table,
 * a price-update flag table and a shop-to-openid binding table. The config table holds the shop
 * login, remote database connection, activation state, key material, product type and
 * communication mode. Every method goes through the one SqliteHelper that the constructor
 * configures, so CreateCfgDb and CreateBindInfoDb must have run before other methods touch their
 * tables. No table has a key or unique constraint, so rows are matched by column values and every
 * update or delete applies to all matching rows, compared without regard to letter case under
 * NOCASE collation.
 */
using System.Linq;
using System.Text;
using System.Reflection;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace PosServer.DAL
{
    public class ConfigDal
    {

        /// <summary>
        /// Single helper shared by every method of this instance; it carries the connection string
        /// and path set in the constructor and runs each statement.
        /// </summary>
        SqliteHelper _posItemHelper = new SqliteHelper();

      
       

        public ConfigDal() {
            // The database file is wxsfcfg.db in the folder of the module holding this assembly,
            // so its location follows the installed binaries, not the current working directory.
            string path = Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().ManifestModule.FullyQualifiedName), "wxsfcfg.db");
            _posItemHelper.ConnectString = "Data Source=" + path + ";Emulator=True;Encoding=UTF8;";
            _posItemHelper.LocalDbPath = path;
        }


        /// <summary>
        /// Creates the config, begin-time and price-flag tables if they are absent. Each statement
        /// has its own try, so a failure on one still lets the next run, and errors are swallowed,
        /// so callers get no signal when a table could not be made. Because of "if not exists", a
        /// table that already exists keeps its old columns even if the definition below changes.
        /// </summary>
        public void CreateCfgDb() {
            string strSql = string.Empty;
            // active defaults to '0' only when an insert leaves it out; InsertCfg always supplies
            // a value, so that default is not used on that path.
            strSql = @"create table if not exists wxsfcfg
            (
                shop_user_id	nvarchar(100) COLLATE NOCASE,
                shop_pwd	nvarchar(100) COLLATE NOCASE,
                shop_id	nvarchar(100) COLLATE NOCASE,
                db_ip	nvarchar(100) COLLATE NOCASE,
                db_port	nvarchar(100) COLLATE NOCASE,
                db_inst	nvarchar(100) COLLATE NOCASE,
                db_uid	nvarchar(100) COLLATE NOCASE,
                db_pwd	nvarchar(100) COLLATE NOCASE,
                db_name	nvarchar(100) COLLATE NOCASE,
                phone_code	nvarchar(100) COLLATE NOCASE,
                auth_code	nvarchar(100) COLLATE NOCASE,
                active nvarchar(1) default('0') COLLATE NOCASE,
                modn	nvarchar(2000) COLLATE NOCASE,
                pub_key	nvarchar(2000) COLLATE NOCASE,
                evmetor_prod_type	nvarchar(2000) COLLATE NOCASE, 
                communicatetype varchar(5)  COLLATE NOCASE  
            )";
            try
            {
                _posItemHelper.ExecuteSql(strSql);
            }
            catch { }

            strSql = @"create table if not exists wxsfcfg2
            (
                shop_id	nvarchar(100) COLLATE NOCASE,
                begintime	nvarchar(100) COLLATE NOCASE
            )";

            try
            {
                _posItemHelper.ExecuteSql(strSql);
            }
            catch { }


            // up_num is the only integer column; ID together with shop_id picks out a flag row for
            // DeleteUpflag.
            strSql = @"create table if not exists wxUpPrice
            (
                shop_id	 varchar(10) COLLATE NOCASE,
                up_flag	varchar(1) COLLATE NOCASE,
                up_num int COLLATE NOCASE,
                ID varchar(32) COLLATE NOCASE
            )";

            try
            {
                _posItemHelper.ExecuteSql(strSql);
            }
            catch { }
        }

        /// <summary>
        /// Appends a new row without checking for an existing one, so calling it twice for the same
        /// shop_user_id leaves two rows that later lookups and updates all match. modn and pub_key
        /// are not written here; UpdateCfgAuthCode fills them in later.
        /// </summary>
        public void InsertCfg(Model.wxsfcfg m) {
            string strSql = string.Empty;
            strSql = @"
            insert into wxsfcfg (shop_user_id,shop_pwd,shop_id,db_ip,db_port,db_inst,db_uid,db_pwd,db_name,phone_code,auth_code,active,evmetor_prod_type,communicatetype) values
            (@shop_user_id,@shop_pwd,@shop_id,@db_ip,@db_port,@db_inst,@db_uid,@db_pwd,@db_name,@phone_code,@auth_code,@active,@evmetor_prod_type,@communicatetype)";
            // Null strings become '' so that later queries which also map null to '', such as
            // DbUsedByOther and UpdateCfgByDbInfo, still match these rows.
            SQLiteParameter[] par ={
                                      new SQLiteParameter("@shop_user_id",m.shop_user_id==null?"":m.shop_user_id),
                                      new SQLiteParameter("@shop_pwd",m.shop_pwd) ,
                                      new SQLiteParameter("@shop_id",m.shop_id==null?"":m.shop_id) ,
                                      new SQLiteParameter("@db_ip",m.db_ip==null?"":m.db_ip) ,
                                      new SQLiteParameter("@db_port",m.db_port==null?"":m.db_port)  ,
                                      new SQLiteParameter("@db_inst",m.db_inst==null?"":m.db_inst) ,
                                      new SQLiteParameter("@db_uid",m.db_uid==null?"":m.db_uid) ,
                                      new SQLiteParameter("@db_pwd",m.db_pwd==null?"":m.db_pwd) ,
                                      new SQLiteParameter("@db_name",m.db_name==null?"":m.db_name),
                                      new SQLiteParameter("@phone_code",m.phone_code==null?"":m.phone_code) ,
                                      new SQLiteParameter("@auth_code",m.auth_code==null?"":m.auth_code) ,
                                      new SQLiteParameter("@active",m.active==null?"":m.active) ,
                                      new SQLiteParameter("@evmetor_prod_type",m.evmetor_prod_type==null?"":m.evmetor_prod_type),
                                      new SQLiteParameter("@communicatetype",m.communicatetype==null?"":m.communicatetype)
                                  };
            _posItemHelper.ExecuteSql(strSql, par);
        }

        /// <summary>
        /// Adds a begin-time row and does not replace an existing one; changing a stored time goes
        /// through UpdateCfg2.
        /// </summary>
        public void InsertCfg2(string shopid, string begintime)
        {
            string strSql = string.Empty;
            strSql = @"insert into wxsfcfg2 (shop_id,begintime) values(@shop_id,@begintime)";
            SQLiteParameter[] par ={
                                      new SQLiteParameter("@shop_id",shopid),
                                      new SQLiteParameter("@begintime",begintime) 
                                  };
            _posItemHelper.ExecuteSql(strSql, par);
        }


        /// <summary>
        /// Can return several rows for one shop, because nothing prevents duplicate shop_id values;
        /// the match ignores letter case.
        /// </summary>
        public DataTable SelectCfg(string shop_id)
        {
            string strSql = @"select * from wxsfcfg where shop_id=@shop_id";
            SQLiteParameter[] par ={
                                      new SQLiteParameter("@shop_id",shop_id)
                                  };

            return _posItemHelper.GetData(strSql, par);
        }


        /// <summary>
        /// Reads the begin-time rows that InsertCfg2 and UpdateCfg2 write for one shop.
        /// </summary>
        public DataTable SelectCfg2(string shop_id) {
            string strSql = @"select * from wxsfcfg2 where shop_id=@shop_id";
            SQLiteParameter[] par ={
                                      new SQLiteParameter("@shop_id",shop_id)
                                  };

            return _posItemHelper.GetData(strSql, par);
        }

        /// <summary>
        /// Looks up by login id, the same column that keys UpdateCfg, UpdateCfgAuthCode,
        /// UpdateCfgActive and UpdateCfgcommunicatetype, so this read sees the rows those writes
        /// change.
        /// </summary>
        public DataTable SelectByUserId(string shop_user_id)
        {
            string strSql = @"select * from wxsfcfg where shop_user_id=@shop_user_id";
            SQLiteParameter[] par ={
                                      new SQLiteParameter("@shop_user_id",shop_user_id)
                                  };

            return _posItemHelper.GetData(strSql, par);
        }

        /// <summary>
        /// Finds configs pointing at one remote database by server, instance and name; the port is
        /// not part of this match, while DbUsedByOther does compare it.
        /// </summary>
        public DataTable SelectCfg(string db_ip, string db_inst, string db_name)
        {
            string strSql = @"select * from wxsfcfg where db_ip=@db_ip and db_inst=@db_inst and db_name=@db_name";
            SQLiteParameter[] par ={
                                      new SQLiteParameter("@db_ip",db_ip),
                                      new SQLiteParameter("@db_inst",db_inst) ,
                                      new SQLiteParameter("@db_name",db_name)   
                                  };

            return _posItemHelper.GetData(strSql, par);
        }

        /// <summary>
        /// 返回已获取授权码的商家信息
        /// </summary>
        public DataTable SelectByUserActive()
        {
            // '1' is the only value treated as active here; rows holding '0', '' or anything else
            // are left out.
            string strSql = @"select * from wxsfcfg where active='1'";
            return _posItemHelper.GetData(strSql);
        }
        /// <summary>
        /// 返回所有的商家信息
        /// </summary>
        public DataTable SelectCfg()
        {
            // Adds two display columns. active_status shows the waiting-for-activation text only
            // for '0' and the activated text for any other value, including '' and NULL.
            // communicatetypetext shows the IP-mode text only for '1' and the MQ-mode text
            // otherwise. Example: a row inserted through InsertCfg with null active and null
            // communicatetype stores '' in both and is shown as activated and MQ mode.
            string strSql = @"select *,case active when '0' then '等待激活' ELSE '已激活' END AS active_status, case communicatetype when '1' then 'ip模式' ELSE 'mq模式' END AS communicatetypetext from wxsfcfg ";
            return _posItemHelper.GetData(strSql);
        }


        /// <summary>
        /// Removes every config row for the shop and returns the helper's count from the delete;
        /// begin times, price flags and bindings for that shop stay in their own tables.
        /// </summary>
        public int DelCfg(string shop_id)
        {
            string strSql = @"delete from wxsfcfg where shop_id=@shop_id";
            SQLiteParameter[] par ={
                                      new SQLiteParameter("@shop_id",shop_id)
                                  };
            return _posItemHelper.ExecuteSql(strSql, par);
        }
        /// <summary>
        /// Same delete as DelCfg, keyed by login id instead of shop id.
        /// </summary>
        public int DelByUserId(string shop_user_id)
        {
            string strSql = @"delete from wxsfcfg where shop_user_id=@shop_user_id";
            SQLiteParameter[] par ={
                                      new SQLiteParameter("@shop_user_id",shop_user_id)
                                  };
            return _posItemHelper.ExecuteSql(strSql, par);
        }



        /// <summary>
        /// Writes shop id, login, password and auth code onto every row whose server, instance and
        /// database name match, with the port ignored. The first three values are passed as they
        /// are, while the match fields and auth_code map null to ''.
        /// </summary>
        public void UpdateCfgByDbInfo(Model.wxsfcfg m) {
            string strSql = @"update wxsfcfg set shop_id=@shop_id,shop_user_id=@shop_user_id,shop_pwd=@shop_pwd,auth_code=@auth_code 
            where db_ip=@db_ip and db_inst=@db_inst and db_name=@db_name ";
            SQLiteParameter[] par ={
                                      new SQLiteParameter("@shop_id",m.shop_id) ,
                                      new SQLiteParameter("@shop_user_id",m.shop_user_id) ,
                                      new SQLiteParameter("@shop_pwd",m.shop_pwd) ,
                                      new SQLiteParameter("@db_ip",m.db_ip==null?"":m.db_ip) ,
                                      new SQLiteParameter("@db_inst",m.db_inst==null?"":m.db_inst),
                                      new SQLiteParameter("@auth_code",m.auth_code==null?"":m.auth_code),
                                      new SQLiteParameter("@db_name",m.db_name==null?"":m.db_name)
                                  };
            _posItemHelper.ExecuteSql(strSql, par);
        }
        /// <summary>
        /// Rewrites the remote database connection fields of every row for m.shop_user_id. The
        /// product type and shop fields are not touched here; UpdateCfgDbInfo is the shop_id-keyed
        /// variant that also writes the product type.
        /// </summary>
        public void UpdateCfg(Model.wxsfcfg m) {
            string strSql = @"update wxsfcfg set db_ip=@db_ip,db_inst=@db_inst,db_name=@db_name,db_port=@db_port,db_uid=@db_uid,db_pwd=@db_pwd
            where shop_user_id=@shop_user_id";
            SQLiteParameter[] par ={
                                      new SQLiteParameter("@shop_user_id",m.shop_user_id) ,
                                      new SQLiteParameter("@shop_pwd",m.shop_pwd) ,
                                      new SQLiteParameter("@db_ip",m.db_ip==null?"":m.db_ip) ,
                                      new SQLiteParameter("@db_port",m.db_port==null?"":m.db_port),
                                      new SQLiteParameter("@db_inst",m.db_inst==null?"":m.db_inst),
                                      new SQLiteParameter("@db_uid",m.db_uid==null?"":m.db_uid),
                                      new SQLiteParameter("@db_pwd",m.db_pwd==null?"":m.db_pwd),
                                      new SQLiteParameter("@db_name",m.db_name==null?"":m.db_name)
                                  };
            _posItemHelper.ExecuteSql(strSql, par);
        }


        public void UpdateCfgcommunicatetype(Model.wxsfcfg m)
        {
            string strSql = string.Empty;
            // Changing the communication type also puts active back to '0'. Afterwards the row is
            // listed as waiting for activation and drops out of SelectByUserActive until
            // UpdateCfgActive or UpdateCfgAuthCode sets it again.
            strSql = @"update  wxsfcfg set communicatetype=@communicatetype,active='0' where shop_user_id=@shop_user_id";
           
            SQLiteParameter[] par ={
                                      new SQLiteParameter("@shop_user_id",m.shop_user_id==null?"":m.shop_user_id) ,
                                      new SQLiteParameter("@communicatetype",m.communicatetype==null?"":m.communicatetype)
                                  };
            _posItemHelper.ExecuteSql(strSql, par);
        }

        public void UpdateCfg2(string shopid,string begintime)
        {
            string strSql = string.Empty;
            // Changes only rows that already exist; for a shop without a wxsfcfg2 row it affects
            // nothing, which is the case InsertCfg2 covers.
            strSql = @"update  wxsfcfg2 set begintime=@begintime where shop_id=@shop_id";

            SQLiteParameter[] par ={
                                      new SQLiteParameter("@shop_id",shopid) ,
                                      new SQLiteParameter("@begintime",begintime)
                                  };
            _posItemHelper.ExecuteSql(strSql, par);
        }

        public void UpdateCfgAuthCode(Model.wxsfcfg m)
        { 
            string strSql = string.Empty;
            // Besides active and the key material in modn and pub_key, this overwrites shop_id. A
            // row found by login id can therefore take a new shop id here, and later shop_id
            // lookups see the new value.
            strSql = @"update  wxsfcfg set  active=@active,modn=@modn,pub_key=@pub_key,shop_id=@shop_id where shop_user_id=@shop_user_id";
            SQLiteParameter[] par ={
                                      new SQLiteParameter("@shop_id",m.shop_id==null?"":m.shop_id) ,
                                      new SQLiteParameter("@active",m.active==null?"":m.active) ,
                                      new SQLiteParameter("@modn",m.modn==null?"":m.modn) ,
                                      new SQLiteParameter("@pub_key",m.pub_key==null?"":m.pub_key),
                                      new SQLiteParameter("@shop_user_id",m.shop_user_id==null?"":m.shop_user_id)
                                  };
            _posItemHelper.ExecuteSql(strSql, par);
        }

        public int DbUsedByOther(Model.wxsfcfg m)
        {
            // Counts configs already pointing at the same server, port, instance and database.
            // count(shop_id) skips NULL shop ids, but rows from InsertCfg hold '' rather than
            // NULL, so they are counted.
            string strSql = @"select count(shop_id) as aaa from wxsfcfg where  db_ip=@db_ip and db_port=@db_port and db_inst=@db_inst and db_name=@db_name      ";

            SQLiteParameter[] par ={
                                      new SQLiteParameter("@db_ip",m.db_ip==null?"":m.db_ip) ,
                                      new SQLiteParameter("@db_port",m.db_port==null?"":m.db_port)   ,
                                      new SQLiteParameter("@db_inst",m.db_inst==null?"":m.db_inst) ,
                                      new SQLiteParameter("@db_name",m.db_name==null?"":m.db_name)
                                  };
            // The scalar from count() is turned into text and parsed. No match gives 0; two stored
            // configs on the same database give 2, and that count includes the caller's own row if
            // it is already stored.
            return int.Parse( _posItemHelper.GetSingle(strSql, par).ToString());
        }


        public void UpdateCfgActive(Model.wxsfcfg m)
        { 
            string strSql = string.Empty;
            // Keyed by login id; UpdateCfgStatus makes the same change keyed by shop_id.
            strSql = @"
update  wxsfcfg set  active=@active
 where shop_user_id=@shop_user_id
";
            SQLiteParameter[] par ={
                                      new SQLiteParameter("@active",m.active==null?"":m.active) ,
                                      new SQLiteParameter("@shop_user_id",m.shop_user_id==null?"":m.shop_user_id)
                                  };
            _posItemHelper.ExecuteSql(strSql, par);
        }



        /// <summary>
        /// Queues a price-update flag for a shop; up_flag is always '1', the value SelectShop
        /// filters on. Returns true when the helper reports a positive count, and nothing prevents
        /// several flags for one shop or ID.
        /// </summary>
        public bool InsertUpflag(string shopid,int num,string ID)
        { 
            string strSql = string.Empty;
            strSql = @"
insert into wxUpPrice (shop_id,up_flag,up_num,ID) values
(@shop_id,@up_flag,@up_num,@ID)
";
            SQLiteParameter[] par ={
                                      new SQLiteParameter("@shop_id",shopid) ,
                                      new SQLiteParameter("@up_flag","1"),
                                      new SQLiteParameter("@up_num",num) ,
                                       new SQLiteParameter("@ID",ID)
                                  };
            return  _posItemHelper.ExecuteSql(strSql, par)>0;
        }
        /// <summary>
        /// 删除更新标志
        /// </summary>
        public bool DeleteUpflag(string shopid, string ID)
        {
            string strSql = string.Empty;
            // Removes every flag row with this shop and ID pair, so the ID returned by SelectShop
            // is what identifies the flag to clear; false means the helper reported zero.
            strSql = @"delete from wxUpPrice where shop_id=@shop_id and ID=@ID";
            SQLiteParameter[] par ={
                                      new SQLiteParameter("@shop_id",shopid) ,
                                       new SQLiteParameter("@ID",ID)
                                  };
            return _posItemHelper.ExecuteSql(strSql, par) > 0;
        }
        /// <summary>
        /// 创建绑定信息表：每行是一个门店绑定的一个微信用户
        /// </summary>
        public void CreateBindInfoDb()
        {
            // Same create-if-absent pattern as CreateCfgDb, with errors swallowed; this table is
            // made only here, so this method must run before the bindinfo queries below.
            string strSql = @"create table if not exists wxsfbindinfo
            (
                shop_id	nvarchar(100) COLLATE NOCASE,
                openid	nvarchar(100) COLLATE NOCASE
            )";
            try
            {
                _posItemHelper.ExecuteSql(strSql);
            }
            catch { }
        }

        /// <summary>
        /// Maps the entity onto the wxsfcfg model and reuses the insert above. communicatetype is
        /// not carried over, so the row stores '' and SelectCfg() lists it as MQ mode.
        /// </summary>
        public void InsertCfg(Model.WxsfcfgEntity m)
        {
            InsertCfg(new Model.wxsfcfg
            {
                shop_user_id = m.shop_user_id, shop_id = m.shop_id, db_ip = m.db_ip, db_port = m.db_port, db_inst = m.db_inst,
                db_uid = m.db_uid, db_pwd = m.db_pwd, db_name = m.db_name, phone_code = m.phone_code, auth_code = m.auth_code,
                active = m.active, evmetor_prod_type = m.evmetor_prod_type
            });
        }

        public int DelByAuthcode(string authcode)
        {
            // Deletes every config row carrying this auth code, whatever shop or login it belongs
            // to.
            string strSql = @"delete from wxsfcfg where auth_code=@auth_code";
            SQLiteParameter[] par ={
                                      new SQLiteParameter("@auth_code",authcode)
                                  };
            return _posItemHelper.ExecuteSql(strSql, par);
        }

        public DataTable SelectBindinfoByshopid(string shop_id)
        {
            // One row per bound openid, so a single shop can return several rows.
            string strSql = @"select * from wxsfbindinfo where shop_id=@shop_id";
            SQLiteParameter[] par ={
                                      new SQLiteParameter("@shop_id",shop_id)
                                  };
            return _posItemHelper.GetData(strSql, par);
        }

        public int DelBindinfoByshopid(string shop_id)
        {
            // Clears all bindings of a shop, whereas DelcannelBindinfoByshopid removes only one
            // openid's.
            string strSql = @"delete from wxsfbindinfo where shop_id=@shop_id";
            SQLiteParameter[] par ={
                                      new SQLiteParameter("@shop_id",shop_id)
                                  };
            return _posItemHelper.ExecuteSql(strSql, par);
        }

        public int DelcannelBindinfoByshopid(string shop_id, string openid)
        {
            // Both shop and openid must match; duplicate rows for the same pair are all removed
            // together.
            string strSql = @"delete from wxsfbindinfo where shop_id=@shop_id and openid=@openid";
            SQLiteParameter[] par ={
                                      new SQLiteParameter("@shop_id",shop_id),
                                      new SQLiteParameter("@openid",openid)
                                  };
            return _posItemHelper.ExecuteSql(strSql, par);
        }

        /// <summary>
        /// 按shop_id修改数据库连接信息
        /// </summary>
        public void UpdateCfgDbInfo(Model.WxsfcfgEntity m)
        {
            // Unlike UpdateCfg, this is keyed by shop_id and also writes the product type. A null
            // shop_id becomes '' and so only changes rows stored with an empty shop id.
            string strSql = @"update wxsfcfg set db_ip=@db_ip,db_inst=@db_inst,db_name=@db_name,db_port=@db_port,db_uid=@db_uid,db_pwd=@db_pwd,evmetor_prod_type=@evmetor_prod_type
            where shop_id=@shop_id";
            SQLiteParameter[] par ={
                                      new SQLiteParameter("@shop_id",m.shop_id==null?"":m.shop_id) ,
                                      new SQLiteParameter("@db_ip",m.db_ip==null?"":m.db_ip) ,
                                      new SQLiteParameter("@db_port",m.db_port==null?"":m.db_port),
                                      new SQLiteParameter("@db_inst",m.db_inst==null?"":m.db_inst),
                                      new SQLiteParameter("@db_uid",m.db_uid==null?"":m.db_uid),
                                      new SQLiteParameter("@db_pwd",m.db_pwd==null?"":m.db_pwd),
                                      new SQLiteParameter("@db_name",m.db_name==null?"":m.db_name),
                                      new SQLiteParameter("@evmetor_prod_type",m.evmetor_prod_type==null?"":m.evmetor_prod_type)
                                  };
            _posItemHelper.ExecuteSql(strSql, par);
        }

        /// <summary>
        /// 按shop_id修改激活状态
        /// </summary>
        public void UpdateCfgStatus(Model.wxsfcfg m)
        {
            // A null active is stored as '', which SelectCfg() shows as activated and
            // SelectByUserActive leaves out.
            string strSql = @"update wxsfcfg set active=@active where shop_id=@shop_id";
            SQLiteParameter[] par ={
                                      new SQLiteParameter("@active",m.active==null?"":m.active) ,
                                      new SQLiteParameter("@shop_id",m.shop_id==null?"":m.shop_id)
                                  };
            _posItemHelper.ExecuteSql(strSql, par);
        }

        public DataTable SelectDatabaseByProductType(string evmetor_prod_type)
        {
            // Returns every config whose product type matches, compared without regard to letter
            // case.
            string strSql = @"select * from wxsfcfg where evmetor_prod_type=@evmetor_prod_type";
            SQLiteParameter[] par ={
                                      new SQLiteParameter("@evmetor_prod_type",evmetor_prod_type)
                                  };
            return _posItemHelper.GetData(strSql, par);
        }

        public DataTable SelectDatabaseInfoByDBName(string db_name)
        {
            // Matches on database name alone, so configs on different servers with the same
            // database name all come back.
            string strSql = @"select * from wxsfcfg where db_name=@db_name";
            SQLiteParameter[] par ={
                                      new SQLiteParameter("@db_name",db_name)
                                  };
            return _posItemHelper.GetData(strSql, par);
        }

        public DataTable SelectByAuthCode(string auth_code)
        {
            // Returns the config rows holding this auth code; duplicates are possible, since
            // inserts do not check for them.
            string strSql = @"select * from wxsfcfg where auth_code=@auth_code";
            SQLiteParameter[] par ={
                                      new SQLiteParameter("@auth_code",auth_code)
                                  };
            return _posItemHelper.GetData(strSql, par);
        }

        /// <summary>
        /// 返回更新门店标志
        /// </summary>
        public DataTable SelectShop()
        { 
            string strSql = string.Empty;
            // Inner join: a flag whose shop_id has no config row is left out, and a shop with
            // several config rows gives one result per flag and config row pair. up_num and ID
            // come first, then all config columns, so the ID can be passed back to DeleteUpflag.
            strSql = @"
select wxUpPrice.up_num,wxUpPrice.ID,wxsfcfg.* from wxUpPrice inner join wxsfcfg on wxUpPrice.shop_id=wxsfcfg.shop_id where  up_flag='1'
";
            return _posItemHelper.GetData(strSql);
        }









    }


}
