namespace Raldeza.Renvovio.RbFreqStandMeasure.home
{
    partial class SetDevTestDlg
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label_devName = new System.Windows.Forms.Label();
            this.text_devName = new System.Windows.Forms.TextBox();
            this.label_devType = new System.Windows.Forms.Label();
            this.text_devType = new System.Windows.Forms.TextBox();
            this.label_devCode = new System.Windows.Forms.Label();
            this.text_devCode = new System.Windows.Forms.TextBox();
            this.label_customerName = new System.Windows.Forms.Label();
            this.text_customerName = new System.Windows.Forms.TextBox();
            this.label_customerDev = new System.Windows.Forms.Label();
            this.text_customerDev = new System.Windows.Forms.TextBox();
            this.comboBox_device = new System.Windows.Forms.ComboBox();
            this.label_channelNo = new System.Windows.Forms.Label();
            this.text_channelNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btn_dropChannel = new System.Windows.Forms.Button();
            this.comboBox_channelNo = new System.Windows.Forms.ComboBox();
            this.label_startTime = new System.Windows.Forms.Label();
            this.timePicker_startTime = new System.Windows.Forms.DateTimePicker();
            this.label_endTime = new System.Windows.Forms.Label();
            this.timePicker_endTime = new System.Windows.Forms.DateTimePicker();
            this.label_stability = new System.Windows.Forms.Label();
            this.checkBox_stability1 = new System.Windows.Forms.CheckBox();
            this.checkBox_stability10 = new System.Windows.Forms.CheckBox();
            this.checkBox_stability20 = new System.Windows.Forms.CheckBox();
            this.checkBox_stability100 = new System.Windows.Forms.CheckBox();
            this.checkBox_accuracy = new System.Windows.Forms.CheckBox();
            this.checkBox_bootFeature = new System.Windows.Forms.CheckBox();
            this.checkBox_ageRate = new System.Windows.Forms.CheckBox();
            this.btnSave = new Raldeza.Renvovio.RbFreqStandMeasure.RoundButton();
            this.btnCancel = new Raldeza.Renvovio.RbFreqStandMeasure.RoundButton();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(132)))), ((int)(((byte)(215)))));
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.labelTitle);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(504, 32);
            this.panel1.TabIndex = 0;
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(10, 5);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(200, 23);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "设置检测";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnExit
            // 
            this.btnExit.BackgroundImage = global::Raldeza.Renvovio.RbFreqStandMeasure.Properties.Resources.icon_exit;
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnExit.FlatAppearance.BorderSize = 0;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Location = new System.Drawing.Point(473, 7);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(20, 20);
            this.btnExit.TabIndex = 1;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBox_device);
            this.groupBox1.Controls.Add(this.text_devName);
            this.groupBox1.Controls.Add(this.label_devName);
            this.groupBox1.Controls.Add(this.text_devType);
            this.groupBox1.Controls.Add(this.label_devType);
            this.groupBox1.Controls.Add(this.text_devCode);
            this.groupBox1.Controls.Add(this.label_devCode);
            this.groupBox1.Controls.Add(this.text_customerName);
            this.groupBox1.Controls.Add(this.label_customerName);
            this.groupBox1.Controls.Add(this.text_customerDev);
            this.groupBox1.Controls.Add(this.label_customerDev);
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(20, 42);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(464, 130);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "仪器信息";
            // 
            // label_devName
            // 
            this.label_devName.Location = new System.Drawing.Point(10, 25);
            this.label_devName.Name = "label_devName";
            this.label_devName.Size = new System.Drawing.Size(75, 26);
            this.label_devName.TabIndex = 0;
            this.label_devName.Text = "仪器名称";
            this.label_devName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // text_devName
            // 
            this.text_devName.Location = new System.Drawing.Point(90, 25);
            this.text_devName.Name = "text_devName";
            this.text_devName.ReadOnly = true;
            this.text_devName.Size = new System.Drawing.Size(140, 26);
            this.text_devName.TabIndex = 1;
            // 
            // label_devType
            // 
            this.label_devType.Location = new System.Drawing.Point(235, 25);
            this.label_devType.Name = "label_devType";
            this.label_devType.Size = new System.Drawing.Size(75, 26);
            this.label_devType.TabIndex = 2;
            this.label_devType.Text = "仪器类型";
            this.label_devType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // text_devType
            // 
            this.text_devType.Location = new System.Drawing.Point(315, 25);
            this.text_devType.Name = "text_devType";
            this.text_devType.ReadOnly = true;
            this.text_devType.Size = new System.Drawing.Size(140, 26);
            this.text_devType.TabIndex = 3;
            // 
            // label_devCode
            // 
            this.label_devCode.Location = new System.Drawing.Point(10, 60);
            this.label_devCode.Name = "label_devCode";
            this.label_devCode.Size = new System.Drawing.Size(75, 26);
            this.label_devCode.TabIndex = 4;
            this.label_devCode.Text = "仪器编号";
            this.label_devCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // text_devCode
            // 
            this.text_devCode.Location = new System.Drawing.Point(90, 60);
            this.text_devCode.Name = "text_devCode";
            this.text_devCode.ReadOnly = true;
            this.text_devCode.Size = new System.Drawing.Size(140, 26);
            this.text_devCode.TabIndex = 5;
            // 
            // label_customerName
            // 
            this.label_customerName.Location = new System.Drawing.Point(235, 60);
            this.label_customerName.Name = "label_customerName";
            this.label_customerName.Size = new System.Drawing.Size(75, 26);
            this.label_customerName.TabIndex = 6;
            this.label_customerName.Text = "联系人";
            this.label_customerName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // text_customerName
            // 
            this.text_customerName.Location = new System.Drawing.Point(315, 60);
            this.text_customerName.Name = "text_customerName";
            this.text_customerName.ReadOnly = true;
            this.text_customerName.Size = new System.Drawing.Size(140, 26);
            this.text_customerName.TabIndex = 7;
            // 
            // label_customerDev
            // 
            this.label_customerDev.Location = new System.Drawing.Point(10, 95);
            this.label_customerDev.Name = "label_customerDev";
            this.label_customerDev.Size = new System.Drawing.Size(75, 26);
            this.label_customerDev.TabIndex = 8;
            this.label_customerDev.Text = "送检单位";
            this.label_customerDev.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // text_customerDev
            // 
            this.text_customerDev.Location = new System.Drawing.Point(90, 95);
            this.text_customerDev.Name = "text_customerDev";
            this.text_customerDev.ReadOnly = true;
            this.text_customerDev.Size = new System.Drawing.Size(365, 26);
            this.text_customerDev.TabIndex = 9;
            // 
            // comboBox_device
            // 
            this.comboBox_device.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_device.Location = new System.Drawing.Point(90, 25);
            this.comboBox_device.Name = "comboBox_device";
            this.comboBox_device.Size = new System.Drawing.Size(140, 26);
            this.comboBox_device.TabIndex = 10;
            this.comboBox_device.Visible = false;
            this.comboBox_device.SelectedIndexChanged += new System.EventHandler(this.comboBox_device_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btn_dropChannel);
            this.groupBox2.Controls.Add(this.text_channelNo);
            this.groupBox2.Controls.Add(this.comboBox_channelNo);
            this.groupBox2.Controls.Add(this.label_channelNo);
            this.groupBox2.Controls.Add(this.timePicker_startTime);
            this.groupBox2.Controls.Add(this.label_startTime);
            this.groupBox2.Controls.Add(this.timePicker_endTime);
            this.groupBox2.Controls.Add(this.label_endTime);
            this.groupBox2.Controls.Add(this.label_stability);
            this.groupBox2.Controls.Add(this.checkBox_stability1);
            this.groupBox2.Controls.Add(this.checkBox_stability10);
            this.groupBox2.Controls.Add(this.checkBox_stability20);
            this.groupBox2.Controls.Add(this.checkBox_stability100);
            this.groupBox2.Controls.Add(this.checkBox_accuracy);
            this.groupBox2.Controls.Add(this.checkBox_bootFeature);
            this.groupBox2.Controls.Add(this.checkBox_ageRate);
            this.groupBox2.Enabled = false;
            this.groupBox2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.groupBox2.Location = new System.Drawing.Point(20, 182);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(464, 200);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "检测设置";
            // 
            // label_channelNo
            // 
            this.label_channelNo.Location = new System.Drawing.Point(10, 25);
            this.label_channelNo.Name = "label_channelNo";
            this.label_channelNo.Size = new System.Drawing.Size(75, 26);
            this.label_channelNo.TabIndex = 0;
            this.label_channelNo.Text = "检测通道";
            this.label_channelNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // text_channelNo
            // 
            this.text_channelNo.Border.Class = "TextBoxBorder";
            this.text_channelNo.Border.CornerDiameter = 5;
            this.text_channelNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.text_channelNo.Location = new System.Drawing.Point(90, 25);
            this.text_channelNo.Name = "text_channelNo";
            this.text_channelNo.PreventEnterBeep = true;
            this.text_channelNo.ReadOnly = true;
            this.text_channelNo.Size = new System.Drawing.Size(122, 26);
            this.text_channelNo.TabIndex = 1;
            // 
            // btn_dropChannel
            // 
            this.btn_dropChannel.BackColor = System.Drawing.Color.White;
            this.btn_dropChannel.FlatAppearance.BorderSize = 0;
            this.btn_dropChannel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_dropChannel.Location = new System.Drawing.Point(212, 26);
            this.btn_dropChannel.Margin = new System.Windows.Forms.Padding(0);
            this.btn_dropChannel.Name = "btn_dropChannel";
            this.btn_dropChannel.Size = new System.Drawing.Size(18, 24);
            this.btn_dropChannel.TabIndex = 2;
            this.btn_dropChannel.Text = "﹀";
            this.btn_dropChannel.UseVisualStyleBackColor = false;
            this.btn_dropChannel.Click += new System.EventHandler(this.btn_dropChannel_Click);
            // 
            // comboBox_channelNo
            // 
            this.comboBox_channelNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_channelNo.Location = new System.Drawing.Point(90, 25);
            this.comboBox_channelNo.Name = "comboBox_channelNo";
            this.comboBox_channelNo.Size = new System.Drawing.Size(140, 26);
            this.comboBox_channelNo.TabIndex = 3;
            this.comboBox_channelNo.SelectedIndexChanged += new System.EventHandler(this.comboBox_channelNo_SelectedIndexChanged);
            // 
            // label_startTime
            // 
            this.label_startTime.Location = new System.Drawing.Point(10, 60);
            this.label_startTime.Name = "label_startTime";
            this.label_startTime.Size = new System.Drawing.Size(75, 26);
            this.label_startTime.TabIndex = 4;
            this.label_startTime.Text = "开始时间";
            this.label_startTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timePicker_startTime
            // 
            this.timePicker_startTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.timePicker_startTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.timePicker_startTime.Location = new System.Drawing.Point(90, 60);
            this.timePicker_startTime.Name = "timePicker_startTime";
            this.timePicker_startTime.Size = new System.Drawing.Size(200, 26);
            this.timePicker_startTime.TabIndex = 5;
            // 
            // label_endTime
            // 
            this.label_endTime.Location = new System.Drawing.Point(10, 95);
            this.label_endTime.Name = "label_endTime";
            this.label_endTime.Size = new System.Drawing.Size(75, 26);
            this.label_endTime.TabIndex = 6;
            this.label_endTime.Text = "结束时间";
            this.label_endTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timePicker_endTime
            // 
            this.timePicker_endTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.timePicker_endTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.timePicker_endTime.Location = new System.Drawing.Point(90, 95);
            this.timePicker_endTime.Name = "timePicker_endTime";
            this.timePicker_endTime.Size = new System.Drawing.Size(200, 26);
            this.timePicker_endTime.TabIndex = 7;
            // 
            // label_stability
            // 
            this.label_stability.Location = new System.Drawing.Point(10, 130);
            this.label_stability.Name = "label_stability";
            this.label_stability.Size = new System.Drawing.Size(75, 26);
            this.label_stability.TabIndex = 8;
            this.label_stability.Text = "稳定度";
            this.label_stability.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBox_stability1
            // 
            this.checkBox_stability1.Location = new System.Drawing.Point(90, 130);
            this.checkBox_stability1.Name = "checkBox_stability1";
            this.checkBox_stability1.Size = new System.Drawing.Size(60, 26);
            this.checkBox_stability1.TabIndex = 9;
            this.checkBox_stability1.Text = "1s";
            this.checkBox_stability1.UseVisualStyleBackColor = true;
            // 
            // checkBox_stability10
            // 
            this.checkBox_stability10.Location = new System.Drawing.Point(155, 130);
            this.checkBox_stability10.Name = "checkBox_stability10";
            this.checkBox_stability10.Size = new System.Drawing.Size(60, 26);
            this.checkBox_stability10.TabIndex = 10;
            this.checkBox_stability10.Text = "10s";
            this.checkBox_stability10.UseVisualStyleBackColor = true;
            // 
            // checkBox_stability20
            // 
            this.checkBox_stability20.Location = new System.Drawing.Point(220, 130);
            this.checkBox_stability20.Name = "checkBox_stability20";
            this.checkBox_stability20.Size = new System.Drawing.Size(60, 26);
            this.checkBox_stability20.TabIndex = 11;
            this.checkBox_stability20.Text = "20s";
            this.checkBox_stability20.UseVisualStyleBackColor = true;
            // 
            // checkBox_stability100
            // 
            this.checkBox_stability100.Location = new System.Drawing.Point(285, 130);
            this.checkBox_stability100.Name = "checkBox_stability100";
            this.checkBox_stability100.Size = new System.Drawing.Size(70, 26);
            this.checkBox_stability100.TabIndex = 12;
            this.checkBox_stability100.Text = "100s";
            this.checkBox_stability100.UseVisualStyleBackColor = true;
            // 
            // checkBox_accuracy
            // 
            this.checkBox_accuracy.Location = new System.Drawing.Point(90, 162);
            this.checkBox_accuracy.Name = "checkBox_accuracy";
            this.checkBox_accuracy.Size = new System.Drawing.Size(80, 26);
            this.checkBox_accuracy.TabIndex = 13;
            this.checkBox_accuracy.Text = "准确度";
            this.checkBox_accuracy.UseVisualStyleBackColor = true;
            // 
            // checkBox_bootFeature
            // 
            this.checkBox_bootFeature.Location = new System.Drawing.Point(180, 162);
            this.checkBox_bootFeature.Name = "checkBox_bootFeature";
            this.checkBox_bootFeature.Size = new System.Drawing.Size(95, 26);
            this.checkBox_bootFeature.TabIndex = 14;
            this.checkBox_bootFeature.Text = "开机特性";
            this.checkBox_bootFeature.UseVisualStyleBackColor = true;
            // 
            // checkBox_ageRate
            // 
            this.checkBox_ageRate.Location = new System.Drawing.Point(285, 162);
            this.checkBox_ageRate.Name = "checkBox_ageRate";
            this.checkBox_ageRate.Size = new System.Drawing.Size(95, 26);
            this.checkBox_ageRate.TabIndex = 15;
            this.checkBox_ageRate.Text = "日老化率";
            this.checkBox_ageRate.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(111)))), ((int)(((byte)(198)))));
            this.btnSave.Location = new System.Drawing.Point(130, 395);
            this.btnSave.Name = "btnSave";
            this.btnSave.Radius = 5;
            this.btnSave.Size = new System.Drawing.Size(120, 30);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "开始检测";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(111)))), ((int)(((byte)(198)))));
            this.btnCancel.Location = new System.Drawing.Point(270, 395);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Radius = 5;
            this.btnCancel.Size = new System.Drawing.Size(120, 30);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SetDevTestDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(504, 440);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SetDevTestDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置检测";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SetDevTestDlg_FormClosed);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.GroupBox groupBox1;
        protected System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label_devName;
        public System.Windows.Forms.TextBox text_devName;
        private System.Windows.Forms.Label label_devType;
        public System.Windows.Forms.TextBox text_devType;
        private System.Windows.Forms.Label label_devCode;
        public System.Windows.Forms.TextBox text_devCode;
        private System.Windows.Forms.Label label_customerName;
        public System.Windows.Forms.TextBox text_customerName;
        private System.Windows.Forms.Label label_customerDev;
        public System.Windows.Forms.TextBox text_customerDev;
        protected System.Windows.Forms.ComboBox comboBox_device;
        private System.Windows.Forms.Label label_channelNo;
        protected DevComponents.DotNetBar.Controls.TextBoxX text_channelNo;
        protected System.Windows.Forms.Button btn_dropChannel;
        protected System.Windows.Forms.ComboBox comboBox_channelNo;
        private System.Windows.Forms.Label label_startTime;
        protected System.Windows.Forms.DateTimePicker timePicker_startTime;
        private System.Windows.Forms.Label label_endTime;
        protected System.Windows.Forms.DateTimePicker timePicker_endTime;
        private System.Windows.Forms.Label label_stability;
        protected System.Windows.Forms.CheckBox checkBox_stability1;
        protected System.Windows.Forms.CheckBox checkBox_stability10;
        protected System.Windows.Forms.CheckBox checkBox_stability20;
        protected System.Windows.Forms.CheckBox checkBox_stability100;
        protected System.Windows.Forms.CheckBox checkBox_accuracy;
        protected System.Windows.Forms.CheckBox checkBox_bootFeature;
        protected System.Windows.Forms.CheckBox checkBox_ageRate;
        protected Raldeza.Renvovio.RbFreqStandMeasure.RoundButton btnSave;
        private Raldeza.Renvovio.RbFreqStandMeasure.RoundButton btnCancel;
    }
}
