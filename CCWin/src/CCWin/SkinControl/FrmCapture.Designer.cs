using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    public partial class FrmCapture : Form
    {
        /// <summary>
        /// Builds and wires the toolbars, the hidden text box and the editing surface, with layout
        /// suspended until all are placed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolPanel = new System.Windows.Forms.Panel();
            this.rightSeparator = new System.Windows.Forms.PictureBox();
            this.leftSeparator = new System.Windows.Forms.PictureBox();
            this.optionsPanel = new System.Windows.Forms.Panel();
            this.textBox = new System.Windows.Forms.TextBox();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.smallSizeButton = new SkinButton2();
            this.largeSizeButton = new SkinButton2();
            this.mediumSizeButton = new SkinButton2();
            this.colorSelector = new global::ColorPicker.ColorBox();
            this.outButton = new SkinButton2();
            this.finishButton = new SkinButton2();
            this.closeButton = new SkinButton2();
            this.saveButton = new SkinButton2();
            this.undoButton = new SkinButton2();
            this.textButton = new SkinButton2();
            this.brushButton = new SkinButton2();
            this.arrowButton = new SkinButton2();
            this.ellipseButton = new SkinButton2();
            this.rectangleButton = new SkinButton2();
            this.imageProcessBox = new ImageProcessBox();
            this.toolPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rightSeparator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftSeparator)).BeginInit();
            this.optionsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolPanel
            // 
            this.toolPanel.Controls.Add(this.outButton);
            this.toolPanel.Controls.Add(this.rightSeparator);
            this.toolPanel.Controls.Add(this.leftSeparator);
            this.toolPanel.Controls.Add(this.finishButton);
            this.toolPanel.Controls.Add(this.closeButton);
            this.toolPanel.Controls.Add(this.saveButton);
            this.toolPanel.Controls.Add(this.undoButton);
            this.toolPanel.Controls.Add(this.textButton);
            this.toolPanel.Controls.Add(this.brushButton);
            this.toolPanel.Controls.Add(this.arrowButton);
            this.toolPanel.Controls.Add(this.ellipseButton);
            this.toolPanel.Controls.Add(this.rectangleButton);
            this.toolPanel.Location = new System.Drawing.Point(12, 83);
            this.toolPanel.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24526);
            this.toolPanel.Size = new System.Drawing.Size(321, 25);
            this.toolPanel.TabIndex = 1;
            // 
            // rightSeparator
            // 
            SetPictureImage(this.rightSeparator, GetSeparatorImage());
            this.rightSeparator.Location = new System.Drawing.Point(226, 5);
            this.rightSeparator.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24542);
            this.rightSeparator.Size = new System.Drawing.Size(1, 17);
            this.rightSeparator.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.rightSeparator.TabIndex = 10;
            this.rightSeparator.TabStop = false;
            // 
            // leftSeparator
            // 
            SetPictureImage(this.leftSeparator, GetSeparatorImage());
            this.leftSeparator.Location = new System.Drawing.Point(138, 6);
            this.leftSeparator.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24568);
            this.leftSeparator.Size = new System.Drawing.Size(1, 17);
            this.leftSeparator.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.leftSeparator.TabIndex = 9;
            this.leftSeparator.TabStop = false;
            // 
            // optionsPanel
            // 
            this.optionsPanel.Controls.Add(this.smallSizeButton);
            this.optionsPanel.Controls.Add(this.largeSizeButton);
            this.optionsPanel.Controls.Add(this.mediumSizeButton);
            this.optionsPanel.Controls.Add(this.colorSelector);
            this.optionsPanel.Location = new System.Drawing.Point(12, 114);
            this.optionsPanel.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24594);
            this.optionsPanel.Size = new System.Drawing.Size(250, 32);
            this.optionsPanel.TabIndex = 2;
            // 
            // textBox
            // 
            this.textBox.Location = new System.Drawing.Point(12, 24);
            this.textBox.Multiline = true;
            this.textBox.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24610);
            this.textBox.Size = new System.Drawing.Size(100, 19);
            this.textBox.TabIndex = 3;
            AddTextChangedHandler(this.textBox, new System.EventHandler(this.AdjustTextBoxSize));
            AddResizeHandler(this.textBox, new System.EventHandler(this.UpdateTextFont));
            this.textBox.Validating += new System.ComponentModel.CancelEventHandler(this.DrawTextOverlay);
            // 
            // refreshTimer
            // 
            this.refreshTimer.Tick += new System.EventHandler(this.UpdateCursorInfo);
            // 
            // smallSizeButton
            // 
            SetButtonImage(this.smallSizeButton, GetSmallResource());
            SetButtonSelected(this.smallSizeButton, true);
            SetIsSelectButton(this.smallSizeButton, true);
            SetIsSingleSelectedButton(this.smallSizeButton, true);
            this.smallSizeButton.Location = new System.Drawing.Point(3, 6);
            this.smallSizeButton.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24630);
            this.smallSizeButton.Size = new System.Drawing.Size(21, 21);
            this.smallSizeButton.TabIndex = 4;
            // 
            // largeSizeButton
            // 
            SetButtonImage(this.largeSizeButton, GetLargeResource());
            SetButtonSelected(this.largeSizeButton, false);
            SetIsSelectButton(this.largeSizeButton, true);
            SetIsSingleSelectedButton(this.largeSizeButton, true);
            this.largeSizeButton.Location = new System.Drawing.Point(57, 6);
            this.largeSizeButton.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24656);
            this.largeSizeButton.Size = new System.Drawing.Size(21, 21);
            this.largeSizeButton.TabIndex = 3;
            // 
            // mediumSizeButton
            // 
            SetButtonImage(this.mediumSizeButton, GetMediumSizeImage());
            SetButtonSelected(this.mediumSizeButton, false);
            SetIsSelectButton(this.mediumSizeButton, true);
            SetIsSingleSelectedButton(this.mediumSizeButton, true);
            this.mediumSizeButton.Location = new System.Drawing.Point(30, 6);
            this.mediumSizeButton.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24682);
            this.mediumSizeButton.Size = new System.Drawing.Size(21, 21);
            this.mediumSizeButton.TabIndex = 2;
            // 
            // colorSelector
            // 
            this.colorSelector.Location = new System.Drawing.Point(85, 0);
            this.colorSelector.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24708);
            this.colorSelector.Size = new System.Drawing.Size(165, 35);
            this.colorSelector.TabIndex = 0;
            this.colorSelector.Text = ResourceStrings.ResourceStrings.F5dtRJAvn7(24730);
            // 
            // outButton
            // 
            SetButtonImage(this.outButton, GetOutImage());
            SetButtonSelected(this.outButton, false);
            SetIsSelectButton(this.outButton, false);
            SetIsSingleSelectedButton(this.outButton, false);
            this.outButton.Location = new System.Drawing.Point(172, 3);
            this.outButton.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24752);
            this.outButton.Size = new System.Drawing.Size(21, 21);
            this.outButton.TabIndex = 11;
            this.outButton.Click += new System.EventHandler(this.ShowResultForm);
            // 
            // finishButton
            // 
            SetButtonImage(this.finishButton, GetFinishImage());
            SetButtonSelected(this.finishButton, false);
            SetIsSelectButton(this.finishButton, false);
            SetIsSingleSelectedButton(this.finishButton, false);
            this.finishButton.Location = new System.Drawing.Point(260, 3);
            this.finishButton.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24772);
            this.finishButton.Size = new System.Drawing.Size(68, 21);
            this.finishButton.TabIndex = 8;
            this.finishButton.Text = ResourceStrings.ResourceStrings.F5dtRJAvn7(24798);
            this.finishButton.Click += new System.EventHandler(this.FinishButtonClick);
            // 
            // closeButton
            // 
            SetButtonImage(this.closeButton, GetCloseImage());
            SetButtonSelected(this.closeButton, false);
            SetIsSelectButton(this.closeButton, false);
            SetIsSingleSelectedButton(this.closeButton, false);
            this.closeButton.Location = new System.Drawing.Point(233, 3);
            this.closeButton.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24816);
            this.closeButton.Size = new System.Drawing.Size(21, 21);
            this.closeButton.TabIndex = 7;
            // 
            // saveButton
            // 
            SetButtonImage(this.saveButton, GetSaveImage());
            SetButtonSelected(this.saveButton, false);
            SetIsSelectButton(this.saveButton, false);
            SetIsSingleSelectedButton(this.saveButton, false);
            this.saveButton.Location = new System.Drawing.Point(199, 3);
            this.saveButton.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24840);
            this.saveButton.Size = new System.Drawing.Size(21, 21);
            this.saveButton.TabIndex = 6;
            this.saveButton.Click += new System.EventHandler(this.SaveImageClick);
            // 
            // undoButton
            // 
            SetButtonImage(this.undoButton, GetUndoImage());
            SetButtonSelected(this.undoButton, false);
            SetIsSelectButton(this.undoButton, false);
            SetIsSingleSelectedButton(this.undoButton, false);
            this.undoButton.Location = new System.Drawing.Point(145, 3);
            this.undoButton.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24862);
            this.undoButton.Size = new System.Drawing.Size(21, 21);
            this.undoButton.TabIndex = 5;
            this.undoButton.Click += new System.EventHandler(this.UndoLastCapture);
            // 
            // textButton
            // 
            SetButtonImage(this.textButton, GetTextResource());
            SetButtonSelected(this.textButton, false);
            SetIsSelectButton(this.textButton, true);
            SetIsSingleSelectedButton(this.textButton, false);
            this.textButton.Location = new System.Drawing.Point(111, 3);
            this.textButton.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24888);
            this.textButton.Size = new System.Drawing.Size(21, 21);
            this.textButton.TabIndex = 4;
            // 
            // brushButton
            // 
            SetButtonImage(this.brushButton, GetBrushImage());
            SetButtonSelected(this.brushButton, false);
            SetIsSelectButton(this.brushButton, true);
            SetIsSingleSelectedButton(this.brushButton, false);
            this.brushButton.Location = new System.Drawing.Point(84, 3);
            this.brushButton.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24910);
            this.brushButton.Size = new System.Drawing.Size(21, 21);
            this.brushButton.TabIndex = 3;
            // 
            // arrowButton
            // 
            SetButtonImage(this.arrowButton, GetArrowImage());
            SetButtonSelected(this.arrowButton, false);
            SetIsSelectButton(this.arrowButton, true);
            SetIsSingleSelectedButton(this.arrowButton, false);
            this.arrowButton.Location = new System.Drawing.Point(57, 3);
            this.arrowButton.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24934);
            this.arrowButton.Size = new System.Drawing.Size(21, 21);
            this.arrowButton.TabIndex = 2;
            // 
            // ellipseButton
            // 
            SetButtonImage(this.ellipseButton, GetEllipseImage());
            SetButtonSelected(this.ellipseButton, false);
            SetIsSelectButton(this.ellipseButton, true);
            SetIsSingleSelectedButton(this.ellipseButton, false);
            this.ellipseButton.Location = new System.Drawing.Point(30, 3);
            this.ellipseButton.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24958);
            this.ellipseButton.Size = new System.Drawing.Size(21, 21);
            this.ellipseButton.TabIndex = 1;
            // 
            // rectangleButton
            // 
            SetButtonImage(this.rectangleButton, GetRectangleImage());
            SetButtonSelected(this.rectangleButton, false);
            SetIsSelectButton(this.rectangleButton, true);
            SetIsSingleSelectedButton(this.rectangleButton, false);
            this.rectangleButton.Location = new System.Drawing.Point(3, 3);
            this.rectangleButton.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24986);
            this.rectangleButton.Size = new System.Drawing.Size(21, 21);
            this.rectangleButton.TabIndex = 0;
            // 
            // imageProcessBox
            // 
            SetBackColor(this.imageProcessBox, GetBlackColor());
            SetBaseImage(this.imageProcessBox, null);
            SetShowSplitInfo(this.imageProcessBox, true);
            SetDotColor(this.imageProcessBox, GetWhiteColor());
            this.imageProcessBox.Dock = System.Windows.Forms.DockStyle.Fill;
            SetLineColor(this.imageProcessBox, GetRedColor());
            this.imageProcessBox.Location = new System.Drawing.Point(0, 0);
            this.imageProcessBox.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(25008);
            this.imageProcessBox.Size = new System.Drawing.Size(363, 247);
            this.imageProcessBox.TabIndex = 0;
            this.imageProcessBox.Text = ResourceStrings.ResourceStrings.F5dtRJAvn7(25044);
            this.imageProcessBox.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawLayers);
            AddDoubleClickHandler(this.imageProcessBox, new System.EventHandler(this.FinishOnDoubleClick));
            AddMouseDownHandler(this.imageProcessBox, new System.Windows.Forms.MouseEventHandler(this.ImageProcessBoxMouseDown));
            AddMouseMoveHandler(this.imageProcessBox, new System.Windows.Forms.MouseEventHandler(this.DrawShapePreview));
            AddMouseUpHandler(this.imageProcessBox, new System.Windows.Forms.MouseEventHandler(this.ImageProcessBoxMouseUp));
            // 
            // FrmCapture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(363, 247);
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.optionsPanel);
            this.Controls.Add(this.toolPanel);
            this.Controls.Add(this.imageProcessBox);
            SetControlName2(this, ResourceStrings.ResourceStrings.F5dtRJAvn7(25080));
            this.Text = ResourceStrings.ResourceStrings.F5dtRJAvn7(25104);
            AddLoadHandler(this, new System.EventHandler(this.HandleFormShown));
            this.toolPanel.ResumeLayout(false);
            this.toolPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rightSeparator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftSeparator)).EndInit();
            this.optionsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }


}
