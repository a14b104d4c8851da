namespace Avatar
{
    /// <summary>
    /// 车辆信息
    /// </summary>
    public static class Car
    {
        /// <summary>
        /// 车辆类型
        /// </summary>
        public static string CarType;

        /// <summary>
        /// 车牌号码
        /// </summary>
        public static string CarNo;
    }
}
