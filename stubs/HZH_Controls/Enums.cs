// Stand-in for the HZH_Controls library (not served by NuGet), written from QUAVERO's calls only:
// the enums its designer code sets.
namespace HZH_Controls
{
    public enum TextInputType
    {
        NotControl,
        Password
    }
}

namespace HZH_Controls.Controls
{
    public enum KeyBoardType
    {
        Null,
        UCKeyBorderAll_EN,
        UCKeyBorderAll_Num
    }

    public enum DateTimePickerType
    {
        DateTime,
        Date
    }
}

namespace HZH_Controls.Forms
{
    /// <summary>
    /// QUAVERO's forms import HZH_Controls.Forms but call nothing in it; this keeps the namespace in the assembly.
    /// </summary>
    internal static class FormsNamespace
    {
    }
}
