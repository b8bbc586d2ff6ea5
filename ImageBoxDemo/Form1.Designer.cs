namespace ImageBoxDemo
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tslImage = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslZoomedSize = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslViewPortLocation = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslViewPortMouseLocation = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslImagePixelLocation = new System.Windows.Forms.ToolStripStatusLabel();
            this.imageBox1 = new Pririlor.Controls.ImageBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.fileToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.openToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.rightToLeftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbABout = new System.Windows.Forms.ToolStripButton();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsbSwitchZoomMode = new System.Windows.Forms.ToolStripButton();
            this.tsZoomOptions = new System.Windows.Forms.ToolStripDropDownButton();
            this.noZoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomIfLargerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.touchViewerFromInsideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.touchViewerFromOutsideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.keepAspectRatioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stretchToViewerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tstxtZoomRatio = new System.Windows.Forms.ToolStripTextBox();
            this.tscbInterpolationMode = new System.Windows.Forms.ToolStripComboBox();
            this.tscbCompositingQuality = new System.Windows.Forms.ToolStripComboBox();
            this.tsNavigate = new System.Windows.Forms.ToolStrip();
            this.tsbFirst = new System.Windows.Forms.ToolStripButton();
            this.tsbPrevious = new System.Windows.Forms.ToolStripButton();
            this.tsbNext = new System.Windows.Forms.ToolStripButton();
            this.tsbLast = new System.Windows.Forms.ToolStripButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();

            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.tsNavigate.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.statusStrip1);
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
            // 
            // toolStripContainer1.ContentPanel
            // 
            resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            this.toolStripContainer1.ContentPanel.Controls.Add(this.imageBox1);
            this.toolStripContainer1.Name = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip2);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.tsNavigate);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslImage,
            this.tslZoomedSize,
            this.tslViewPortLocation,
            this.tslViewPortMouseLocation,
            this.tslImagePixelLocation});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // tslImage
            // 
            this.tslImage.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tslImage.Name = "tslImage";
            resources.ApplyResources(this.tslImage, "tslImage");
            // 
            // tslZoomedSize
            // 
            this.tslZoomedSize.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tslZoomedSize.Name = "tslZoomedSize";
            resources.ApplyResources(this.tslZoomedSize, "tslZoomedSize");
            // 
            // tslViewPortLocation
            // 
            this.tslViewPortLocation.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tslViewPortLocation.Name = "tslViewPortLocation";
            resources.ApplyResources(this.tslViewPortLocation, "tslViewPortLocation");
            // 
            // tslViewPortMouseLocation
            // 
            this.tslViewPortMouseLocation.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tslViewPortMouseLocation.Name = "tslViewPortMouseLocation";
            resources.ApplyResources(this.tslViewPortMouseLocation, "tslViewPortMouseLocation");
            // 
            // tslImagePixelLocation
            // 
            this.tslImagePixelLocation.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tslImagePixelLocation.Name = "tslImagePixelLocation";
            resources.ApplyResources(this.tslImagePixelLocation, "tslImagePixelLocation");
            // 
            // imageBox1
            // 
            this.imageBox1.AllowDrop = true;
            resources.ApplyResources(this.imageBox1, "imageBox1");
            this.imageBox1.Name = "imageBox1";
            this.imageBox1.ZoomPoint = new System.Drawing.Point(0, 0);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripDropDownButton,
            this.tsbABout});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // fileToolStripDropDownButton
            // 
            this.fileToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.fileToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem1,
            this.toolStripMenuItem4,
            this.rightToLeftToolStripMenuItem,
            this.toolStripMenuItem5,
            this.exitToolStripMenuItem1});
            resources.ApplyResources(this.fileToolStripDropDownButton, "fileToolStripDropDownButton");
            this.fileToolStripDropDownButton.Name = "fileToolStripDropDownButton";
            this.fileToolStripDropDownButton.ShowDropDownArrow = false;
            // 
            // openToolStripMenuItem1
            // 
            this.openToolStripMenuItem1.Name = "openToolStripMenuItem1";
            resources.ApplyResources(this.openToolStripMenuItem1, "openToolStripMenuItem1");
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            // 
            // rightToLeftToolStripMenuItem
            // 
            this.rightToLeftToolStripMenuItem.Name = "rightToLeftToolStripMenuItem";
            resources.ApplyResources(this.rightToLeftToolStripMenuItem, "rightToLeftToolStripMenuItem");
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            // 
            // exitToolStripMenuItem1
            // 
            this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
            resources.ApplyResources(this.exitToolStripMenuItem1, "exitToolStripMenuItem1");
            // 
            // tsbABout
            // 
            this.tsbABout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsbABout, "tsbABout");
            this.tsbABout.Name = "tsbABout";
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSwitchZoomMode,
            this.tsZoomOptions,
            this.tstxtZoomRatio,
            this.tscbInterpolationMode,
            this.tscbCompositingQuality});
            resources.ApplyResources(this.toolStrip2, "toolStrip2");
            this.toolStrip2.Name = "toolStrip2";
            // 
            // tsbSwitchZoomMode
            // 
            this.tsbSwitchZoomMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSwitchZoomMode.Image = global::ImageBoxDemo.Properties.Resources.arrow_inout;
            resources.ApplyResources(this.tsbSwitchZoomMode, "tsbSwitchZoomMode");
            this.tsbSwitchZoomMode.Name = "tsbSwitchZoomMode";
            // 
            // tsZoomOptions
            // 
            this.tsZoomOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsZoomOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noZoomToolStripMenuItem,
            this.zoomIfLargerToolStripMenuItem,
            this.touchViewerFromInsideToolStripMenuItem,
            this.touchViewerFromOutsideToolStripMenuItem,
            this.toolStripMenuItem1,
            this.keepAspectRatioToolStripMenuItem,
            this.stretchToViewerToolStripMenuItem});
            this.tsZoomOptions.Image = global::ImageBoxDemo.Properties.Resources.zoom;
            resources.ApplyResources(this.tsZoomOptions, "tsZoomOptions");
            this.tsZoomOptions.Name = "tsZoomOptions";
            // 
            // noZoomToolStripMenuItem
            // 
            this.noZoomToolStripMenuItem.Name = "noZoomToolStripMenuItem";
            resources.ApplyResources(this.noZoomToolStripMenuItem, "noZoomToolStripMenuItem");
            // 
            // zoomIfLargerToolStripMenuItem
            // 
            this.zoomIfLargerToolStripMenuItem.Name = "zoomIfLargerToolStripMenuItem";
            resources.ApplyResources(this.zoomIfLargerToolStripMenuItem, "zoomIfLargerToolStripMenuItem");
            // 
            // touchViewerFromInsideToolStripMenuItem
            // 
            this.touchViewerFromInsideToolStripMenuItem.Name = "touchViewerFromInsideToolStripMenuItem";
            resources.ApplyResources(this.touchViewerFromInsideToolStripMenuItem, "touchViewerFromInsideToolStripMenuItem");
            // 
            // touchViewerFromOutsideToolStripMenuItem
            // 
            this.touchViewerFromOutsideToolStripMenuItem.Name = "touchViewerFromOutsideToolStripMenuItem";
            resources.ApplyResources(this.touchViewerFromOutsideToolStripMenuItem, "touchViewerFromOutsideToolStripMenuItem");
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // keepAspectRatioToolStripMenuItem
            // 
            this.keepAspectRatioToolStripMenuItem.Name = "keepAspectRatioToolStripMenuItem";
            resources.ApplyResources(this.keepAspectRatioToolStripMenuItem, "keepAspectRatioToolStripMenuItem");
            // 
            // stretchToViewerToolStripMenuItem
            // 
            this.stretchToViewerToolStripMenuItem.Name = "stretchToViewerToolStripMenuItem";
            resources.ApplyResources(this.stretchToViewerToolStripMenuItem, "stretchToViewerToolStripMenuItem");
            // 
            // tstxtZoomRatio
            // 
            this.tstxtZoomRatio.Name = "tstxtZoomRatio";
            resources.ApplyResources(this.tstxtZoomRatio, "tstxtZoomRatio");
            // 
            // tscbInterpolationMode
            // 
            this.tscbInterpolationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbInterpolationMode.Name = "tscbInterpolationMode";
            resources.ApplyResources(this.tscbInterpolationMode, "tscbInterpolationMode");
            // 
            // tscbCompositingQuality
            // 
            this.tscbCompositingQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbCompositingQuality.Name = "tscbCompositingQuality";
            resources.ApplyResources(this.tscbCompositingQuality, "tscbCompositingQuality");
            // 
            // tsNavigate
            // 
            this.tsNavigate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbFirst,
            this.tsbPrevious,
            this.tsbNext,
            this.tsbLast});
            resources.ApplyResources(this.tsNavigate, "tsNavigate");
            this.tsNavigate.Name = "tsNavigate";
            // 
            // tsbFirst
            // 
            this.tsbFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbFirst, "tsbFirst");
            this.tsbFirst.Image = global::ImageBoxDemo.Properties.Resources.resultset_first;
            this.tsbFirst.Name = "tsbFirst";
            // 
            // tsbPrevious
            // 
            this.tsbPrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbPrevious, "tsbPrevious");
            this.tsbPrevious.Image = global::ImageBoxDemo.Properties.Resources.resultset_previous;
            this.tsbPrevious.Name = "tsbPrevious";
            // 
            // tsbNext
            // 
            this.tsbNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbNext, "tsbNext");
            this.tsbNext.Image = global::ImageBoxDemo.Properties.Resources.resultset_next;
            this.tsbNext.Name = "tsbNext";
            // 
            // tsbLast
            // 
            this.tsbLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbLast, "tsbLast");
            this.tsbLast.Image = global::ImageBoxDemo.Properties.Resources.resultset_last;
            this.tsbLast.Name = "tsbLast";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";

            // 
            // Form1
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer1);
            this.Name = "Form1";
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tsNavigate.ResumeLayout(false);
            this.tsNavigate.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripStatusLabel tslImage;
        private System.Windows.Forms.ToolStripStatusLabel tslZoomedSize;
        private System.Windows.Forms.ToolStripStatusLabel tslViewPortMouseLocation;
        private System.Windows.Forms.ToolStripStatusLabel tslImagePixelLocation;
        private System.Windows.Forms.ToolStripStatusLabel tslViewPortLocation;
        private Pririlor.Controls.ImageBox imageBox1;
        private System.Windows.Forms.ToolStrip tsNavigate;
        private System.Windows.Forms.ToolStripTextBox tstxtZoomRatio;
        private System.Windows.Forms.ToolStripButton tsbPrevious;
        private System.Windows.Forms.ToolStripButton tsbNext;
        private System.Windows.Forms.ToolStripButton tsbFirst;
        private System.Windows.Forms.ToolStripButton tsbLast;
        private System.Windows.Forms.ToolStripComboBox tscbInterpolationMode;
        private System.Windows.Forms.ToolStripComboBox tscbCompositingQuality;
        private System.Windows.Forms.ToolStripDropDownButton fileToolStripDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem rightToLeftToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
        private System.Windows.Forms.ToolStripButton tsbABout;
        private System.Windows.Forms.ToolStripDropDownButton tsZoomOptions;
        private System.Windows.Forms.ToolStripMenuItem noZoomToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomIfLargerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem touchViewerFromInsideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem touchViewerFromOutsideToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem keepAspectRatioToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stretchToViewerToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsbSwitchZoomMode;
    }
}
