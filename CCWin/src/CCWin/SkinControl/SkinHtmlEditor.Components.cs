using System.Windows.Forms;
using CCWin.SkinClass;
using System.Security.Permissions;
using Microsoft.Win32;
using System.Resources;
using System;
using System.Drawing;
using ColorControls;

namespace CCWin.SkinControl
{
    public sealed partial class SkinHtmlEditor : UserControl
    {
        /// <summary>
        /// 创建浏览器、工具栏、右键菜单和状态栏，并把每一项接到它的处理程序。
        /// 每个按钮和菜单项的 Tag 是交给 ExecuteCommand 的命令名，也是 RemoveButtons/RemoveMenu 里用的名字。
        /// </summary>
        private void InitializeComponents()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStripContainer = new ToolStripContainer();
            this.browser = new WebBrowser();
            this.contextMenu = new SkinContextMenuStrip(this.components);
            this.copyMenuItem = new ToolStripMenuItem();
            this.cutMenuItem = new ToolStripMenuItem();
            this.pasteMenuItem = new ToolStripMenuItem();
            this.deleteMenuItem = new ToolStripMenuItem();
            this.findMenuItem = new ToolStripMenuItem();
            this.removeFormatMenuItem = new ToolStripMenuItem();
            this.selectAllMenuItem = new ToolStripMenuItem();
            this.menuSeparator = new ToolStripSeparator();
            this.insertTableMenuItem = new ToolStripMenuItem();
            this.TableMenu = new ToolStripMenuItem();
            this.modifyTableMenuItem = new ToolStripMenuItem();
            this.insertRowMenuItem = new ToolStripMenuItem();
            this.deleteRowMenuItem = new ToolStripMenuItem();
            this.statusStrip = new StatusStrip();
            this.statusLabel = new ToolStripStatusLabel();
            this.toolStrip = new SkinToolStrip();
            this.fontNameBox = new FontEditing.FontComboBox();
            this.fontSizeBox = new ToolStripComboBox();
            this.NewButton = new ToolStripButton();
            this.OpenButton = new ToolStripButton();
            this.SaveButton = new ToolStripButton();
            this.PrintButton = new ToolStripButton();
            this.previewButton = new ToolStripButton();
            this.ShowHTMLButton = new ToolStripButton();
            this.CutButton = new ToolStripButton();
            this.CopyButton = new ToolStripButton();
            this.PasteButton = new ToolStripButton();
            this.FindButton = new ToolStripButton();
            this.UndoButton = new ToolStripButton();
            this.RedoButton = new ToolStripButton();
            this.DeleteButton = new ToolStripButton();
            this.RemoveFormatButton = new ToolStripButton();
            this.JustifyCenterButton = new ToolStripButton();
            this.JustifyFullButton = new ToolStripButton();
            this.JustifyLeftButton = new ToolStripButton();
            this.JustifyRightButton = new ToolStripButton();
            this.UnderlineButton = new ToolStripButton();
            this.ItalicButton = new ToolStripButton();
            this.BoldButton = new ToolStripButton();
            this.backColorPicker = new ColorPickerItem();
            this.fontColorPicker = new ColorPickerItem();
            this.StrikeThroughButton = new ToolStripButton();
            this.CreateLinkButton = new ToolStripButton();
            this.UnlinkButton = new ToolStripButton();
            this.TableDropDown = new ToolStripDropDownButton();
            this.InsertImageButton = new ToolStripButton();
            this.InsertLineButton = new ToolStripButton();
            this.OutdentButton = new ToolStripButton();
            this.IndentButton = new ToolStripButton();
            this.UnorderedListButton = new ToolStripButton();
            this.OrderedListButton = new ToolStripButton();
            this.SuperscriptButton = new ToolStripButton();
            this.SubscriptButton = new ToolStripButton();
            this.WordCountButton = new ToolStripButton();
            this.DateNowButton = new ToolStripButton();
            this.TimeNowButton = new ToolStripButton();
            this.ResetButton = new ToolStripButton();
            this.AutoLayoutButton = new ToolStripButton();
            this.fontLabel = new ToolStripLabel();
            this.fontSizeLabel = new ToolStripLabel();
            this.colorLabel = new ToolStripLabel();
            this.insertLabel = new ToolStripLabel();
            this.ClearButton = new ToolStripButton();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.contextMenu.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();

            // 浏览器：文档载入完成时取得 MSHTML 文档并接上文档事件；点击链接时先经过 HandleBrowserNavigating。
            this.browser.Dock = DockStyle.Fill;
            this.browser.Name = "browser";
            SetContextMenuEnabled(this.browser, false);
            AddWebBrowserNavigatingHandler(this.browser, new WebBrowserNavigatingEventHandler(this.HandleBrowserNavigating));
            this.browser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.OnDocumentCompleted);

            // 右键菜单
            SetContextMenuArrowColor(this.contextMenu, GetBlackColor());
            SetContextMenuBackColor(this.contextMenu, GetWhiteColor());
            SetContextMenuBackRadius(this.contextMenu, 4);
            SetContextMenuBaseColor(this.contextMenu, CreateColorFromRgb(51, 161, 224));
            SetContextMenuDropDownImageSeparatorColor(this.contextMenu, CreateColorFromRgb(197, 197, 197));
            SetContextMenuForeColor(this.contextMenu, GetBlackColor());
            SetContextMenuHoverForeColor(this.contextMenu, GetWhiteColor());
            SetContextMenuItemAnamorphosis(this.contextMenu, true);
            SetContextMenuItemBorderColor(this.contextMenu, CreateColorFromRgb(51, 161, 224));
            SetContextMenuItemBorderVisible(this.contextMenu, true);
            SetContextMenuItemHoverColor(this.contextMenu, CreateColorFromRgb(88, 183, 240));
            SetContextMenuItemPressedColor(this.contextMenu, CreateColorFromRgb(51, 161, 224));
            SetContextMenuItemRadius(this.contextMenu, 4);
            SetContextMenuItemRadiusStyle(this.contextMenu, RoundStyle.All);
            SetContextMenuItemSplitterColor(this.contextMenu, CreateColorFromRgb(197, 197, 197));
            SetContextMenuRadiusStyle(this.contextMenu, RoundStyle.All);
            SetContextMenuTitleAnamorphosis(this.contextMenu, true);
            SetContextMenuTitleColor(this.contextMenu, CreateColorFromRgb(209, 228, 236));
            SetContextMenuTitleRadius(this.contextMenu, 4);
            SetContextMenuTitleRadiusStyle(this.contextMenu, RoundStyle.All);
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Items.AddRange(new ToolStripItem[] {
                this.copyMenuItem, this.cutMenuItem, this.pasteMenuItem, this.deleteMenuItem,
                this.findMenuItem, this.removeFormatMenuItem, this.selectAllMenuItem, this.menuSeparator,
                this.insertTableMenuItem, this.TableMenu });
            SetupMenuItem(this.copyMenuItem, "Copy", "复制", GetCopyImage(), this.EditMenuItem_Click);
            SetupMenuItem(this.cutMenuItem, "Cut", "剪切", GetCutImage(), this.EditMenuItem_Click);
            SetupMenuItem(this.pasteMenuItem, "Paste", "粘贴", GetPasteImage(), this.EditMenuItem_Click);
            SetupMenuItem(this.deleteMenuItem, "Delete", "删除", GetDeleteImage(), this.EditMenuItem_Click);
            SetupMenuItem(this.findMenuItem, "Find", "查找", GetFindImage(), this.EditMenuItem_Click);
            SetupMenuItem(this.removeFormatMenuItem, "RemoveFormat", "清除格式", GetRemoveFormatImage(), this.EditMenuItem_Click);
            SetupMenuItem(this.selectAllMenuItem, "SelectAll", "全选", GetSelectAllImage(), this.EditMenuItem_Click);
            this.menuSeparator.Name = "menuSeparator";
            SetupMenuItem(this.insertTableMenuItem, "TableInsertPrompt", "插入表格", null, this.TableMenuItem_Click);
            // The table items act on a selected table; Document_ContextMenuShowing enables them only then.
            this.TableMenu.Name = "TableMenu";
            this.TableMenu.Text = "表格";
            this.TableMenu.DropDownItems.AddRange(new ToolStripItem[] { this.modifyTableMenuItem, this.insertRowMenuItem, this.deleteRowMenuItem });
            SetupMenuItem(this.modifyTableMenuItem, "TableModifyPrompt", "修改表格", null, this.TableMenuItem_Click);
            SetupMenuItem(this.insertRowMenuItem, "TableInsertRow", "插入行", null, this.TableMenuItem_Click);
            SetupMenuItem(this.deleteRowMenuItem, "TableDeleteRow", "删除行", null, this.TableMenuItem_Click);

            // 工具栏
            SetToolStripArrowColor(this.toolStrip, GetBlackColor());
            SetToolStripBackColor(this.toolStrip, CreateColorFromRgb(236, 244, 250));
            SetToolStripBackRadius(this.toolStrip, 4);
            SetToolStripBackRectangle(this.toolStrip, new Rectangle(10, 10, 10, 10));
            SetToolStripBaseColor(this.toolStrip, CreateColorFromRgb(105, 200, 254));
            SetToolStripBaseForeColor(this.toolStrip, GetBlackColor());
            SetToolStripBaseForeAnamorphosis(this.toolStrip, false);
            SetToolStripBaseForeAnamorphosisBorder(this.toolStrip, 4);
            SetToolStripBaseForeAnamorphosisColor(this.toolStrip, GetWhiteColor());
            SetToolStripBaseHoverForeColor(this.toolStrip, GetBlackColor());
            SetToolStripBaseItemAnamorphosis(this.toolStrip, true);
            SetToolStripBaseItemBorderColor(this.toolStrip, CreateColorFromRgb(51, 161, 224));
            SetToolStripBaseItemBorderVisible(this.toolStrip, true);
            SetToolStripBaseItemHoverColor(this.toolStrip, CreateColorFromRgb(180, 220, 245));
            SetToolStripBaseItemPressedColor(this.toolStrip, CreateColorFromRgb(105, 200, 254));
            SetToolStripBaseItemRadius(this.toolStrip, 4);
            SetToolStripBaseItemRadiusStyle(this.toolStrip, RoundStyle.All);
            SetToolStripBaseItemSplitterColor(this.toolStrip, CreateColorFromRgb(197, 197, 197));
            SetToolStripDropDownImageSeparatorColor(this.toolStrip, CreateColorFromRgb(197, 197, 197));
            SetToolStripForeColor(this.toolStrip, GetBlackColor());
            SetToolStripGripStyle(this.toolStrip, ToolStripGripStyle.Hidden);
            SetToolStripHoverForeColor(this.toolStrip, GetWhiteColor());
            SetToolStripItemAnamorphosis(this.toolStrip, true);
            SetToolStripItemBorderColor(this.toolStrip, CreateColorFromRgb(51, 161, 224));
            SetToolStripItemBorderVisible(this.toolStrip, true);
            SetToolStripItemHoverColor(this.toolStrip, CreateColorFromRgb(88, 183, 240));
            SetToolStripItemPressedColor(this.toolStrip, CreateColorFromRgb(51, 161, 224));
            SetToolStripItemRadius(this.toolStrip, 4);
            SetToolStripItemRadiusStyle(this.toolStrip, RoundStyle.All);
            SetToolStripRadiusStyle(this.toolStrip, RoundStyle.All);
            SetToolStripTitleAnamorphosis(this.toolStrip, true);
            SetToolStripTitleColor(this.toolStrip, CreateColorFromRgb(209, 228, 236));
            SetToolStripTitleRadius(this.toolStrip, 4);
            SetToolStripTitleRadiusStyle(this.toolStrip, RoundStyle.All);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
            this.toolStrip.Items.AddRange(new ToolStripItem[] {
                this.NewButton, this.OpenButton, this.SaveButton, this.PrintButton, this.previewButton, this.ShowHTMLButton,
                this.CutButton, this.CopyButton, this.PasteButton, this.DeleteButton, this.FindButton,
                this.UndoButton, this.RedoButton, this.RemoveFormatButton,
                this.fontLabel, this.fontNameBox, this.fontSizeLabel, this.fontSizeBox,
                this.BoldButton, this.ItalicButton, this.UnderlineButton, this.StrikeThroughButton, this.SuperscriptButton, this.SubscriptButton,
                this.colorLabel, this.fontColorPicker, this.backColorPicker,
                this.JustifyLeftButton, this.JustifyCenterButton, this.JustifyRightButton, this.JustifyFullButton,
                this.OrderedListButton, this.UnorderedListButton, this.OutdentButton, this.IndentButton,
                this.insertLabel, this.CreateLinkButton, this.UnlinkButton, this.InsertImageButton, this.InsertLineButton, this.TableDropDown,
                this.WordCountButton, this.DateNowButton, this.TimeNowButton, this.ResetButton, this.AutoLayoutButton, this.ClearButton });

            // 字体和字号：选中字体时 ApplyFontName 应用它；字号框只接受 1 到 7 的数字。
            this.fontLabel.Name = "fontLabel";
            this.fontLabel.Text = "字体";
            this.fontNameBox.Name = "fontNameBox";
            this.fontNameBox.Tag = "FontName";
            this.fontNameBox.ToolTipText = "字体";
            this.fontNameBox.Size = new Size(120, 25);
            SetComboBoxAutoCompleteMode(this.fontNameBox, AutoCompleteMode.SuggestAppend);
            SetComboBoxAutoCompleteSource(this.fontNameBox, AutoCompleteSource.ListItems);
            this.fontNameBox.SelectedIndexChanged += new EventHandler(this.ApplyFontName);
            this.fontSizeLabel.Name = "fontSizeLabel";
            this.fontSizeLabel.Text = "字号";
            this.fontSizeBox.Name = "fontSizeBox";
            this.fontSizeBox.Tag = "FontSize";
            this.fontSizeBox.ToolTipText = "字号";
            this.fontSizeBox.Size = new Size(75, 25);
            AddControlHostKeyPressHandler(this.fontSizeBox, new KeyPressEventHandler(this.OnFontSizeKeyPress));

            SetupButton(this.NewButton, "New", "新建", GetNewImage(), this.NewButton_Click);
            SetupButton(this.OpenButton, "Open", "打开", GetOpenImage(), this.OpenButton_Click);
            SetupButton(this.SaveButton, "Save", "保存", GetSaveImage(), this.SaveButton_Click);
            SetToolStripItemImageScaling(this.SaveButton, ToolStripItemImageScaling.None);
            SetupButton(this.PrintButton, "Print", "打印", GetPrintImage(), this.PrintButton_Click);
            SetupButton(this.previewButton, "Preview", "预览", GetPreviewImage(), this.PreviewButton_Click);
            SetupButton(this.ShowHTMLButton, "ShowHTML", "查看源码", GetShowHtmlImage(), this.ShowHTMLButton_Click);
            SetupButton(this.CutButton, "Cut", "剪切", GetCutImage(), this.CutButton_Click);
            SetupButton(this.CopyButton, "Copy", "复制", GetCopyImage(), this.CopyButton_Click);
            SetupButton(this.PasteButton, "Paste", "粘贴", GetPasteImage(), this.PasteButton_Click);
            SetupButton(this.FindButton, "Find", "查找", GetFindImage(), this.FindButton_Click);
            SetupButton(this.UndoButton, "Undo", "撤销", GetUndoImage(), this.UndoButton_Click);
            SetupButton(this.RedoButton, "Redo", "重做", GetRedoImage(), this.RedoButton_Click);
            SetupButton(this.DeleteButton, "Delete", "删除", GetDeleteImage(), this.DeleteButton_Click);
            SetupButton(this.RemoveFormatButton, "RemoveFormat", "清除格式", GetRemoveFormatImage(), this.RemoveFormatButton_Click);
            SetupButton(this.JustifyCenterButton, "JustifyCenter", "居中", GetJustifyCenterImage(), this.JustifyCenterButton_Click);
            SetupButton(this.JustifyFullButton, "JustifyFull", "两端对齐", GetJustifyFullImage(), this.JustifyFullButton_Click);
            SetupButton(this.JustifyLeftButton, "JustifyLeft", "左对齐", GetJustifyLeftImage(), this.JustifyLeftButton_Click);
            SetupButton(this.JustifyRightButton, "JustifyRight", "右对齐", GetJustifyRightImage(), this.JustifyRightButton_Click);
            SetupButton(this.UnderlineButton, "Underline", "下划线", GetUnderlineImage(), this.UnderlineButton_Click);
            SetupButton(this.ItalicButton, "Italic", "斜体", GetItalicImage(), this.ItalicButton_Click);
            SetupButton(this.BoldButton, "Bold", "粗体", GetBoldImage(), this.BoldButton_Click);

            // 文字颜色和背景颜色：按按钮部分应用当前颜色，在下拉调色板中选色则选中即应用。
            this.colorLabel.Name = "colorLabel";
            this.colorLabel.Text = "颜色";
            this.fontColorPicker.Name = "fontColorPicker";
            this.fontColorPicker.Tag = "FormatFontColor";
            SetColorPickerDisplayType(this.fontColorPicker, ToolStripColorPickerDisplayType.UnderLineAndCaption);
            SetColorPickerColor(this.fontColorPicker, GetBlackColor());
            SetColorPickerText(this.fontColorPicker, "文字颜色");
            AddColorPickerChangedHandler(this.fontColorPicker, new EventHandler(this.FontColorPicker_Click));
            AddSplitButtonClickHandler(this.fontColorPicker, new EventHandler(this.FontColorPicker_Click));
            this.backColorPicker.Name = "backColorPicker";
            this.backColorPicker.Tag = "FormatBackColor";
            SetColorPickerDisplayType(this.backColorPicker, ToolStripColorPickerDisplayType.UnderLineAndCaption);
            SetColorPickerColor(this.backColorPicker, CreateColorFromRgb(255, 255, 0));
            SetColorPickerText(this.backColorPicker, "背景颜色");
            AddColorPickerChangedHandler(this.backColorPicker, new EventHandler(this.BackColorPicker_Click));
            AddSplitButtonClickHandler(this.backColorPicker, new EventHandler(this.BackColorPicker_Click));

            SetupButton(this.StrikeThroughButton, "StrikeThrough", "删除线", GetStrikeThroughImage(), this.StrikeThroughButton_Click);
            this.insertLabel.Name = "insertLabel";
            this.insertLabel.Text = "插入";
            SetupButton(this.CreateLinkButton, "CreateLink", "插入链接", GetCreateLinkImage(), this.CreateLinkButton_Click);
            SetupButton(this.UnlinkButton, "UnLink", "取消链接", GetUnlinkImage(), this.UnlinkButton_Click);
            SetupButton(this.InsertImageButton, "InsertImage", "插入图片", GetInsertPictureImage(), this.InsertImageButton_Click);
            SetupButton(this.InsertLineButton, "InsertLine", "插入水平线", GetInsertHorizontalRuleImage(), this.InsertLineButton_Click);
            SetupButton(this.OutdentButton, "Outdent", "减少缩进", GetOutdentImage(), this.OutdentButton_Click);
            SetupButton(this.IndentButton, "Indent", "增加缩进", GetIndentImage(), this.EditorButton_Click);
            SetupButton(this.UnorderedListButton, "InsertUnorderedList", "项目符号", GetUnorderedListImage(), this.EditorButton_Click);
            SetupButton(this.OrderedListButton, "InsertOrderedList", "编号", GetOrderedListImage(), this.EditorButton_Click);
            SetupButton(this.SuperscriptButton, "Superscript", "上标", GetSuperscriptImage(), this.EditorButton_Click);
            SetupButton(this.SubscriptButton, "Subscript", "下标", GetSubscriptImage(), this.EditorButton_Click);
            // The table button opens the size grid that InitializeTools hangs on it when the editor loads.
            this.TableDropDown.Name = "TableDropDown";
            this.TableDropDown.Tag = "TableInsertPrompt";
            this.TableDropDown.Text = "表格";
            SetupButton(this.WordCountButton, "WordCount", "字数统计", GetWordCountImage(), this.EditorButton_Click);
            SetupButton(this.DateNowButton, "DateNow", "插入日期", GetDateNowImage(), this.EditorButton_Click);
            SetupButton(this.TimeNowButton, "TimeNow", "插入时间", GetTimeNowImage(), this.EditorButton_Click);
            SetupButton(this.ResetButton, "Reset", "清除 Word 格式", GetResetImage(), this.EditorButton_Click);
            SetupButton(this.AutoLayoutButton, "AutoLayout", "自动排版", GetAutoLayoutImage(), this.EditorButton_Click);
            SetupButton(this.ClearButton, "Clear", "清除内容", null, this.EditorButton_Click);

            // 状态栏：字数统计显示在这里。
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Items.Add(this.statusLabel);
            this.statusLabel.Name = "statusLabel";

            // 浏览器在容器中间，状态栏在容器底部；工具栏在 Load 时停靠到顶部（ArrangeEditorLayout）。
            this.toolStripContainer.Name = "toolStripContainer";
            this.toolStripContainer.Dock = DockStyle.Fill;
            this.toolStripContainer.TopToolStripPanelVisible = false;
            this.toolStripContainer.ContentPanel.Controls.Add(this.browser);
            this.toolStripContainer.BottomToolStripPanel.Controls.Add(this.statusStrip);
            SetAutoScaleDimensions(this, new SizeF(6F, 12F));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            ((Control.ControlCollection)GetControls(this)).Add(this.toolStripContainer);
            ((Control.ControlCollection)GetControls(this)).Add(this.toolStrip);
            SetControlName(this, "SkinHtmlEditor");
            SetControlSize(this, new Size(600, 400));
            AddLoadHandler(this, new EventHandler(this.ArrangeEditorLayout));
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.contextMenu.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ResumeToolStripLayout(this.toolStrip, false);
            PerformControlLayout(this.toolStrip);
            ResumeControlLayout(this, false);
            PerformControlLayout(this);
        }

        /// <summary>
        /// 工具栏按钮：Name 和 Tag 都是命令名，有图像时只显示图像（洋红色透明），没有图像时显示文字。
        /// </summary>
        private static void SetupButton(ToolStripButton button, string command, string text, object image, EventHandler click)
        {
            button.Name = command;
            button.Tag = command;
            button.Text = text;
            button.Image = (Image)image;
            SetToolStripDisplayStyle(button, image == null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.Image);
            SetToolStripItemImageTransparentColor(button, GetMagentaColor());
            button.Click += click;
        }

        private static void SetupMenuItem(ToolStripMenuItem item, string command, string text, object image, EventHandler click)
        {
            item.Name = command;
            item.Tag = command;
            item.Text = text;
            item.Image = (Image)image;
            SetToolStripItemImageTransparentColor(item, GetMagentaColor());
            item.Click += click;
        }
    }
}
