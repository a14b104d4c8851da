namespace Avatar
{
    /// <summary>
    /// 商品信息（开单明细的一行）
    /// </summary>
    public static class Goods
    {
        /// <summary>
        /// 商品编号
        /// </summary>
        public static string GoodsNo;

        /// <summary>
        /// 商品名称
        /// </summary>
        public static string GoodsName;

        /// <summary>
        /// 规格
        /// </summary>
        public static string GoodsSpec;

        /// <summary>
        /// 型号
        /// </summary>
        public static string GoodsVer;

        /// <summary>
        /// 单位
        /// </summary>
        public static string GoodsUnit;

        /// <summary>
        /// 单价
        /// </summary>
        public static decimal GoodsPrice;

        /// <summary>
        /// 折扣（十分制，8 即八折）
        /// </summary>
        public static decimal Discount;

        /// <summary>
        /// 折扣价
        /// </summary>
        public static decimal DiscountPrice;

        /// <summary>
        /// 生产企业
        /// </summary>
        public static string Enterprise;

        /// <summary>
        /// 明细备注
        /// </summary>
        public static string DetailRemark;
    }
}
