using System;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    public sealed partial class SkinHtmlEditor : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Each handler reads the formatting command from the clicked item's tag and runs it on the
        /// document. The handlers differ only in name. The type of the sender cast decides which
        /// kind of item each one may be wired to.
        /// </summary>
        private void HandleButtonClickAlpha(object sender, EventArgs e)
        {
            // This direct cast throws InvalidCastException if the handler is attached to anything
            // other than a ToolStripButton, such as a menu item. Rewire only to buttons, or change
            // the cast to match.
            ToolStripButton button = (ToolStripButton)sender;
            // The string cast throws InvalidCastException if the tag holds any other type, so
            // every command must be stored in the tag as a string. A null tag passes this cast and
            // reaches ExecuteCommand as null.
            string command = (string)GetItemTag(button);
            // The command is passed on exactly as stored, with no trimming and no check for an
            // empty value here.
            ExecuteCommand(command);
        }

        /// <summary>
        /// The same casting rules as the Alpha handler apply: sender must be a ToolStripButton and
        /// its tag a string.
        /// </summary>
        private void HandleButtonClickBravo(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void HandleButtonClickCharlie(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void HandleButtonClickDelta(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void HandleButtonClickEcho(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void HandleButtonClickFoxtrot(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void HandleButtonClickGolf(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void HandleButtonClickHotel(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void HandleButtonClickIndia(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void HandleButtonClickJuliet(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void HandleButtonClickKilo(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void HandleButtonClickLima(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void HandleButtonClickMike(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void HandleButtonClickNovember(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void HandleButtonClickOscar(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void HandleButtonClickPapa(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void HandleButtonClickQuebec(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void HandleButtonClickRomeo(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        /// <summary>
        /// This is the only handler whose sender must be a ToolStripMenuItem. It cannot be swapped
        /// with the button handlers, and they cannot serve menu items, because each cast throws on
        /// the other item type.
        /// </summary>
        private void HandleMenuItemClickSierra(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            // Menu items follow the same rule as buttons: the tag must hold the command as a
            // string, or the cast throws.
            string command = (string)GetItemTag(item);
            ExecuteCommand(command);
        }

        /// <summary>
        /// This handler and those below are bound by the same rules as the Alpha handler: a
        /// ToolStripButton sender and a string tag.
        /// </summary>
        private void HandleButtonClickTango(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void HandleButtonClickUniform(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void HandleButtonClickVictor(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void HandleButtonClickWhiskey(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void HandleButtonClickXray(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void HandleButtonClickYankee(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void HandleButtonClickZulu(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void HandleButtonClickAmber(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void HandleButtonClickBronze(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }
    }
}
