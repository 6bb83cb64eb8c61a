/*
 * Gives the editor loosely typed helpers: an event-argument class with a cancel flag, static
 * getters that return embedded resources as plain objects, and static setters that cast an object
 * argument to a WinForms control type. The setters set a property, read the child collection,
 * attach a Load handler, or resume and perform layout. All helpers take object parameters, so
 * types are checked only at run time through the casts.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CCWin.SkinControl
{
    public sealed partial class SkinHtmlEditor : UserControl
    {
        /// <summary>
        /// Carries one flag that starts false; a handler can set Cancel, and the raiser can read it
        /// back once the handlers return.
        /// </summary>
        public class EnterKeyEventArgs : EventArgs
        {

            private bool cancelRequested;
            public EnterKeyEventArgs()
            {
                cancelRequested = false;
            }

            public bool Cancel
            {
                get { return cancelRequested; }
                set { cancelRequested = value; }
            }
        }
        /// <summary>
        /// Each image getter returns its resource typed as object, so callers must cast it to the
        /// type they need.
        /// </summary>
        internal static object GetWordCountImage()
        {
            return CCWin.Properties.Resources.cheRQ1bir0();
        }

        internal static object GetDateNowImage()
        {
            return CCWin.Properties.Resources.VtdKeuDgtp();
        }

        internal static object GetTimeNowImage()
        {
            return CCWin.Properties.Resources.WudeoCD8yp();
        }

        internal static object GetResetImage()
        {
            return CCWin.Properties.Resources.gg5RE1g9QG();
        }

        internal static object GetAutoLayoutImage()
        {
            return CCWin.Properties.Resources.AutoLayout;
        }

        /// <summary>
        /// The cast throws InvalidCastException unless the argument is a ContainerControl.
        /// </summary>
        internal static void SetAutoScaleDimensions(object control, SizeF value)
        {
            ((ContainerControl)control).AutoScaleDimensions = value;
        }

        internal static void SetAutoScaleMode(object control, AutoScaleMode value)
        {
            ((ContainerControl)control).AutoScaleMode = value;
        }

        internal static void SetBackgroundImageLayout(object control, ImageLayout value)
        {
            ((Control)control).BackgroundImageLayout = value;
        }

        /// <summary>
        /// Returns the live ControlCollection, so adding to it changes the control's children.
        /// </summary>
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void SetControlName(object control, object value)
        {
            ((Control)control).Name = (string)value;
        }

        internal static void SetControlSize(object control, Size value)
        {
            ((Control)control).Size = value;
        }

        /// <summary>
        /// The value must be an EventHandler delegate, or the cast fails.
        /// </summary>
        internal static void AddLoadHandler(object control, object value)
        {
            ((UserControl)control).Load += (EventHandler)value;
        }

        /// <summary>
        /// Makes the same call as ResumeControlLayout; passing true also carries out pending layout
        /// requests at once.
        /// </summary>
        internal static void ResumeToolStripLayout(object control, bool value)
        {
            ((Control)control).ResumeLayout(value);
        }

        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        internal static void ResumeControlLayout(object control, bool value)
        {
            ((Control)control).ResumeLayout(value);
        }
    }
}
