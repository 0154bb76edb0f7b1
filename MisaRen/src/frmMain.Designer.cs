namespace MisaRen
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.trackBarOffset = new System.Windows.Forms.TrackBar();
            this.trackBarMag = new System.Windows.Forms.TrackBar();
            this.numericUpDownBandWidth = new System.Windows.Forms.NumericUpDown();
            this.buttonAutoAdjust = new System.Windows.Forms.Button();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.comboBoxInterface = new System.Windows.Forms.ComboBox();
            this.numericUpDownCameraCount = new System.Windows.Forms.NumericUpDown();
            this.panelCameraSetting = new System.Windows.Forms.Panel();
            this.panelTrackBars = new System.Windows.Forms.Panel();
            this.panelImage = new System.Windows.Forms.Panel();
            this.drawPacketAll = new MisaRen.DrawPacket();
            System.Windows.Forms.Label labelBandWidth = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labelCameraCount = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labelPosition = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labelMagnification = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labelInterface = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBandWidth)).BeginInit();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCameraCount)).BeginInit();
            this.panelTrackBars.SuspendLayout();
            this.panelImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelBandWidth
            // 
            labelBandWidth.AutoSize = true;
            labelBandWidth.Location = new System.Drawing.Point(353, 13);
            labelBandWidth.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            labelBandWidth.Name = "labelBandWidth";
            labelBandWidth.Size = new System.Drawing.Size(77, 12);
            labelBandWidth.TabIndex = 4;
            labelBandWidth.Text = "Band Width[%]";
            // 
            // labelCameraCount
            // 
            labelCameraCount.AutoSize = true;
            labelCameraCount.Location = new System.Drawing.Point(13, 13);
            labelCameraCount.Name = "labelCameraCount";
            labelCameraCount.Size = new System.Drawing.Size(78, 12);
            labelCameraCount.TabIndex = 0;
            labelCameraCount.Text = "Camera Count";
            // 
            // labelPosition
            // 
            labelPosition.AutoSize = true;
            labelPosition.Dock = System.Windows.Forms.DockStyle.Left;
            labelPosition.Location = new System.Drawing.Point(0, 0);
            labelPosition.Name = "labelPosition";
            labelPosition.Size = new System.Drawing.Size(46, 12);
            labelPosition.TabIndex = 0;
            labelPosition.Text = "Position";
            // 
            // labelMagnification
            // 
            labelMagnification.AutoSize = true;
            labelMagnification.Dock = System.Windows.Forms.DockStyle.Right;
            labelMagnification.Location = new System.Drawing.Point(969, 0);
            labelMagnification.Name = "labelMagnification";
            labelMagnification.Size = new System.Drawing.Size(76, 12);
            labelMagnification.TabIndex = 2;
            labelMagnification.Text = "Maginification";
            // 
            // labelInterface
            // 
            labelInterface.AutoSize = true;
            labelInterface.Location = new System.Drawing.Point(178, 12);
            labelInterface.Name = "labelInterface";
            labelInterface.Size = new System.Drawing.Size(50, 12);
            labelInterface.TabIndex = 2;
            labelInterface.Text = "Interface";
            // 
            // trackBarOffset
            // 
            this.trackBarOffset.AutoSize = false;
            this.trackBarOffset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trackBarOffset.Location = new System.Drawing.Point(46, 0);
            this.trackBarOffset.Margin = new System.Windows.Forms.Padding(2);
            this.trackBarOffset.Maximum = 50000;
            this.trackBarOffset.Name = "trackBarOffset";
            this.trackBarOffset.Size = new System.Drawing.Size(923, 49);
            this.trackBarOffset.TabIndex = 1;
            this.trackBarOffset.TickFrequency = 10000;
            this.trackBarOffset.Scroll += new System.EventHandler(this.trackBarOffset_Scroll);
            // 
            // trackBarMag
            // 
            this.trackBarMag.AutoSize = false;
            this.trackBarMag.Dock = System.Windows.Forms.DockStyle.Right;
            this.trackBarMag.Location = new System.Drawing.Point(1045, 0);
            this.trackBarMag.Margin = new System.Windows.Forms.Padding(2);
            this.trackBarMag.Maximum = 5000;
            this.trackBarMag.Minimum = 2000;
            this.trackBarMag.Name = "trackBarMag";
            this.trackBarMag.Size = new System.Drawing.Size(261, 49);
            this.trackBarMag.TabIndex = 3;
            this.trackBarMag.TickFrequency = 1000;
            this.trackBarMag.Value = 2000;
            this.trackBarMag.Scroll += new System.EventHandler(this.trackBarMag_Scroll);
            // 
            // numericUpDownBandWidth
            // 
            this.numericUpDownBandWidth.DecimalPlaces = 2;
            this.numericUpDownBandWidth.Location = new System.Drawing.Point(445, 8);
            this.numericUpDownBandWidth.Margin = new System.Windows.Forms.Padding(2);
            this.numericUpDownBandWidth.Name = "numericUpDownBandWidth";
            this.numericUpDownBandWidth.Size = new System.Drawing.Size(64, 19);
            this.numericUpDownBandWidth.TabIndex = 5;
            this.numericUpDownBandWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownBandWidth.Value = new decimal(new int[] {
            9161,
            0,
            0,
            131072});
            // 
            // buttonAutoAdjust
            // 
            this.buttonAutoAdjust.Location = new System.Drawing.Point(525, 7);
            this.buttonAutoAdjust.Margin = new System.Windows.Forms.Padding(2);
            this.buttonAutoAdjust.Name = "buttonAutoAdjust";
            this.buttonAutoAdjust.Size = new System.Drawing.Size(92, 18);
            this.buttonAutoAdjust.TabIndex = 6;
            this.buttonAutoAdjust.Text = "Auto Adjust";
            this.buttonAutoAdjust.UseVisualStyleBackColor = true;
            this.buttonAutoAdjust.Click += new System.EventHandler(this.buttonAutoAdjust_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Controls.Add(this.comboBoxInterface);
            this.panelHeader.Controls.Add(labelInterface);
            this.panelHeader.Controls.Add(this.numericUpDownCameraCount);
            this.panelHeader.Controls.Add(this.buttonAutoAdjust);
            this.panelHeader.Controls.Add(labelCameraCount);
            this.panelHeader.Controls.Add(labelBandWidth);
            this.panelHeader.Controls.Add(this.numericUpDownBandWidth);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(1306, 47);
            this.panelHeader.TabIndex = 0;
            // 
            // comboBoxInterface
            // 
            this.comboBoxInterface.DisplayMember = "InterfaceType_t";
            this.comboBoxInterface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInterface.FormattingEnabled = true;
            this.comboBoxInterface.Location = new System.Drawing.Point(235, 11);
            this.comboBoxInterface.Name = "comboBoxInterface";
            this.comboBoxInterface.Size = new System.Drawing.Size(96, 20);
            this.comboBoxInterface.TabIndex = 3;
            this.comboBoxInterface.SelectedIndexChanged += new System.EventHandler(this.comboBoxInterface_SelectedIndexChanged);
            this.comboBoxInterface.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.comboBoxInterface_Format);
            // 
            // numericUpDownCameraCount
            // 
            this.numericUpDownCameraCount.Location = new System.Drawing.Point(97, 11);
            this.numericUpDownCameraCount.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numericUpDownCameraCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownCameraCount.Name = "numericUpDownCameraCount";
            this.numericUpDownCameraCount.Size = new System.Drawing.Size(61, 19);
            this.numericUpDownCameraCount.TabIndex = 1;
            this.numericUpDownCameraCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownCameraCount.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDownCameraCount.ValueChanged += new System.EventHandler(this.numericUpDownCameraCount_ValueChanged);
            // 
            // panelCameraSetting
            // 
            this.panelCameraSetting.AutoScroll = true;
            this.panelCameraSetting.AutoSize = true;
            this.panelCameraSetting.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCameraSetting.Location = new System.Drawing.Point(0, 47);
            this.panelCameraSetting.Name = "panelCameraSetting";
            this.panelCameraSetting.Size = new System.Drawing.Size(1306, 0);
            this.panelCameraSetting.TabIndex = 8;
            // 
            // panelTrackBars
            // 
            this.panelTrackBars.Controls.Add(this.trackBarOffset);
            this.panelTrackBars.Controls.Add(labelMagnification);
            this.panelTrackBars.Controls.Add(labelPosition);
            this.panelTrackBars.Controls.Add(this.trackBarMag);
            this.panelTrackBars.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelTrackBars.Location = new System.Drawing.Point(0, 656);
            this.panelTrackBars.Name = "panelTrackBars";
            this.panelTrackBars.Size = new System.Drawing.Size(1306, 49);
            this.panelTrackBars.TabIndex = 9;
            // 
            // panelImage
            // 
            this.panelImage.Controls.Add(this.drawPacketAll);
            this.panelImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelImage.Location = new System.Drawing.Point(0, 47);
            this.panelImage.Name = "panelImage";
            this.panelImage.Size = new System.Drawing.Size(1306, 609);
            this.panelImage.TabIndex = 10;
            // 
            // drawPacketAll
            // 
            this.drawPacketAll.BackColor = System.Drawing.SystemColors.Window;
            this.drawPacketAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drawPacketAll.Location = new System.Drawing.Point(0, 0);
            this.drawPacketAll.Magnification = ((uint)(1000u));
            this.drawPacketAll.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.drawPacketAll.Name = "drawPacketAll";
            this.drawPacketAll.OffsetNs = ((ulong)(0ul));
            this.drawPacketAll.Size = new System.Drawing.Size(1306, 609);
            this.drawPacketAll.TabIndex = 0;
            this.drawPacketAll.SizeChanged += new System.EventHandler(this.drawPacketAll_SizeChanged);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1306, 705);
            this.Controls.Add(this.panelImage);
            this.Controls.Add(this.panelTrackBars);
            this.Controls.Add(this.panelCameraSetting);
            this.Controls.Add(this.panelHeader);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "frmMain";
            this.Text = "MisaRen";
            this.Load += new System.EventHandler(this.frmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBandWidth)).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCameraCount)).EndInit();
            this.panelTrackBars.ResumeLayout(false);
            this.panelTrackBars.PerformLayout();
            this.panelImage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TrackBar trackBarOffset;
        private System.Windows.Forms.TrackBar trackBarMag;
        private System.Windows.Forms.NumericUpDown numericUpDownBandWidth;
        private System.Windows.Forms.Button buttonAutoAdjust;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.NumericUpDown numericUpDownCameraCount;
        private System.Windows.Forms.Panel panelCameraSetting;
        private System.Windows.Forms.Panel panelTrackBars;
        private System.Windows.Forms.Panel panelImage;
        private DrawPacket drawPacketAll;
        private System.Windows.Forms.ComboBox comboBoxInterface;
    }
}
