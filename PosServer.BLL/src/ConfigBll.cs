/*
 * A static business-layer facade over configuration and binding records, forwarding its calls to
 * one shared DAL.ConfigDal instance. Only DbUsedByOther adds logic of its own: it normalizes a
 * local database host before the DAL count query. The static fields locate the configuration
 * database file next to the executing assembly. Queries return the DAL's DataTable and deletes
 * return its int result as they are, so filtering, validation and error handling are not done at
 * this layer.
 */
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;

namespace PosServer.BLL
{
    public class ConfigBll
    {
        /// <summary>
        /// Directory of the module that holds this assembly; this is the folder searched for
        /// wxsfcfg.db.
        /// </summary>
        static string appPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().ManifestModule.FullyQualifiedName);
        /// <summary>
        /// Evaluated once, when the class is first initialized. Creating the database later through
        /// CreateCfgDb does not refresh it here, though callers may reassign this public field.
        /// </summary>
        public static bool isDBExists = SIIniFile.ExistFile(Path.Combine(appPath, "wxsfcfg.db"));

        /// <summary>
        /// One DAL instance, created at type initialization and shared by every static method of
        /// this class.
        /// </summary>
        static DAL.ConfigDal _liteDal = new DAL.ConfigDal();

        public static void CreateCfgDb()
        {
            _liteDal.CreateCfgDb();
        }

        public static void CreateBindInfoDb()
        {
            _liteDal.CreateBindInfoDb();
        }

        /// <summary>
        /// The two InsertCfg overloads accept the two configuration model types. The compiler picks
        /// the matching DAL overload from the argument's type.
        /// </summary>
        public static void InsertCfg(Model.wxsfcfg m)
        {
            _liteDal.InsertCfg(m);
        }

        public static void InsertCfg(Model.WxsfcfgEntity m)
        {
            _liteDal.InsertCfg(m);
        }

        /// <summary>
        /// 查询配置表
        /// </summary>
        public static DataTable SelectCfg(string shop_id)
        {
            return _liteDal.SelectCfg(shop_id);
        }

        /// <summary>
        /// 根据UserId查询配置表
        /// </summary>
        public static DataTable SelectByUserId(string shop_user_id)
        {
            return _liteDal.SelectByUserId(shop_user_id);
        }

        /// <summary>
        /// 根据AuthCode查询配置并删除
        /// </summary>
        public static int DelByAuthcode(string authcode)
        {
            // Passes the DAL's integer result back unchanged.
            return _liteDal.DelByAuthcode(authcode);
        }


        /// <summary>
        /// 查询配置表
        /// </summary>
        public static DataTable SelectCfg()
        {
            return _liteDal.SelectCfg();
        }

        /// <summary>
        /// 根据shopid查询所有绑定用户信息
        /// </summary>
        public static DataTable SelectBindinfoByshopid(string shopid)
        {
            return _liteDal.SelectBindinfoByshopid(shopid);
        }

        /// <summary>
        /// 删除配置表
        /// </summary>
        public static int DelCfg(string shop_id)
        {
            return _liteDal.DelCfg(shop_id);
        }

        /// <summary>
        /// 根据shopid删除所有绑定信息
        /// </summary>
        public static int DelBindinfoByshopid(string shop_id)
        {
            return _liteDal.DelBindinfoByshopid(shop_id);
        }

        /// <summary>
        /// 根据openid删除一个用户绑定信息
        /// </summary>
        public static int DelcannelBindinfoByshopid(string shop_id, string openid)
        {
            // Removes a binding by shop_id and openid together, unlike DelBindinfoByshopid, which
            // matches on the shop alone.
            return _liteDal.DelcannelBindinfoByshopid(shop_id, openid);
        }

        /// <summary>
        /// 根据shop_user_id删除配置
        /// </summary>
        public static int DelByUserId(string shop_user_id)
        {
            return _liteDal.DelByUserId(shop_user_id);
        }

        /// <summary>
        /// 修改配置表
        /// </summary>
        public static void UpdateCfg(Model.wxsfcfg m)
        {
            _liteDal.UpdateCfg(m);
        }

        /// <summary>
        /// 修改配置表Authcode
        /// </summary>
        public static void UpdateCfgAuthCode(Model.wxsfcfg m)
        {
            _liteDal.UpdateCfgAuthCode(m);
        }

        /// <summary>
        /// 修改配置表数据库相关信息
        /// </summary>
        public static void UpdateCfgDbInfo(Model.WxsfcfgEntity m)
        {
            _liteDal.UpdateCfgDbInfo(m);
        }

        public static bool DbUsedByOther(Model.wxsfcfg m)
        {
            if (m.db_ip == "." || m.db_ip == "localhost") m.db_ip = "127.0.0.1";
            int count = _liteDal.DbUsedByOther(m);
            // A count of one or more means the database is in use; zero means it is free.
            if (count >= 1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 修改配置表
        /// </summary>
        public static void UpdateCfgActive(Model.wxsfcfg m)
        {
            _liteDal.UpdateCfgActive(m);
        }

        /// <summary>
        /// 修改配置表
        /// </summary>
        public static void UpdateCfgStatus(Model.wxsfcfg m)
        {
            _liteDal.UpdateCfgStatus(m);
        }

        /// <summary>
        /// 根据产品类型查询数据库
        /// </summary>
        public static DataTable SelectDatabaseByProductType(string evmetor_prod_type)
        {
            return _liteDal.SelectDatabaseByProductType(evmetor_prod_type);
        }

        /// <summary>
        /// 根据数据库名查询数据表详细信息
        /// </summary>
        public static DataTable SelectDatabaseByDBName(string db_name)
        {
            // The DAL method called here has a different name from this wrapper:
            // SelectDatabaseInfoByDBName.
            return _liteDal.SelectDatabaseInfoByDBName(db_name);
        }


        /// <summary>
        /// 根据AuthCode查询配置表
        /// </summary>
        public static DataTable SelectByAuthCode(string AuthCode)
        {
            return _liteDal.SelectByAuthCode(AuthCode);
        }
    }
}
