using System.Windows.Forms;
using CCWin.SkinClass;
using System.Security.Permissions;
using Microsoft.Win32;
using System.Resources;

namespace CCWin.SkinControl
{
    public sealed partial class SkinHtmlEditor : UserControl
    {}
}
