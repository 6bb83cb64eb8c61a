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
            this.contextMenuItem01 = new ToolStripMenuItem();
            this.contextMenuItem02 = new ToolStripMenuItem();
            this.contextMenuItem03 = new ToolStripMenuItem();
            this.contextMenuItem04 = new ToolStripMenuItem();
            this.contextMenuItem05 = new ToolStripMenuItem();
            this.contextMenuItem06 = new ToolStripMenuItem();
            this.contextMenuItem07 = new ToolStripMenuItem();
            this.menuSeparator = new ToolStripSeparator();
            this.contextMenuItem08 = new ToolStripMenuItem();
            this.TableMenu = new ToolStripMenuItem();
            this.contextMenuItem10 = new ToolStripMenuItem();
            this.contextMenuItem11 = new ToolStripMenuItem();
            this.contextMenuItem12 = new ToolStripMenuItem();
            this.statusStrip = new StatusStrip();
            this.statusLabel = new ToolStripStatusLabel();
            this.toolStrip = new SkinToolStrip();
            this.fontNameSource = new FontEditing.FontComboBox();
            this.fontSizeBox = new ToolStripComboBox();
            this.toolButton01 = new ToolStripButton();
            this.toolButton02 = new ToolStripButton();
            this.toolButton03 = new ToolStripButton();
            this.toolButton04 = new ToolStripButton();
            this.previewButton = new ToolStripButton();
            this.toolButton06 = new ToolStripButton();
            this.toolButton07 = new ToolStripButton();
            this.toolButton08 = new ToolStripButton();
            this.toolButton09 = new ToolStripButton();
            this.toolButton10 = new ToolStripButton();
            this.UndoButton = new ToolStripButton();
            this.RedoButton = new ToolStripButton();
            this.toolButton13 = new ToolStripButton();
            this.toolButton14 = new ToolStripButton();
            this.JustifyCenterButton = new ToolStripButton();
            this.JustifyFullButton = new ToolStripButton();
            this.JustifyLeftButton = new ToolStripButton();
            this.JustifyRightButton = new ToolStripButton();
            this.UnderlineButton = new ToolStripButton();
            this.ItalicButton = new ToolStripButton();
            this.BoldButton = new ToolStripButton();
            this.backColorPicker = new ColorPickerItem();
            this.editorPanelRight = new ColorPickerItem();
            this.StrikeThroughButton = new ToolStripButton();
            this.toolButton23 = new ToolStripButton();
            this.UnlinkButton = new ToolStripButton();
            this.TableDropDown = new ToolStripDropDownButton();
            this.toolButton25 = new ToolStripButton();
            this.toolButton26 = new ToolStripButton();
            this.toolButton27 = new ToolStripButton();
            this.toolButton28 = new ToolStripButton();
            this.UnorderedListButton = new ToolStripButton();
            this.OrderedListButton = new ToolStripButton();
            this.SuperscriptButton = new ToolStripButton();
            this.SubscriptButton = new ToolStripButton();
            this.toolButton33 = new ToolStripButton();
            this.toolButton34 = new ToolStripButton();
            this.toolButton35 = new ToolStripButton();
            this.toolButton36 = new ToolStripButton();
            this.toolButton37 = new ToolStripButton();
            this.toolLabel1 = new ToolStripLabel();
            this.toolLabel2 = new ToolStripLabel();
            this.toolLabel3 = new ToolStripLabel();
            this.toolLabel4 = new ToolStripLabel();
            this.toolButton38 = new ToolStripButton();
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
                this.contextMenuItem01, this.contextMenuItem02, this.contextMenuItem03, this.contextMenuItem04,
                this.contextMenuItem05, this.contextMenuItem06, this.contextMenuItem07, this.menuSeparator,
                this.contextMenuItem08, this.TableMenu });
            SetupMenuItem(this.contextMenuItem01, "Copy", "复制", GetCopyImage(), this.HandleMenuItemClickSierra);
            SetupMenuItem(this.contextMenuItem02, "Cut", "剪切", GetCutImage(), this.HandleMenuItemClickSierra);
            SetupMenuItem(this.contextMenuItem03, "Paste", "粘贴", GetPasteImage(), this.HandleMenuItemClickSierra);
            SetupMenuItem(this.contextMenuItem04, "Delete", "删除", GetDeleteImage(), this.HandleMenuItemClickSierra);
            SetupMenuItem(this.contextMenuItem05, "Find", "查找", GetFindImage(), this.HandleMenuItemClickSierra);
            SetupMenuItem(this.contextMenuItem06, "RemoveFormat", "清除格式", GetRemoveFormatImage(), this.HandleMenuItemClickSierra);
            SetupMenuItem(this.contextMenuItem07, "SelectAll", "全选", GetComputedResourceImage(), this.HandleMenuItemClickSierra);
            this.menuSeparator.Name = "menuSeparator";
            SetupMenuItem(this.contextMenuItem08, "TableInsertPrompt", "插入表格", null, this.OnMenuItemClick);
            // The table items act on a selected table; Document_ContextMenuShowing enables them only then.
            this.TableMenu.Name = "TableMenu";
            this.TableMenu.Text = "表格";
            this.TableMenu.DropDownItems.AddRange(new ToolStripItem[] { this.contextMenuItem10, this.contextMenuItem11, this.contextMenuItem12 });
            SetupMenuItem(this.contextMenuItem10, "TableModifyPrompt", "修改表格", null, this.OnMenuItemClick);
            SetupMenuItem(this.contextMenuItem11, "TableInsertRow", "插入行", null, this.OnMenuItemClick);
            SetupMenuItem(this.contextMenuItem12, "TableDeleteRow", "删除行", null, this.OnMenuItemClick);

            // 工具栏
            SetToolStripArrowColor(this.toolStrip, GetBlackColor());
            SetToolStripBackColor2(this.toolStrip, CreateColorFromRgb(236, 244, 250));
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
                this.toolButton01, this.toolButton02, this.toolButton03, this.toolButton04, this.previewButton, this.toolButton06,
                this.toolButton07, this.toolButton08, this.toolButton09, this.toolButton13, this.toolButton10,
                this.UndoButton, this.RedoButton, this.toolButton14,
                this.toolLabel1, this.fontNameSource, this.toolLabel2, this.fontSizeBox,
                this.BoldButton, this.ItalicButton, this.UnderlineButton, this.StrikeThroughButton, this.SuperscriptButton, this.SubscriptButton,
                this.toolLabel3, this.editorPanelRight, this.backColorPicker,
                this.JustifyLeftButton, this.JustifyCenterButton, this.JustifyRightButton, this.JustifyFullButton,
                this.OrderedListButton, this.UnorderedListButton, this.toolButton27, this.toolButton28,
                this.toolLabel4, this.toolButton23, this.UnlinkButton, this.toolButton25, this.toolButton26, this.TableDropDown,
                this.toolButton33, this.toolButton34, this.toolButton35, this.toolButton36, this.toolButton37, this.toolButton38 });

            // 字体和字号：选中字体时 ApplyFontName 应用它；字号框只接受 1 到 7 的数字。
            this.toolLabel1.Name = "toolLabel1";
            this.toolLabel1.Text = "字体";
            this.fontNameSource.Name = "fontNameSource";
            this.fontNameSource.Tag = "FontName";
            this.fontNameSource.ToolTipText = "字体";
            this.fontNameSource.Size = new Size(120, 25);
            SetComboBoxAutoCompleteMode(this.fontNameSource, AutoCompleteMode.SuggestAppend);
            SetComboBoxAutoCompleteSource(this.fontNameSource, AutoCompleteSource.ListItems);
            this.fontNameSource.SelectedIndexChanged += new EventHandler(this.ApplyFontName);
            this.toolLabel2.Name = "toolLabel2";
            this.toolLabel2.Text = "字号";
            this.fontSizeBox.Name = "fontSizeBox";
            this.fontSizeBox.Tag = "FontSize";
            this.fontSizeBox.ToolTipText = "字号";
            this.fontSizeBox.Size = new Size(75, 25);
            AddControlHostKeyPressHandler(this.fontSizeBox, new KeyPressEventHandler(this.OnFontSizeKeyPress));

            SetupButton(this.toolButton01, "New", "新建", GetNewImage(), this.HandleButtonClickAlpha);
            SetupButton(this.toolButton02, "Open", "打开", GetOpenImage(), this.HandleButtonClickBravo);
            SetupButton(this.toolButton03, "Save", "保存", GetAlternateResourceImage(), this.HandleButtonClickCharlie);
            SetToolStripItemImageScaling(this.toolButton03, ToolStripItemImageScaling.None);
            SetupButton(this.toolButton04, "Print", "打印", GetPrintImage(), this.HandleButtonClickDelta);
            SetupButton(this.previewButton, "Preview", "预览", GetPreviewImage(), this.HandleButtonClickEcho);
            SetupButton(this.toolButton06, "ShowHTML", "查看源码", GetShowHtmlImage(), this.HandleButtonClickFoxtrot);
            SetupButton(this.toolButton07, "Cut", "剪切", GetCutImage(), this.HandleButtonClickGolf);
            SetupButton(this.toolButton08, "Copy", "复制", GetCopyImage(), this.HandleButtonClickHotel);
            SetupButton(this.toolButton09, "Paste", "粘贴", GetPasteImage(), this.HandleButtonClickIndia);
            SetupButton(this.toolButton10, "Find", "查找", GetFindImage(), this.HandleButtonClickJuliet);
            SetupButton(this.UndoButton, "Undo", "撤销", GetUndoImage(), this.HandleButtonClickKilo);
            SetupButton(this.RedoButton, "Redo", "重做", GetRedoImage(), this.HandleButtonClickLima);
            SetupButton(this.toolButton13, "Delete", "删除", GetDeleteImage(), this.HandleButtonClickMike);
            SetupButton(this.toolButton14, "RemoveFormat", "清除格式", GetRemoveFormatImage(), this.HandleButtonClickNovember);
            SetupButton(this.JustifyCenterButton, "JustifyCenter", "居中", GetJustifyCenterImage(), this.HandleButtonClickOscar);
            SetupButton(this.JustifyFullButton, "JustifyFull", "两端对齐", GetJustifyFullImage(), this.HandleButtonClickPapa);
            SetupButton(this.JustifyLeftButton, "JustifyLeft", "左对齐", GetJustifyLeftImage(), this.HandleButtonClickQuebec);
            SetupButton(this.JustifyRightButton, "JustifyRight", "右对齐", GetJustifyRightImage(), this.HandleButtonClickRomeo);
            SetupButton(this.UnderlineButton, "Underline", "下划线", GetUnderlineImage(), this.HandleButtonClickTango);
            SetupButton(this.ItalicButton, "Italic", "斜体", GetItalicImage(), this.HandleButtonClickUniform);
            SetupButton(this.BoldButton, "Bold", "粗体", GetBoldImage(), this.HandleButtonClickVictor);

            // 文字颜色和背景颜色：按按钮部分应用当前颜色，在下拉调色板中选色则选中即应用。
            this.toolLabel3.Name = "toolLabel3";
            this.toolLabel3.Text = "颜色";
            this.editorPanelRight.Name = "editorPanelRight";
            this.editorPanelRight.Tag = "FormatFontColor";
            SetColorPickerDisplayType(this.editorPanelRight, ToolStripColorPickerDisplayType.UnderLineAndCaption);
            SetColorPickerColor(this.editorPanelRight, GetBlackColor());
            SetColorPickerText(this.editorPanelRight, "文字颜色");
            AddColorPickerChangedHandler(this.editorPanelRight, new EventHandler(this.OnColorItemClick));
            AddSplitButtonClickHandler(this.editorPanelRight, new EventHandler(this.OnColorItemClick));
            this.backColorPicker.Name = "backColorPicker";
            this.backColorPicker.Tag = "FormatBackColor";
            SetColorPickerDisplayType(this.backColorPicker, ToolStripColorPickerDisplayType.UnderLineAndCaption);
            SetColorPickerColor(this.backColorPicker, CreateColorFromRgb(255, 255, 0));
            SetColorPickerText(this.backColorPicker, "背景颜色");
            AddColorPickerChangedHandler(this.backColorPicker, new EventHandler(this.OnFontSizeItemClick));
            AddSplitButtonClickHandler(this.backColorPicker, new EventHandler(this.OnFontSizeItemClick));

            SetupButton(this.StrikeThroughButton, "StrikeThrough", "删除线", GetStrikeThroughImage(), this.HandleButtonClickWhiskey);
            this.toolLabel4.Name = "toolLabel4";
            this.toolLabel4.Text = "插入";
            SetupButton(this.toolButton23, "CreateLink", "插入链接", GetCreateLinkImage(), this.HandleButtonClickXray);
            SetupButton(this.UnlinkButton, "UnLink", "取消链接", GetUnlinkImage(), this.HandleButtonClickYankee);
            SetupButton(this.toolButton25, "InsertImage", "插入图片", GetInsertPictureImage(), this.HandleButtonClickZulu);
            SetupButton(this.toolButton26, "InsertLine", "插入水平线", GetInsertHorizontalRuleImage(), this.HandleButtonClickAmber);
            SetupButton(this.toolButton27, "Outdent", "减少缩进", GetOutdentImage(), this.HandleButtonClickBronze);
            SetupButton(this.toolButton28, "Indent", "增加缩进", GetIndentImage(), this.sfeEditorButtons_ItemClicked);
            SetupButton(this.UnorderedListButton, "InsertUnorderedList", "项目符号", GetUnorderedListImage(), this.sfeEditorButtons_ItemClicked);
            SetupButton(this.OrderedListButton, "InsertOrderedList", "编号", GetOrderedListImage(), this.sfeEditorButtons_ItemClicked);
            SetupButton(this.SuperscriptButton, "Superscript", "上标", GetSuperscriptImage(), this.sfeEditorButtons_ItemClicked);
            SetupButton(this.SubscriptButton, "Subscript", "下标", GetSubscriptImage(), this.sfeEditorButtons_ItemClicked);
            // The table button opens the size grid that InitializeTools hangs on it when the editor loads.
            this.TableDropDown.Name = "TableDropDown";
            this.TableDropDown.Tag = "TableInsertPrompt";
            this.TableDropDown.Text = "表格";
            SetupButton(this.toolButton33, "WordCount", "字数统计", GetFirstResource(), this.sfeEditorButtons_ItemClicked);
            SetupButton(this.toolButton34, "DateNow", "插入日期", GetSecondResource(), this.sfeEditorButtons_ItemClicked);
            SetupButton(this.toolButton35, "TimeNow", "插入时间", GetThirdResource(), this.sfeEditorButtons_ItemClicked);
            SetupButton(this.toolButton36, "Reset", "清除 Word 格式", GetFourthResource(), this.sfeEditorButtons_ItemClicked);
            SetupButton(this.toolButton37, "AutoLayout", "自动排版", GetAutoLayoutResource(), this.sfeEditorButtons_ItemClicked);
            SetupButton(this.toolButton38, "Clear", "清除内容", null, this.sfeEditorButtons_ItemClicked);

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
            ((Control.ControlCollection)GetControls2(this)).Add(this.toolStripContainer);
            ((Control.ControlCollection)GetControls2(this)).Add(this.toolStrip);
            SetControlName2(this, "SkinHtmlEditor");
            SetControlSize2(this, new Size(600, 400));
            AddLoadHandler(this, new EventHandler(this.ArrangeEditorLayout));
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.contextMenu.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ResumeLayoutOnce(this.toolStrip, false);
            PerformControlLayout(this.toolStrip);
            ResumeLayoutAlt(this, false);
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
