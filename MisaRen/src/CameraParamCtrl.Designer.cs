namespace MisaRen
{
    partial class CameraParamCtrl
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.numericUpDownWidth = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownHeight = new System.Windows.Forms.NumericUpDown();
            this.comboBoxPixelFormat = new System.Windows.Forms.ComboBox();
            this.numericUpDownPacketSize = new System.Windows.Forms.NumericUpDown();
            this.checkBoxExtendedID = new System.Windows.Forms.CheckBox();
            this.labelCameraName = new System.Windows.Forms.Label();
            this.panelBorder = new System.Windows.Forms.Panel();
            this.numericUpDownGevSCPD = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownGevSCFTD = new System.Windows.Forms.NumericUpDown();
            this.textBoxTheoreticalMaximumFrameRate = new System.Windows.Forms.TextBox();
            this.textBoxTotalSize = new System.Windows.Forms.TextBox();
            this.textBoxPacketCount = new System.Windows.Forms.TextBox();
            this.textBoxPayloadSize = new System.Windows.Forms.TextBox();
            this.comboBoxInterfaceType = new System.Windows.Forms.ComboBox();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label7 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label8 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label9 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label10 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label labelInterface = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPacketSize)).BeginInit();
            this.panelBorder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGevSCPD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGevSCFTD)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(8, 55);
            label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(33, 12);
            label1.TabIndex = 1;
            label1.Text = "Width";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(8, 78);
            label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(38, 12);
            label2.TabIndex = 3;
            label2.Text = "Height";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(8, 102);
            label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(70, 12);
            label3.TabIndex = 5;
            label3.Text = "Pixel Format";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(8, 147);
            label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(65, 12);
            label4.TabIndex = 7;
            label4.Text = "Packet Size";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(8, 238);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(70, 12);
            label5.TabIndex = 14;
            label5.Text = "Payload Size";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(8, 263);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(74, 12);
            label6.TabIndex = 16;
            label6.Text = "Packet Count";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(8, 288);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(56, 12);
            label7.TabIndex = 18;
            label7.Text = "Total Size";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(8, 307);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(178, 12);
            label8.TabIndex = 20;
            label8.Text = "Theoretical Maximum Frame Rate";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(8, 190);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(62, 12);
            label9.TabIndex = 10;
            label9.Text = "GevSCFTD";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(8, 213);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(55, 12);
            label10.TabIndex = 12;
            label10.Text = "GevSCPD";
            // 
            // numericUpDownWidth
            // 
            this.numericUpDownWidth.Location = new System.Drawing.Point(90, 53);
            this.numericUpDownWidth.Margin = new System.Windows.Forms.Padding(2);
            this.numericUpDownWidth.Maximum = new decimal(new int[] {
            65536,
            0,
            0,
            0});
            this.numericUpDownWidth.Name = "numericUpDownWidth";
            this.numericUpDownWidth.Size = new System.Drawing.Size(90, 19);
            this.numericUpDownWidth.TabIndex = 2;
            this.numericUpDownWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownWidth.Value = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            this.numericUpDownWidth.ValueChanged += new System.EventHandler(this.numericUpDownWidth_ValueChanged);
            // 
            // numericUpDownHeight
            // 
            this.numericUpDownHeight.Location = new System.Drawing.Point(90, 76);
            this.numericUpDownHeight.Margin = new System.Windows.Forms.Padding(2);
            this.numericUpDownHeight.Maximum = new decimal(new int[] {
            65536,
            0,
            0,
            0});
            this.numericUpDownHeight.Name = "numericUpDownHeight";
            this.numericUpDownHeight.Size = new System.Drawing.Size(90, 19);
            this.numericUpDownHeight.TabIndex = 4;
            this.numericUpDownHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownHeight.Value = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.numericUpDownHeight.ValueChanged += new System.EventHandler(this.numericUpDownHeight_ValueChanged);
            // 
            // comboBoxPixelFormat
            // 
            this.comboBoxPixelFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPixelFormat.FormattingEnabled = true;
            this.comboBoxPixelFormat.Location = new System.Drawing.Point(10, 116);
            this.comboBoxPixelFormat.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxPixelFormat.Name = "comboBoxPixelFormat";
            this.comboBoxPixelFormat.Size = new System.Drawing.Size(170, 20);
            this.comboBoxPixelFormat.TabIndex = 6;
            this.comboBoxPixelFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxPixelFormat_SelectedIndexChanged);
            this.comboBoxPixelFormat.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.comboBoxPixelFormat_Format);
            // 
            // numericUpDownPacketSize
            // 
            this.numericUpDownPacketSize.Location = new System.Drawing.Point(90, 145);
            this.numericUpDownPacketSize.Margin = new System.Windows.Forms.Padding(2);
            this.numericUpDownPacketSize.Maximum = new decimal(new int[] {
            16384,
            0,
            0,
            0});
            this.numericUpDownPacketSize.Name = "numericUpDownPacketSize";
            this.numericUpDownPacketSize.Size = new System.Drawing.Size(90, 19);
            this.numericUpDownPacketSize.TabIndex = 8;
            this.numericUpDownPacketSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownPacketSize.Value = new decimal(new int[] {
            8164,
            0,
            0,
            0});
            this.numericUpDownPacketSize.ValueChanged += new System.EventHandler(this.numericUpDownPacketSize_ValueChanged);
            // 
            // checkBoxExtendedID
            // 
            this.checkBoxExtendedID.AutoSize = true;
            this.checkBoxExtendedID.Checked = true;
            this.checkBoxExtendedID.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxExtendedID.Location = new System.Drawing.Point(90, 168);
            this.checkBoxExtendedID.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxExtendedID.Name = "checkBoxExtendedID";
            this.checkBoxExtendedID.Size = new System.Drawing.Size(86, 16);
            this.checkBoxExtendedID.TabIndex = 9;
            this.checkBoxExtendedID.Text = "Extended ID";
            this.checkBoxExtendedID.UseVisualStyleBackColor = true;
            this.checkBoxExtendedID.CheckedChanged += new System.EventHandler(this.checkBoxExtendedID_CheckedChanged);
            // 
            // labelCameraName
            // 
            this.labelCameraName.AutoSize = true;
            this.labelCameraName.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelCameraName.Location = new System.Drawing.Point(7, 11);
            this.labelCameraName.Name = "labelCameraName";
            this.labelCameraName.Size = new System.Drawing.Size(55, 12);
            this.labelCameraName.TabIndex = 0;
            this.labelCameraName.Text = "Camera X";
            // 
            // panelBorder
            // 
            this.panelBorder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBorder.Controls.Add(this.comboBoxInterfaceType);
            this.panelBorder.Controls.Add(labelInterface);
            this.panelBorder.Controls.Add(this.numericUpDownGevSCPD);
            this.panelBorder.Controls.Add(this.numericUpDownGevSCFTD);
            this.panelBorder.Controls.Add(label10);
            this.panelBorder.Controls.Add(label9);
            this.panelBorder.Controls.Add(this.textBoxTheoreticalMaximumFrameRate);
            this.panelBorder.Controls.Add(label8);
            this.panelBorder.Controls.Add(this.textBoxTotalSize);
            this.panelBorder.Controls.Add(label7);
            this.panelBorder.Controls.Add(this.textBoxPacketCount);
            this.panelBorder.Controls.Add(label6);
            this.panelBorder.Controls.Add(this.textBoxPayloadSize);
            this.panelBorder.Controls.Add(label5);
            this.panelBorder.Controls.Add(this.labelCameraName);
            this.panelBorder.Controls.Add(this.numericUpDownWidth);
            this.panelBorder.Controls.Add(label4);
            this.panelBorder.Controls.Add(this.numericUpDownHeight);
            this.panelBorder.Controls.Add(label3);
            this.panelBorder.Controls.Add(this.comboBoxPixelFormat);
            this.panelBorder.Controls.Add(label2);
            this.panelBorder.Controls.Add(this.numericUpDownPacketSize);
            this.panelBorder.Controls.Add(label1);
            this.panelBorder.Controls.Add(this.checkBoxExtendedID);
            this.panelBorder.Location = new System.Drawing.Point(3, 3);
            this.panelBorder.Name = "panelBorder";
            this.panelBorder.Size = new System.Drawing.Size(196, 364);
            this.panelBorder.TabIndex = 0;
            this.panelBorder.Paint += new System.Windows.Forms.PaintEventHandler(this.panelBorder_Paint);
            // 
            // numericUpDownGevSCPD
            // 
            this.numericUpDownGevSCPD.Location = new System.Drawing.Point(90, 211);
            this.numericUpDownGevSCPD.Margin = new System.Windows.Forms.Padding(2);
            this.numericUpDownGevSCPD.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numericUpDownGevSCPD.Name = "numericUpDownGevSCPD";
            this.numericUpDownGevSCPD.Size = new System.Drawing.Size(90, 19);
            this.numericUpDownGevSCPD.TabIndex = 13;
            this.numericUpDownGevSCPD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownGevSCPD.ValueChanged += new System.EventHandler(this.numericUpDownGevSCPD_ValueChanged);
            // 
            // numericUpDownGevSCFTD
            // 
            this.numericUpDownGevSCFTD.Location = new System.Drawing.Point(90, 188);
            this.numericUpDownGevSCFTD.Margin = new System.Windows.Forms.Padding(2);
            this.numericUpDownGevSCFTD.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numericUpDownGevSCFTD.Name = "numericUpDownGevSCFTD";
            this.numericUpDownGevSCFTD.Size = new System.Drawing.Size(90, 19);
            this.numericUpDownGevSCFTD.TabIndex = 11;
            this.numericUpDownGevSCFTD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownGevSCFTD.ValueChanged += new System.EventHandler(this.numericUpDownGevSCFTD_ValueChanged);
            // 
            // textBoxTheoreticalMaximumFrameRate
            // 
            this.textBoxTheoreticalMaximumFrameRate.BackColor = System.Drawing.SystemColors.ControlLight;
            this.textBoxTheoreticalMaximumFrameRate.Location = new System.Drawing.Point(90, 322);
            this.textBoxTheoreticalMaximumFrameRate.Name = "textBoxTheoreticalMaximumFrameRate";
            this.textBoxTheoreticalMaximumFrameRate.ReadOnly = true;
            this.textBoxTheoreticalMaximumFrameRate.Size = new System.Drawing.Size(86, 19);
            this.textBoxTheoreticalMaximumFrameRate.TabIndex = 21;
            this.textBoxTheoreticalMaximumFrameRate.Text = "0";
            this.textBoxTheoreticalMaximumFrameRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxTotalSize
            // 
            this.textBoxTotalSize.BackColor = System.Drawing.SystemColors.ControlLight;
            this.textBoxTotalSize.Location = new System.Drawing.Point(90, 285);
            this.textBoxTotalSize.Name = "textBoxTotalSize";
            this.textBoxTotalSize.ReadOnly = true;
            this.textBoxTotalSize.Size = new System.Drawing.Size(86, 19);
            this.textBoxTotalSize.TabIndex = 19;
            this.textBoxTotalSize.Text = "0";
            this.textBoxTotalSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxPacketCount
            // 
            this.textBoxPacketCount.BackColor = System.Drawing.SystemColors.ControlLight;
            this.textBoxPacketCount.Location = new System.Drawing.Point(90, 260);
            this.textBoxPacketCount.Name = "textBoxPacketCount";
            this.textBoxPacketCount.ReadOnly = true;
            this.textBoxPacketCount.Size = new System.Drawing.Size(86, 19);
            this.textBoxPacketCount.TabIndex = 17;
            this.textBoxPacketCount.Text = "0";
            this.textBoxPacketCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxPayloadSize
            // 
            this.textBoxPayloadSize.BackColor = System.Drawing.SystemColors.ControlLight;
            this.textBoxPayloadSize.Location = new System.Drawing.Point(90, 235);
            this.textBoxPayloadSize.Name = "textBoxPayloadSize";
            this.textBoxPayloadSize.ReadOnly = true;
            this.textBoxPayloadSize.Size = new System.Drawing.Size(86, 19);
            this.textBoxPayloadSize.TabIndex = 15;
            this.textBoxPayloadSize.Text = "0";
            this.textBoxPayloadSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelInterface
            // 
            labelInterface.AutoSize = true;
            labelInterface.Location = new System.Drawing.Point(8, 31);
            labelInterface.Name = "Interface";
            labelInterface.Size = new System.Drawing.Size(50, 12);
            labelInterface.TabIndex = 22;
            labelInterface.Text = "Interface";
            // 
            // comboBoxInterfaceType
            // 
            this.comboBoxInterfaceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInterfaceType.FormattingEnabled = true;
            this.comboBoxInterfaceType.Location = new System.Drawing.Point(90, 28);
            this.comboBoxInterfaceType.Name = "comboBoxInterfaceType";
            this.comboBoxInterfaceType.Size = new System.Drawing.Size(90, 20);
            this.comboBoxInterfaceType.TabIndex = 23;
            this.comboBoxInterfaceType.SelectedIndexChanged += new System.EventHandler(this.comboBoxInterfaceType_SelectedIndexChanged);
            this.comboBoxInterfaceType.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.comboBoxInterfaceType_Format);
            // 
            // CameraParamCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelBorder);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CameraParamCtrl";
            this.Size = new System.Drawing.Size(213, 391);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPacketSize)).EndInit();
            this.panelBorder.ResumeLayout(false);
            this.panelBorder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGevSCPD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGevSCFTD)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.NumericUpDown numericUpDownWidth;
        private System.Windows.Forms.NumericUpDown numericUpDownHeight;
        private System.Windows.Forms.ComboBox comboBoxPixelFormat;
        private System.Windows.Forms.NumericUpDown numericUpDownPacketSize;
        private System.Windows.Forms.CheckBox checkBoxExtendedID;
        private System.Windows.Forms.Label labelCameraName;
        private System.Windows.Forms.Panel panelBorder;
        private System.Windows.Forms.NumericUpDown numericUpDownGevSCPD;
        private System.Windows.Forms.NumericUpDown numericUpDownGevSCFTD;
        private System.Windows.Forms.TextBox textBoxTheoreticalMaximumFrameRate;
        private System.Windows.Forms.TextBox textBoxTotalSize;
        private System.Windows.Forms.TextBox textBoxPacketCount;
        private System.Windows.Forms.TextBox textBoxPayloadSize;
        private System.Windows.Forms.ComboBox comboBoxInterfaceType;
    }
}
