namespace Avatar
{
    /// <summary>
    /// 司机信息
    /// </summary>
    public static class Driver
    {
        /// <summary>
        /// 司机姓名
        /// </summary>
        public static string DriverName;

        /// <summary>
        /// 司机电话
        /// </summary>
        public static string DriverPhone;
    }
}
