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
            this.thumbnailBox = new System.Windows.Forms.PictureBox();
            this.previewBox = new System.Windows.Forms.PictureBox();
            this.optionsPanel = new System.Windows.Forms.Panel();
            this.pathTextBox = new System.Windows.Forms.TextBox();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.undoButton = new SkinButton2();
            this.redoButton = new SkinButton2();
            this.arrowToggle = new SkinButton2();
            this.colorSelector = new global::ColorPicker.ColorBox();
            this.hintButton = new SkinButton2();
            this.sizeLabel = new SkinButton2();
            this.zoomButton = new SkinButton2();
            this.rotateButton = new SkinButton2();
            this.flipButton = new SkinButton2();
            this.captionVisible = new SkinButton2();
            this.borderVisible = new SkinButton2();
            this.copyButton = new SkinButton2();
            this.confirmButton = new SkinButton2();
            this.ellipseToggle = new SkinButton2();
            this.imageProcessBox = new ImageProcessBox();
            this.toolPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thumbnailBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewBox)).BeginInit();
            this.optionsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolPanel
            // 
            this.toolPanel.Controls.Add(this.hintButton);
            this.toolPanel.Controls.Add(this.thumbnailBox);
            this.toolPanel.Controls.Add(this.previewBox);
            this.toolPanel.Controls.Add(this.sizeLabel);
            this.toolPanel.Controls.Add(this.zoomButton);
            this.toolPanel.Controls.Add(this.rotateButton);
            this.toolPanel.Controls.Add(this.flipButton);
            this.toolPanel.Controls.Add(this.captionVisible);
            this.toolPanel.Controls.Add(this.borderVisible);
            this.toolPanel.Controls.Add(this.copyButton);
            this.toolPanel.Controls.Add(this.confirmButton);
            this.toolPanel.Controls.Add(this.ellipseToggle);
            this.toolPanel.Location = new System.Drawing.Point(12, 83);
            this.toolPanel.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24526);
            this.toolPanel.Size = new System.Drawing.Size(321, 25);
            this.toolPanel.TabIndex = 1;
            // 
            // thumbnailBox
            // 
            SetPictureImage(this.thumbnailBox, GetSeparatorImage());
            this.thumbnailBox.Location = new System.Drawing.Point(226, 5);
            this.thumbnailBox.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24542);
            this.thumbnailBox.Size = new System.Drawing.Size(1, 17);
            this.thumbnailBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.thumbnailBox.TabIndex = 10;
            this.thumbnailBox.TabStop = false;
            // 
            // previewBox
            // 
            SetPictureImage(this.previewBox, GetSeparatorImage());
            this.previewBox.Location = new System.Drawing.Point(138, 6);
            this.previewBox.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24568);
            this.previewBox.Size = new System.Drawing.Size(1, 17);
            this.previewBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.previewBox.TabIndex = 9;
            this.previewBox.TabStop = false;
            // 
            // optionsPanel
            // 
            this.optionsPanel.Controls.Add(this.undoButton);
            this.optionsPanel.Controls.Add(this.redoButton);
            this.optionsPanel.Controls.Add(this.arrowToggle);
            this.optionsPanel.Controls.Add(this.colorSelector);
            this.optionsPanel.Location = new System.Drawing.Point(12, 114);
            this.optionsPanel.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24594);
            this.optionsPanel.Size = new System.Drawing.Size(250, 32);
            this.optionsPanel.TabIndex = 2;
            // 
            // pathTextBox
            // 
            this.pathTextBox.Location = new System.Drawing.Point(12, 24);
            this.pathTextBox.Multiline = true;
            this.pathTextBox.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24610);
            this.pathTextBox.Size = new System.Drawing.Size(100, 19);
            this.pathTextBox.TabIndex = 3;
            AddTextChangedHandler(this.pathTextBox, new System.EventHandler(this.AdjustTextBoxSize));
            AddResizeHandler(this.pathTextBox, new System.EventHandler(this.UpdateTextFont));
            this.pathTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.DrawTextOverlay);
            // 
            // refreshTimer
            // 
            this.refreshTimer.Tick += new System.EventHandler(this.UpdateCursorInfo);
            // 
            // undoButton
            // 
            SetButtonImage(this.undoButton, GetSmallResource());
            SetButtonSelected(this.undoButton, true);
            SetIsSelectButton(this.undoButton, true);
            SetIsSingleSelectedButton(this.undoButton, true);
            this.undoButton.Location = new System.Drawing.Point(3, 6);
            this.undoButton.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24630);
            this.undoButton.Size = new System.Drawing.Size(21, 21);
            this.undoButton.TabIndex = 4;
            // 
            // redoButton
            // 
            SetButtonImage(this.redoButton, GetLargeResource());
            SetButtonSelected(this.redoButton, false);
            SetIsSelectButton(this.redoButton, true);
            SetIsSingleSelectedButton(this.redoButton, true);
            this.redoButton.Location = new System.Drawing.Point(57, 6);
            this.redoButton.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24656);
            this.redoButton.Size = new System.Drawing.Size(21, 21);
            this.redoButton.TabIndex = 3;
            // 
            // arrowToggle
            // 
            SetButtonImage(this.arrowToggle, GetMediumSizeImage());
            SetButtonSelected(this.arrowToggle, false);
            SetIsSelectButton(this.arrowToggle, true);
            SetIsSingleSelectedButton(this.arrowToggle, true);
            this.arrowToggle.Location = new System.Drawing.Point(30, 6);
            this.arrowToggle.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24682);
            this.arrowToggle.Size = new System.Drawing.Size(21, 21);
            this.arrowToggle.TabIndex = 2;
            // 
            // colorSelector
            // 
            this.colorSelector.Location = new System.Drawing.Point(85, 0);
            this.colorSelector.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24708);
            this.colorSelector.Size = new System.Drawing.Size(165, 35);
            this.colorSelector.TabIndex = 0;
            this.colorSelector.Text = ResourceStrings.ResourceStrings.F5dtRJAvn7(24730);
            // 
            // hintButton
            // 
            SetButtonImage(this.hintButton, GetOutImage());
            SetButtonSelected(this.hintButton, false);
            SetIsSelectButton(this.hintButton, false);
            SetIsSingleSelectedButton(this.hintButton, false);
            this.hintButton.Location = new System.Drawing.Point(172, 3);
            this.hintButton.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24752);
            this.hintButton.Size = new System.Drawing.Size(21, 21);
            this.hintButton.TabIndex = 11;
            this.hintButton.Click += new System.EventHandler(this.ShowResultForm);
            // 
            // sizeLabel
            // 
            SetButtonImage(this.sizeLabel, GetFinishImage());
            SetButtonSelected(this.sizeLabel, false);
            SetIsSelectButton(this.sizeLabel, false);
            SetIsSingleSelectedButton(this.sizeLabel, false);
            this.sizeLabel.Location = new System.Drawing.Point(260, 3);
            this.sizeLabel.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24772);
            this.sizeLabel.Size = new System.Drawing.Size(68, 21);
            this.sizeLabel.TabIndex = 8;
            this.sizeLabel.Text = ResourceStrings.ResourceStrings.F5dtRJAvn7(24798);
            this.sizeLabel.Click += new System.EventHandler(this.UpdateEditor);
            // 
            // zoomButton
            // 
            SetButtonImage(this.zoomButton, GetCloseImage());
            SetButtonSelected(this.zoomButton, false);
            SetIsSelectButton(this.zoomButton, false);
            SetIsSingleSelectedButton(this.zoomButton, false);
            this.zoomButton.Location = new System.Drawing.Point(233, 3);
            this.zoomButton.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24816);
            this.zoomButton.Size = new System.Drawing.Size(21, 21);
            this.zoomButton.TabIndex = 7;
            // 
            // rotateButton
            // 
            SetButtonImage(this.rotateButton, GetSaveImage());
            SetButtonSelected(this.rotateButton, false);
            SetIsSelectButton(this.rotateButton, false);
            SetIsSingleSelectedButton(this.rotateButton, false);
            this.rotateButton.Location = new System.Drawing.Point(199, 3);
            this.rotateButton.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24840);
            this.rotateButton.Size = new System.Drawing.Size(21, 21);
            this.rotateButton.TabIndex = 6;
            this.rotateButton.Click += new System.EventHandler(this.SaveImageClick);
            // 
            // flipButton
            // 
            SetButtonImage(this.flipButton, GetUndoImage());
            SetButtonSelected(this.flipButton, false);
            SetIsSelectButton(this.flipButton, false);
            SetIsSingleSelectedButton(this.flipButton, false);
            this.flipButton.Location = new System.Drawing.Point(145, 3);
            this.flipButton.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24862);
            this.flipButton.Size = new System.Drawing.Size(21, 21);
            this.flipButton.TabIndex = 5;
            this.flipButton.Click += new System.EventHandler(this.UndoLastCapture);
            // 
            // captionVisible
            // 
            SetButtonImage(this.captionVisible, GetTextResource());
            SetButtonSelected(this.captionVisible, false);
            SetIsSelectButton(this.captionVisible, true);
            SetIsSingleSelectedButton(this.captionVisible, false);
            this.captionVisible.Location = new System.Drawing.Point(111, 3);
            this.captionVisible.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24888);
            this.captionVisible.Size = new System.Drawing.Size(21, 21);
            this.captionVisible.TabIndex = 4;
            // 
            // borderVisible
            // 
            SetButtonImage(this.borderVisible, GetBrushImage());
            SetButtonSelected(this.borderVisible, false);
            SetIsSelectButton(this.borderVisible, true);
            SetIsSingleSelectedButton(this.borderVisible, false);
            this.borderVisible.Location = new System.Drawing.Point(84, 3);
            this.borderVisible.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24910);
            this.borderVisible.Size = new System.Drawing.Size(21, 21);
            this.borderVisible.TabIndex = 3;
            // 
            // copyButton
            // 
            SetButtonImage(this.copyButton, GetArrowImage());
            SetButtonSelected(this.copyButton, false);
            SetIsSelectButton(this.copyButton, true);
            SetIsSingleSelectedButton(this.copyButton, false);
            this.copyButton.Location = new System.Drawing.Point(57, 3);
            this.copyButton.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24934);
            this.copyButton.Size = new System.Drawing.Size(21, 21);
            this.copyButton.TabIndex = 2;
            // 
            // confirmButton
            // 
            SetButtonImage(this.confirmButton, GetEllipseImage());
            SetButtonSelected(this.confirmButton, false);
            SetIsSelectButton(this.confirmButton, true);
            SetIsSingleSelectedButton(this.confirmButton, false);
            this.confirmButton.Location = new System.Drawing.Point(30, 3);
            this.confirmButton.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24958);
            this.confirmButton.Size = new System.Drawing.Size(21, 21);
            this.confirmButton.TabIndex = 1;
            // 
            // ellipseToggle
            // 
            SetButtonImage(this.ellipseToggle, GetRectangleImage());
            SetButtonSelected(this.ellipseToggle, false);
            SetIsSelectButton(this.ellipseToggle, true);
            SetIsSingleSelectedButton(this.ellipseToggle, false);
            this.ellipseToggle.Location = new System.Drawing.Point(3, 3);
            this.ellipseToggle.Name = ResourceStrings.ResourceStrings.F5dtRJAvn7(24986);
            this.ellipseToggle.Size = new System.Drawing.Size(21, 21);
            this.ellipseToggle.TabIndex = 0;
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
            AddDoubleClickHandler(this.imageProcessBox, new System.EventHandler(this.RefreshEditor));
            AddMouseDownHandler(this.imageProcessBox, new System.Windows.Forms.MouseEventHandler(this.ImageProcessBoxMouseDown));
            AddMouseMoveHandler(this.imageProcessBox, new System.Windows.Forms.MouseEventHandler(this.DrawShapePreview));
            AddMouseUpHandler(this.imageProcessBox, new System.Windows.Forms.MouseEventHandler(this.HandleMouseDown));
            // 
            // FrmCapture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(363, 247);
            this.Controls.Add(this.pathTextBox);
            this.Controls.Add(this.optionsPanel);
            this.Controls.Add(this.toolPanel);
            this.Controls.Add(this.imageProcessBox);
            SetControlName2(this, ResourceStrings.ResourceStrings.F5dtRJAvn7(25080));
            this.Text = ResourceStrings.ResourceStrings.F5dtRJAvn7(25104);
            AddLoadHandler(this, new System.EventHandler(this.HandleFormShown));
            this.toolPanel.ResumeLayout(false);
            this.toolPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thumbnailBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.previewBox)).EndInit();
            this.optionsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }


}
