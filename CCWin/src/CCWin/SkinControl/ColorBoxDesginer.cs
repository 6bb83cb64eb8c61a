/*
 * Design-time support that keeps the base selection rules but removes every resize handle.
 */
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using CCWin.SkinControl;

namespace CCWin.SkinControl
{
    public class ColorBoxDesginer : ControlDesigner
    {
        /// <summary>
        /// Masking out AllSizeable leaves any move and visibility rules from the base unchanged.
        /// </summary>
        public override SelectionRules SelectionRules => base.SelectionRules & ~SelectionRules.AllSizeable;
    }
}
