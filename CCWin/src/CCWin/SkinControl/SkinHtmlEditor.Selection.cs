/*
 * Formatting and command helpers for the HTML editor that work on the MSHTML document's current
 * selection. The public FontSize and FontName properties read through GetSelectionProperty, which
 * takes the range from GetSelectionTextRange and asks it for a command value, and they write
 * through the WebBrowser document's ExecCommand. The private helpers query command state, apply
 * valued commands to the selection range, or run commands on the whole document, wrapping COM
 * failures in HtmlEditorException. Link navigation goes through HandleBrowserNavigating, which
 * raises the editor's own navigating event before deciding whether the browser loads the URL
 * itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using mshtml;

namespace CCWin.SkinControl
{
    public sealed partial class SkinHtmlEditor : UserControl
    {
        // 选择的不同字体大小
        [Browsable(false)]
        public FontSize FontSize
        {
            get
            {
                // Null comes back when there is no text range, or when FONTSIZE is unsupported,
                // disabled or throws; all of these read as NA.
                var obj = GetSelectionProperty("FONTSIZE");

                if (obj == null)
                {
                    return FontSize.NA;
                }

                // The value's string form is compared ordinally (case-sensitive) with the keyword
                // list, and its position picks the size. For example, "medium" sits at index 3 and
                // gives Four. A value whose string form is a digit such as "3" matches no keyword
                // and falls through to NA.
                var str = obj.ToString();
                var m = new[]
                    {
                        "xx-small",
                        "x-small",
                        "small",
                        "medium",
                        "large",
                        "x-large",
                        "xx-large"
                    };

                for (var i = 0; i < m.Length; ++i)
                {
                    if (string.Compare(str, m[i], StringComparison.Ordinal) == 0)
                    {
                        switch (i)
                        {
                            case 0: return FontSize.One;
                            case 1: return FontSize.Two;
                            case 2: return FontSize.Three;
                            case 3: return FontSize.Four;
                            case 4: return FontSize.Five;
                            case 5: return FontSize.Six;
                            case 6: return FontSize.Seven;
                        }
                    }
                }

                return FontSize.NA;
            }
            set
            {
                int index;

                // One..Seven map to HTML sizes 1..7, so Four sends "4". Any other value, NA
                // included, is sent as 7.
                switch (value)
                {
                    case FontSize.One: index = 1; break;
                    case FontSize.Two: index = 2; break;
                    case FontSize.Three: index = 3; break;
                    case FontSize.Four: index = 4; break;
                    case FontSize.Five: index = 5; break;
                    case FontSize.Six: index = 6; break;
                    case FontSize.Seven: index = 7; break;
                    default: index = 7; break;
                }

                // With no document loaded, the assignment is silently dropped.
                if (browser.Document == null)
                {
                    return;
                }

                browser.Document.ExecCommand("FONTSIZE", false, index.ToString());
            }
        }

        // 获取/设置选择的不同字体名称
        [Browsable(false)]
        public FontFamily FontName
        {
            get
            {
                var obj = GetSelectionProperty("FONTNAME");

                // Only a string value yields a FontFamily. The FontFamily constructor throws
                // ArgumentException for a name that is not an installed font.
                if (obj is string name)
                {
                    return new FontFamily(name);
                }

                return null;
            }
            set
            {
                // A null font or a missing document makes the setter a no-op.
                if (value != null && browser.Document != null)
                {
                    browser.Document.ExecCommand("FONTNAME", false, value.Name);
                }
            }
        }

        // HTML 编辑器中的链接点击事件
        private void HandleBrowserNavigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            var targetUrl = e.Url.ToString();

            // While isOwnNavigation is set, navigation proceeds without raising the Navigating event, so
            // subscribers never see these loads and cannot cancel them.
            if (isOwnNavigation)
            {
                e.Cancel = false;
                return;
            }

            // Subscribers see the URL first. If one of them sets IsInBrowser, the browser's own
            // load is cancelled.
            var navEventArgs = new HtmlNavigationEventArgs(targetUrl);
            RaiseNavigating(navEventArgs);

            if (navEventArgs.IsInBrowser)
            {
                e.Cancel = true;

                return;
            }

            // With the NewWindow option, the in-place load is cancelled and the URL is passed to
            // NavigateToUrl with true. Otherwise the browser loads it in place.
            if (this.navigateAction == NavigateActionOption.NewWindow)
            {
                e.Cancel = true;
                NavigateToUrl(targetUrl, true);

                return;
            }

            e.Cancel = false;
        }

        // 启动 HtmlNavigation 事件
        private void RaiseNavigating(HtmlNavigationEventArgs navEventArgs)
        {
            // With no subscribers, nothing is raised and IsInBrowser keeps its initial value.
            htmlNavigationHandler?.Invoke(this, navEventArgs);
        }

        // 查询选择上的命令状态
        private bool ExecuteCommandOnSelection(string command, bool enabledOnly = false)
        {
            // A null range, for example during a control selection, makes the result false.
            var range = GetSelectionTextRange();
            return ExecuteCommandOnRange(range, command, enabledOnly);
        }

        private bool ExecuteCommandOnRange(IHTMLTxtRange range, String command,
            bool enabledOnly = false)
        {
            // The result stays false when the range is null or the command is unsupported. With
            // enabledOnly, the enabled flag is returned. Otherwise the command's state is
            // returned, and only when the command is enabled.
            var retVal = false;
            try
            {
                if (null != range)
                {
                    if (range.queryCommandSupported(command))
                    {
                        if (enabledOnly)
                        {
                            retVal = range.queryCommandEnabled(command);
                        }
                        else if (range.queryCommandEnabled(command))
                        {
                            retVal = range.queryCommandState(command);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any COM error is rethrown with the command name attached, and the same message
                // text is used for every command.
                throw new HtmlEditorException("Link not created.", command, e);
            }

            return retVal;
        }

        // 在选择上执行带值的命令
        private void SetCommandValue(string command, object value)
        {
            var range = GetSelectionTextRange();
            SetRangeValue(range, command, value);
        }

        /// <summary>
        /// A null range, or an unsupported or disabled command, leaves the selection unchanged
        /// without any signal. Only exceptions reach the caller, wrapped.
        /// </summary>
        private void SetRangeValue(IHTMLTxtRange rng, String command, Object value)
        {
            try
            {
                if (null != rng)
                {
                    if (rng.queryCommandSupported(command))
                    {
                        if (rng.queryCommandEnabled(command))
                        {
                            rng.execCommand(command, false, value);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new HtmlEditorException("Link not created.", command, e);
            }
        }

        // 在文档上执行命令
        private void ExecuteEditCommand(string command)
        {
            // Edit commands pass showUI as true, so the command may show its own dialog.
            ExecuteDocumentCommand(command, true);
        }

        private void ExecuteDocumentCommand(String command, bool showUI = false)
        {
            try
            {
                // A disabled command is skipped silently. Errors are wrapped like the range
                // helpers.
                if (document.queryCommandEnabled(command))
                {
                    document.execCommand(command, showUI, null);
                }
            }
            catch (Exception e)
            {
                throw new HtmlEditorException("Unable to execute command.", command, e);
            }
        }

        // 获取选择上的命令值
        private object GetSelectionProperty(string cmd) => GetRangeProperty(GetSelectionTextRange(), cmd);

        private object GetRangeProperty(IHTMLTxtRange oRange, string cmd)
        {
            if (null == oRange)
            {
                return null;
            }

            try
            {
                // Every failure path returns null, so callers cannot tell unsupported, disabled
                // and faulted commands apart.
                return oRange.queryCommandSupported(cmd) && oRange.queryCommandEnabled(cmd) ? oRange.queryCommandValue(cmd) : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        // 获取活动的文本选择范围
        private IHTMLTxtRange GetSelectionTextRange()
        {
            IHTMLTxtRange txtRange = null;

            try
            {
                var selection = (IHTMLSelectionObject)document.selection;

                // Only text selections and a caret ("none") produce a text range. A control
                // selection returns null, which turns the range-based helpers into no-ops.
                if (IsSelectionType(selection.type, "text")
                    || IsSelectionType(selection.type, "none"))
                {
                    txtRange = (IHTMLTxtRange)selection.createRange();
                }
            }
            catch
            {
                txtRange = null;
            }

            return txtRange;
        }

        // 编辑器中选择的前景颜色
        private Color ReadStoredForeColor()
        {
            var obj = GetSelectionProperty("FOREGROUNDCOLOR");

            // Non-Int32 values fall back to fallbackForeColor. FromOle reads the integer as an OLE
            // color with red in the low byte, so 0x0000FF becomes red.
            return !(obj is Int32) ? fallbackForeColor : ColorTranslator.FromOle((int)obj);
        }

        // 编辑器中选择的背景颜色
        private Color ReadStoredBackColor()
        {
            var obj = GetSelectionProperty("BACKCOLOR");

            // Same conversion as the fore color, falling back to the backColor field.
            return !(obj is Int32) ? backColor : ColorTranslator.FromOle((int)obj);
        }

        // 检取活动的选择
        private IHTMLElement GetSelectedElement()
        {
            IHTMLElement element = null;

            try
            {
                var selection = (IHTMLSelectionObject)document.selection;

                // Text and caret selections give null here; only a control selection is read.
                if (IsSelectionType(selection.type, "control"))
                {
                    var controlRange = (IHTMLControlRange)selection.createRange();
                    // Only the first item of the control range is returned. An empty range leaves
                    // the result null.
                    if (controlRange.length > 0)
                    {
                        element = (IHTMLElement)controlRange.item(0);
                    }
                }
            }
            catch
            {
                element = null;
            }

            return element;
        }

        // 检取选择的 IHTMLControlRange(控制文本范围)
        private IHTMLControlRange GetSelectedControlRange()
        {
            IHTMLControlRange oControlRange = null;

            try
            {
                var selection = (IHTMLSelectionObject)document.selection;

                // Unlike GetSelectedElement, this returns the whole control range, which may hold
                // several items.
                if (IsSelectionType(selection.type, "control"))
                {
                    oControlRange = (IHTMLControlRange)selection.createRange();
                }
            }
            catch
            {
                oControlRange = null;
            }

            return oControlRange;
        }
    }
}
