namespace Avatar
{
    /// <summary>
    /// 客户信息
    /// </summary>
    public static class Customer
    {
        /// <summary>
        /// 客户编号
        /// </summary>
        public static string CustomerNo;

        /// <summary>
        /// 客户名称
        /// </summary>
        public static string CustomerName;

        /// <summary>
        /// 客户电话
        /// </summary>
        public static string CustomerPhone;

        /// <summary>
        /// 客户地址
        /// </summary>
        public static string CustomerAddress;
    }
}
