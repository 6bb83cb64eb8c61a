using System;

namespace CCWin.SkinControl
{
    /// <summary>
    /// 文档编辑命令的命令组
    /// </summary>
    internal static class EditCommands
    {
        internal static class Guids
        {
            // CGID_MSHTML; a plain field, since Exec takes it by ref.
            internal static Guid CommandGroup = new Guid("DE4BA900-59CA-11CF-9592-444553540000");
        }
    }
}
