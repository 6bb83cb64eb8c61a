using System.Windows.Forms.Design;

namespace CCWin.SkinControl
{
    /// <summary>
    /// SkinTextBox 的设计器：只允许调整宽度，高度随内部文本框而定。
    /// </summary>
    public class SkinTextBoxDesigner : ControlDesigner
    {
        public override SelectionRules SelectionRules
        {
            get { return base.SelectionRules & ~(SelectionRules.TopSizeable | SelectionRules.BottomSizeable); }
        }
    }
}
