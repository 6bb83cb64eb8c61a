/*
 * Thin static wrappers that take their arguments as object, cast them to Windows Forms or library
 * types, and perform a single setter, event subscription, layout or lookup call; a wrong argument
 * type throws InvalidCastException at the cast.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    /// <summary>
    /// FrmCapture 的摘要说明。
    /// </summary>
    public partial class FrmCapture : System.Windows.Forms.Form
    {
        internal static void SetAutoScaleMode(object control, AutoScaleMode mode)
        {
            ((ContainerControl)control).AutoScaleMode = mode;
        }

        internal static void SetClientSize(object form, Size size)
        {
            ((Form)form).ClientSize = size;
        }

        /// <summary>
        /// Returns the control's live ControlCollection typed as object, so callers must cast it
        /// back before adding children.
        /// </summary>
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// A null name passes the string cast; any non-string value throws.
        /// </summary>
        internal static void SetControlName2(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        /// <summary>
        /// Each call adds another subscription, so calling twice runs the handler twice per Load.
        /// </summary>
        internal static void AddLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        /// <summary>
        /// Matches an earlier BeginInit on the same component.
        /// </summary>
        internal static void EndComponentInit(object component)
        {
            ((ISupportInitialize)component).EndInit();
        }

        /// <summary>
        /// Same body as ResumeControlLayout.
        /// </summary>
        internal static void ResumeControlLayoutWithFlag(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayoutAgain(object control)
        {
            ((Control)control).PerformLayout();
        }

        internal static bool UnloadMouseHook(object hook)
        {
            return ((MouseHook)hook).UnLoadHook();
        }

        /// <summary>
        /// Pens.SteelBlue is a shared system pen, so callers must not dispose it.
        /// </summary>
        internal static object GetSteelBluePen()
        {
            return Pens.SteelBlue;
        }

        internal static Color GetChangedColor(object args)
        {
            return ((ColorChangedEventArgs)args).Color;
        }
    }
}
