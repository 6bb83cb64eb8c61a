/*
 * Wraps single Windows Forms, string and enumerator operations in static methods that take their
 * targets as object, cast them to the concrete type and forward exactly one call or property
 * access. No method keeps state; each acts only on its arguments. A wrong argument type fails with
 * InvalidCastException at the cast, while a null target passes the cast and then fails with
 * NullReferenceException on the member access. Casting to PassKey rather than Form lets these
 * static members reach protected Form and Control members on a PassKey instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    public partial class PassKey : Form
    {
        /// <summary>
        /// Returns a constant; no argument or state affects it.
        /// </summary>
        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        /// <summary>
        /// The radius goes unchanged to SkinTools.CreateRegion, so the resulting region depends
        /// entirely on that method.
        /// </summary>
        internal static void ApplyRoundedRegion(object control, int RgnRadius)
        {
            CCWin.SkinClass.SkinTools.CreateRegion((Control)control, RgnRadius);
        }

        /// <summary>
        /// OnPaint is protected, and C# allows a static member of PassKey to call it only through
        /// an expression typed as PassKey or a derived type, which is why the cast is to PassKey
        /// and not Form.
        /// </summary>
        internal static void RaiseFormPaint(object form, object args)
        {
            ((PassKey)form).OnPaint((PaintEventArgs)args);
        }

        /// <summary>
        /// SetStyle is protected, so the PassKey cast is needed here for the same reason as in
        /// RaiseFormPaint; value true sets the flag, false clears it.
        /// </summary>
        internal static void SetControlStyle(object control, ControlStyles flag, bool value)
        {
            ((PassKey)control).SetStyle(flag, value);
        }

        /// <summary>
        /// UpdateStyles is protected as well, hence the PassKey cast.
        /// </summary>
        internal static void RefreshControlStyles(object control)
        {
            ((PassKey)control).UpdateStyles();
        }

        /// <summary>
        /// Close raises FormClosing first, so a handler added through AddFormClosingHandler runs
        /// and can cancel the close.
        /// </summary>
        internal static void CloseForm(object form)
        {
            ((Form)form).Close();
        }

        /// <summary>
        /// The string comes back typed as object; callers pass it on to helpers such as
        /// GetStringLength, which cast it back.
        /// </summary>
        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        /// <summary>
        /// For "abc" this returns 3.
        /// </summary>
        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        /// <summary>
        /// For "abcdef" with startIndex 1 and length 3 this returns "bcd";
        /// ArgumentOutOfRangeException is thrown when startIndex plus length exceeds the string
        /// length.
        /// </summary>
        internal static object SubstringRange(object text, int startIndex, int length)
        {
            return ((string)text).Substring(startIndex, length);
        }

        /// <summary>
        /// Replaces the whole Text, unlike AppendTextBoxText, which keeps the existing content.
        /// </summary>
        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        /// <summary>
        /// Adds to the end of the current text instead of replacing it.
        /// </summary>
        internal static void AppendTextBoxText(object textBox, object text)
        {
            ((TextBoxBase)textBox).AppendText((string)text);
        }

        /// <summary>
        /// Control.ControlCollection derives from ArrangedElementCollection, so this result can be
        /// passed straight to GetLayoutEnumerator.
        /// </summary>
        internal static object GetChildControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Start the enumerator with MoveEnumeratorNext before reading GetEnumeratorCurrent.
        /// </summary>
        internal static object GetLayoutEnumerator(object collection)
        {
            return ((System.Windows.Forms.Layout.ArrangedElementCollection)collection).GetEnumerator();
        }

        internal static object GetEnumeratorCurrent(object enumerator)
        {
            // Valid only after MoveEnumeratorNext has returned true.
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        internal static object GetControlTag(object control)
        {
            // Tag holds any object and may be null; it is returned as is.
            return ((Control)control).Tag;
        }

        internal static bool StringsEqual(object left, object right)
        {
            // String == compares contents ordinally, not references, so two null values compare
            // equal and null against "" gives false.
            return (string)left == (string)right;
        }

        internal static object ToLowerCase(object text)
        {
            // ToLower uses the current culture, so "ABC" gives "abc", but some letters map
            // differently under other cultures.
            return ((string)text).ToLower();
        }

        internal static object ToUpperCase(object text)
        {
            // Also culture-sensitive; "abc" gives "ABC".
            return ((string)text).ToUpper();
        }

        internal static bool MoveEnumeratorNext(object enumerator)
        {
            // Returns false once the enumerator has moved past the last element, and Current
            // should not be read after that.
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        internal static object GetNormalBackImage(object button)
        {
            // NormlBack, MouseBack and DownBack are the SkinButton images read and written by
            // these six accessors.
            return ((SkinButton)button).NormlBack;
        }

        internal static object GetMouseBackImage(object button)
        {
            return ((SkinButton)button).MouseBack;
        }

        internal static object GetDownBackImage(object button)
        {
            return ((SkinButton)button).DownBack;
        }

        internal static void SetNormalBackImage(object button, object image)
        {
            ((SkinButton)button).NormlBack = (Image)image;
        }

        internal static void SetMouseBackImage(object button, object image)
        {
            ((SkinButton)button).MouseBack = (Image)image;
        }

        internal static object SubstringFrom(object text, int startIndex)
        {
            // For "abcdef" with startIndex 2 this returns "cdef"; a startIndex equal to the length
            // gives "", and a larger one throws.
            return ((string)text).Substring(startIndex);
        }

        internal static IntPtr GetControlHandle(object control)
        {
            // Reading Handle creates the window handle if it does not exist yet.
            return ((Control)control).Handle;
        }

        /// <summary>
        /// For a top-level form, Location is in screen coordinates.
        /// </summary>
        internal static void SetFormLocation(object form, Point location)
        {
            ((Form)form).Location = location;
        }

        /// <summary>
        /// Dispose(bool) is protected, hence the PassKey cast; passing true also releases managed
        /// resources.
        /// </summary>
        internal static void DisposeForm(object form, bool disposing)
        {
            ((PassKey)form).Dispose(disposing);
        }

        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            // Passing typeof(PassKey).TypeHandle returns typeof(PassKey).
            return Type.GetTypeFromHandle(handle);
        }

        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        internal static void SetControlBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        internal static object GetPrimaryResource()
        {
            // Returns the result of the Resources member typed as object; passing it to an image
            // setter here works only if it is an Image, because those setters cast it.
            return global::CCWin.Properties.Resources.WQVutUdHTv();
        }

        internal static void SetControlBackgroundImage(object control, object image)
        {
            ((Control)control).BackgroundImage = (Image)image;
        }

        internal static void SetControlBackgroundImageLayout(object control, ImageLayout layout)
        {
            ((Control)control).BackgroundImageLayout = layout;
        }

        internal static void SetButtonControlState(object button, ControlState value)
        {
            ((SkinButton)button).ControlState = value;
        }

        internal static object GetSecondaryResource()
        {
            return global::CCWin.Properties.Resources.c9n8HlB0mo();
        }

        internal static void SetDownBackImage(object button, object image)
        {
            ((SkinButton)button).DownBack = (Image)image;
        }

        internal static void SetButtonDrawType(object button, DrawStyle value)
        {
            ((SkinButton)button).DrawType = value;
        }

        internal static void SetControlLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        internal static void SetControlMargin(object control, Padding margin)
        {
            ((Control)control).Margin = margin;
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        internal static void SetControlTabIndex(object control, int tabIndex)
        {
            ((Control)control).TabIndex = tabIndex;
        }

        internal static void SetControlTag(object control, object tag)
        {
            ((Control)control).Tag = tag;
        }

        internal static void SetControlToolTip(object toolTip, object control, object caption)
        {
            ((ToolTip)toolTip).SetToolTip((Control)control, (string)caption);
        }

        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        internal static void AddControlClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static void SetBackRectangle(object button, Rectangle value)
        {
            ((SkinButton)button).BackRectangle = value;
        }

        internal static object GetTertiaryResource()
        {
            return global::CCWin.Properties.Resources.aOiu3VqpPB();
        }

        internal static void SetControlFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        internal static object GetQuaternaryResource()
        {
            return global::CCWin.Properties.Resources.rxeKcIj2q9();
        }

        internal static void SetButtonPalace(object button, bool value)
        {
            ((SkinButton)button).Palace = value;
        }

        internal static void SetButtonRadius(object button, int value)
        {
            ((SkinButton)button).Radius = value;
        }

        internal static void SetButtonRoundStyle(object button, RoundStyle value)
        {
            ((SkinButton)button).RoundStyle = value;
        }

        internal static void SetUseMnemonic(object button, bool value)
        {
            ((ButtonBase)button).UseMnemonic = value;
        }

        internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
        {
            ((ContainerControl)container).AutoScaleMode = mode;
        }

        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        internal static object GetResourceObject(object resourceManager, object name)
        {
            // ResourceManager.GetObject returns null when no resource has that name.
            return ((System.Resources.ResourceManager)resourceManager).GetObject((string)name);
        }

        internal static void SetFormClientSize(object form, Size size)
        {
            ((Form)form).ClientSize = size;
        }

        internal static void SetFormControlBox(object form, bool value)
        {
            ((Form)form).ControlBox = value;
        }

        internal static void AddControlToCollection(object collection, object control)
        {
            ((Control.ControlCollection)collection).Add((Control)control);
        }

        internal static void SetFormBorderStyle(object form, FormBorderStyle style)
        {
            ((Form)form).FormBorderStyle = style;
        }

        internal static void SetFormMargin(object form, Padding margin)
        {
            ((Form)form).Margin = margin;
        }

        internal static void SetFormMaximizeBox(object form, bool value)
        {
            ((Form)form).MaximizeBox = value;
        }

        internal static void SetFormMinimizeBox(object form, bool value)
        {
            ((Form)form).MinimizeBox = value;
        }

        internal static void AssignControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetFormShowIcon(object form, bool value)
        {
            ((Form)form).ShowIcon = value;
        }

        internal static void SetFormShowInTaskbar(object form, bool value)
        {
            ((Form)form).ShowInTaskbar = value;
        }

        internal static void SetFormTopMost(object form, bool value)
        {
            ((Form)form).TopMost = value;
        }

        internal static void AddFormDeactivateHandler(object form, object handler)
        {
            ((Form)form).Deactivate += (EventHandler)handler;
        }

        internal static void AddFormClosingHandler(object form, object handler)
        {
            ((Form)form).FormClosing += (FormClosingEventHandler)handler;
        }

        internal static void AddFormLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }
    }
}
