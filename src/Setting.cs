/*
 * Exposes the values of the Setting section through read-only properties. Each get calls IniHelper
 * again, so nothing is cached in this class. The last argument of each call is the fallback used
 * when IniHelper has no value: 10 rows, 2 decimals, auto-save and goods list on, own-receipts-only
 * off.
 */
namespace Avatar
{
    /// <summary>
    /// 系统设置：Config.ini 的 [Setting] 节（每次读取时读文件）
    /// </summary>
    public static class Setting
    {
        private const string Section = "Setting";

        /// <summary>
        /// 开单明细的行数（默认 10）
        /// </summary>
        public static int DetailRows
        {
            get { return IniHelper.GetInt(Section, "DetailRows", 10); }
        }

        /// <summary>
        /// 金额保留的小数位数（默认 2）
        /// </summary>
        public static int Decimals
        {
            get { return IniHelper.GetInt(Section, "Decimals", 2); }
        }

        /// <summary>
        /// 开单时自动保存新商品到商品资料（默认是）
        /// </summary>
        public static bool IsAutoSaveGoods
        {
            get { return IniHelper.GetBoolean(Section, "IsAutoSaveGoods", true); }
        }

        /// <summary>
        /// 点击商品编号时弹出商品列表（默认是）
        /// </summary>
        public static bool IsShowGoodsList
        {
            get { return IniHelper.GetBoolean(Section, "IsShowGoodsList", true); }
        }

        /// <summary>
        /// 非管理员只能查看自己开的单据（默认否）
        /// </summary>
        public static bool IsOnlyShowOwn
        {
            get { return IniHelper.GetBoolean(Section, "IsOnlyShowOwn", false); }
        }
    }
}
