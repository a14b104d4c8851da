namespace Avatar
{
    /// <summary>
    /// 单据明细（tb_ReceiptDetail 的一行）
    /// </summary>
    public static class ReceiptDetail
    {
        /// <summary>
        /// 序号（从 1 起）
        /// </summary>
        public static int Index;

        /// <summary>
        /// 数量
        /// </summary>
        public static decimal Num;

        /// <summary>
        /// 数量（大写）
        /// </summary>
        public static string NumBig;

        /// <summary>
        /// 金额
        /// </summary>
        public static decimal SubTotal;

        /// <summary>
        /// 金额逐位数字：12 为最高位，1 为元，_1 角，_2 分，_3 厘
        /// </summary>
        public static string SubTotal12, SubTotal11, SubTotal10, SubTotal9, SubTotal8, SubTotal7, SubTotal6, SubTotal5,
                             SubTotal4, SubTotal3, SubTotal2, SubTotal1, SubTotal_1, SubTotal_2, SubTotal_3;

        /// <summary>
        /// 实收金额
        /// </summary>
        public static decimal ActualSubTotal;

        /// <summary>
        /// 实收金额逐位数字：12 为最高位，1 为元，_1 角，_2 分，_3 厘
        /// </summary>
        public static string ActualSubTotal12, ActualSubTotal11, ActualSubTotal10, ActualSubTotal9, ActualSubTotal8, ActualSubTotal7, ActualSubTotal6, ActualSubTotal5,
                             ActualSubTotal4, ActualSubTotal3, ActualSubTotal2, ActualSubTotal1, ActualSubTotal_1, ActualSubTotal_2, ActualSubTotal_3;
    }
}
