/*
 * Routes clicks from the editor's toolbar buttons and one menu item to a single command path.
 * Every handler here does the same three steps: it casts the sender to its strip item type, reads
 * that item's tag through GetItemTag as a string, and passes the string to ExecuteCommand. No
 * handler keeps state or depends on another, so they can fire in any order. Because the bodies are
 * identical, the command that runs is chosen by the item's tag, not by which handler is attached.
 * A button wired to the wrong handler still runs its own tagged command.
 */
using System;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    public sealed partial class SkinHtmlEditor : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Serves as the model for the handlers below. Any change to how a command is looked up or
        /// run has to be repeated in each of them, since none of them calls a shared helper.
        /// </summary>
        private void NewButton_Click(object sender, EventArgs e)
        {
            // This is a direct cast, not "as". If this handler is attached to something other than
            // a ToolStripButton, such as a ToolStripMenuItem, it throws InvalidCastException
            // rather than doing nothing.
            ToolStripButton button = (ToolStripButton)sender;
            // The cast to string throws if the tag value is some other type, such as an enum or an
            // integer. A null value passes through as null and reaches ExecuteCommand unchanged.
            string command = (string)GetItemTag(button);
            // The tag's text is passed on as it is; this handler does no checking or mapping of
            // its own.
            ExecuteCommand(command);
        }

        /// <summary>
        /// The same casting rules as NewButton_Click apply: sender must be a ToolStripButton and
        /// its tag a string.
        /// </summary>
        private void OpenButton_Click(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        /// <summary>
        /// Save, print and preview differ from one another only in the tag of the button that
        /// raises them.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void PrintButton_Click(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void PreviewButton_Click(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void ShowHTMLButton_Click(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void CutButton_Click(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void CopyButton_Click(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void PasteButton_Click(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void FindButton_Click(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        /// <summary>
        /// Undo and redo are separate handlers with identical bodies, so swapping their buttons'
        /// tags would swap their actions with no change here.
        /// </summary>
        private void UndoButton_Click(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void RedoButton_Click(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void RemoveFormatButton_Click(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        /// <summary>
        /// Each justify handler reads only its own button's tag. Nothing here records which
        /// alignment was chosen last.
        /// </summary>
        private void JustifyCenterButton_Click(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void JustifyFullButton_Click(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void JustifyLeftButton_Click(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void JustifyRightButton_Click(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        /// <summary>
        /// This is the only handler here that expects a ToolStripMenuItem. Attaching a toolbar
        /// button to it, or attaching any of the button handlers to a menu item, fails at the
        /// sender cast with InvalidCastException.
        /// </summary>
        private void EditMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            string command = (string)GetItemTag(item);
            ExecuteCommand(command);
        }

        /// <summary>
        /// This handler and those below are bound by the same rules as NewButton_Click: a
        /// ToolStripButton sender and a string tag.
        /// </summary>
        private void UnderlineButton_Click(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void ItalicButton_Click(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        /// <summary>
        /// These formatting handlers keep no on/off state of their own. Every click passes the same
        /// tag string again, whatever was done before.
        /// </summary>
        private void BoldButton_Click(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void StrikeThroughButton_Click(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        /// <summary>
        /// Creating a link and inserting an image pass only the tag string. No URL or file path is
        /// collected here before the command runs.
        /// </summary>
        private void CreateLinkButton_Click(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void UnlinkButton_Click(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void InsertImageButton_Click(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        private void InsertLineButton_Click(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }

        /// <summary>
        /// As with every handler here, an exception from the casts or from ExecuteCommand is not
        /// caught and propagates out of the click event.
        /// </summary>
        private void OutdentButton_Click(object sender, EventArgs e)
        {
            ToolStripButton button = (ToolStripButton)sender;
            string command = (string)GetItemTag(button);
            ExecuteCommand(command);
        }
    }
}
