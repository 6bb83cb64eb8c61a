namespace CCWin
{
    /// <summary>
    /// 窗体标题栏上的自定义系统按钮。
    /// </summary>
    public class CmSysButton
    {
        /// <summary>
        /// 按钮所属的窗体。
        /// </summary>
        public TalteNiaMain OwnerForm { get; set; }
    }
}
