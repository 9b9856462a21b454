namespace PosServer.Model
{
    /// <summary>
    /// Unlike the order class this one is not marked Serializable, so binary serialization rejects
    /// it. Every setting, the port included, is kept as a string and must be parsed before numeric
    /// use.
    /// </summary>
    public class WxsfcfgEntity
    {
        /// <summary>
        /// 微信商城操作员
        /// </summary>
        public string shop_user_id { get; set; }

        /// <summary>
        /// 商家ID
        /// </summary>
        public string shop_id { get; set; }

        /// <summary>
        /// 服务器IP
        /// </summary>
        public string db_ip { get; set; }
        /// <summary>
        /// 服务器端口
        /// </summary>
        public string db_port { get; set; }
        /// <summary>
        /// 数据库实例
        /// </summary>
        public string db_inst { get; set; }
        /// <summary>
        /// 数据库用户名
        /// </summary>
        public string db_uid { get; set; }
        /// <summary>
        /// 数据库密码
        /// </summary>
        public string db_pwd { get; set; }
        /// <summary>
        /// 数据库名称
        /// </summary>
        public string db_name { get; set; }
        /// <summary>
        /// 手机授权码
        /// </summary>
        public string phone_code { get; set; }
        /// <summary>
        /// 服务器授权码
        /// </summary>
        public string auth_code { get; set; }
        /// <summary>
        /// 激活状态 Y:激活 N:未激活 P:审核
        /// </summary>
        public string active { get; set; }
        /// <summary>
        /// 序列号
        /// </summary>
        public string modn { get; set; }
        /// <summary>
        /// RSA公钥
        /// </summary>
        public string pub_key { get; set; }

        /// <summary>
        /// 商品库类型:ISSZMV9
        /// </summary>
        public string evmetor_prod_type { get; set; }

        /// <summary>
        /// 门店名称
        /// </summary>
        public string shop_name { get; set; }

        /// <summary>
        /// Kept apart from active, which holds the activation state.
        /// </summary>
        public string status { get; set; }

    }

    /// <summary>
    /// evmetor_prod_type holds this as a string, so a value written as ISSZMV9 matches the
    /// lowercase member only under a case-insensitive parse.
    /// </summary>
    public enum EvmetorProdType
    {
        /// <summary>
        /// 助猫线下
        /// </summary>
        isszmv9,
    }
}
