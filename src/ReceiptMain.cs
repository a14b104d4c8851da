namespace Avatar
{
    /// <summary>
    /// 单据主信息（tb_ReceiptMain）
    /// </summary>
    public static class ReceiptMain
    {
        #region 单据

        /// <summary>
        /// 单据Id（数字的文本，直接写入 SQL）
        /// </summary>
        public static string Id;

        /// <summary>
        /// 单据编号
        /// </summary>
        public static string ReceiptNo;

        /// <summary>
        /// 开单日期（yyyy-MM-dd HH:mm:ss）
        /// </summary>
        public static string ReceiptDate;

        /// <summary>
        /// 单据状态
        /// </summary>
        public static string Status;

        /// <summary>
        /// 核准
        /// </summary>
        public static string Approve;

        /// <summary>
        /// 会计
        /// </summary>
        public static string Accountant;

        /// <summary>
        /// 创建人
        /// </summary>
        public static string Creator;

        /// <summary>
        /// 创建日期（yyyy-MM-dd HH:mm:ss）
        /// </summary>
        public static string CreateDate;

        /// <summary>
        /// 收款方式
        /// </summary>
        public static string Paytype;

        /// <summary>
        /// 收据备注
        /// </summary>
        public static string MainRemark;

        /// <summary>
        /// 最后修改单据人
        /// </summary>
        public static string DataLastEditor;

        /// <summary>
        /// 最后修改单据时间（yyyy-MM-dd HH:mm:ss）
        /// </summary>
        public static string DataLastEditTime;

        #endregion

        #region 金额

        /// <summary>
        /// 合计金额
        /// </summary>
        public static decimal Total;

        /// <summary>
        /// 合计金额（大写）
        /// </summary>
        public static string TotalBig;

        /// <summary>
        /// 合计金额逐位数字：12 为最高位，1 为元，_1 角，_2 分，_3 厘
        /// </summary>
        public static string Total12, Total11, Total10, Total9, Total8, Total7, Total6, Total5,
                             Total4, Total3, Total2, Total1, Total_1, Total_2, Total_3;

        /// <summary>
        /// 合计实收
        /// </summary>
        public static decimal ActualTotal;

        /// <summary>
        /// 合计实收（大写）
        /// </summary>
        public static string ActualTotalBig;

        /// <summary>
        /// 合计实收逐位数字：12 为最高位，1 为元，_1 角，_2 分，_3 厘
        /// </summary>
        public static string ActualTotal12, ActualTotal11, ActualTotal10, ActualTotal9, ActualTotal8, ActualTotal7, ActualTotal6, ActualTotal5,
                             ActualTotal4, ActualTotal3, ActualTotal2, ActualTotal1, ActualTotal_1, ActualTotal_2, ActualTotal_3;

        /// <summary>
        /// 订金金额
        /// </summary>
        public static decimal Prepay;

        /// <summary>
        /// 订金金额（大写）
        /// </summary>
        public static string PrepayBig;

        /// <summary>
        /// 订金金额逐位数字：12 为最高位，1 为元，_1 角，_2 分，_3 厘
        /// </summary>
        public static string Prepay12, Prepay11, Prepay10, Prepay9, Prepay8, Prepay7, Prepay6, Prepay5,
                             Prepay4, Prepay3, Prepay2, Prepay1, Prepay_1, Prepay_2, Prepay_3;

        /// <summary>
        /// 尾款金额
        /// </summary>
        public static decimal Unpay;

        /// <summary>
        /// 尾款金额（大写）
        /// </summary>
        public static string UnpayBig;

        /// <summary>
        /// 尾款金额逐位数字：12 为最高位，1 为元，_1 角，_2 分，_3 厘
        /// </summary>
        public static string Unpay12, Unpay11, Unpay10, Unpay9, Unpay8, Unpay7, Unpay6, Unpay5,
                             Unpay4, Unpay3, Unpay2, Unpay1, Unpay_1, Unpay_2, Unpay_3;

        #endregion

        #region 统计条件

        /// <summary>
        /// 统计开始日期（yyyy-MM-dd 00:00:00）
        /// </summary>
        public static string BeginDate;

        /// <summary>
        /// 统计结束日期（yyyy-MM-dd 23:59:59）
        /// </summary>
        public static string EndDate;

        #endregion
    }
}
