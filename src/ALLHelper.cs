namespace Avatar
{
    /// <summary>
    /// 开单界面的全局状态
    /// </summary>
    public static class ALLHelper
    {
        /// <summary>
        /// 模板菜单是否来自【修改】按钮（是则保存为修改单据）
        /// </summary>
        public static bool IsEdit;

        /// <summary>
        /// 打印前是否预览
        /// </summary>
        public static bool IsPreview;

        /// <summary>
        /// 最近一次保存是否成功
        /// </summary>
        public static bool IsSaveSuccess;
    }
}
