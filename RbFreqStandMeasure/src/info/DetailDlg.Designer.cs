namespace Raldeza.Renvovio.RbFreqStandMeasure.info
{
    partial class DetailDlg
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label_devName = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label_devType = new System.Windows.Forms.Label();
            this.label_run = new System.Windows.Forms.Label();
            this.comboBox_run = new System.Windows.Forms.ComboBox();
            this.label_type = new System.Windows.Forms.Label();
            this.comboBox_type = new System.Windows.Forms.ComboBox();
            dataGridView = new System.Windows.Forms.DataGridView();
            this.stability1 = new Raldeza.Renvovio.RbFreqStandMeasure.info.stability();
            this.accuracy1 = new Raldeza.Renvovio.RbFreqStandMeasure.info.accuracy();
            this.label_itemResult = new System.Windows.Forms.Label();
            label_redetecting = new System.Windows.Forms.Label();
            this.btn_reDetec = new Raldeza.Renvovio.RbFreqStandMeasure.RoundButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(132)))), ((int)(((byte)(215)))));
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.labelTitle);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(640, 32);
            this.panel1.TabIndex = 0;
            // 
            // btnExit
            // 
            this.btnExit.BackgroundImage = global::Raldeza.Renvovio.RbFreqStandMeasure.Properties.Resources.icon_exit;
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnExit.FlatAppearance.BorderSize = 0;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Location = new System.Drawing.Point(609, 7);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(20, 20);
            this.btnExit.TabIndex = 1;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(10, 5);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(200, 23);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "检测详情";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(20, 45);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 26);
            this.label9.TabIndex = 2;
            this.label9.Text = "仪器名称：";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_devName
            // 
            this.label_devName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label_devName.Location = new System.Drawing.Point(100, 45);
            this.label_devName.Name = "label_devName";
            this.label_devName.Size = new System.Drawing.Size(180, 26);
            this.label_devName.TabIndex = 3;
            this.label_devName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(300, 45);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 26);
            this.label8.TabIndex = 4;
            this.label8.Text = "仪器类型：";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_devType
            // 
            this.label_devType.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label_devType.Location = new System.Drawing.Point(380, 45);
            this.label_devType.Name = "label_devType";
            this.label_devType.Size = new System.Drawing.Size(180, 26);
            this.label_devType.TabIndex = 5;
            this.label_devType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_run
            // 
            this.label_run.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label_run.Location = new System.Drawing.Point(20, 80);
            this.label_run.Name = "label_run";
            this.label_run.Size = new System.Drawing.Size(80, 26);
            this.label_run.TabIndex = 6;
            this.label_run.Text = "检测记录：";
            this.label_run.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_run
            // 
            this.comboBox_run.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_run.Location = new System.Drawing.Point(100, 80);
            this.comboBox_run.Name = "comboBox_run";
            this.comboBox_run.Size = new System.Drawing.Size(330, 26);
            this.comboBox_run.TabIndex = 7;
            this.comboBox_run.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // label_type
            // 
            this.label_type.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label_type.Location = new System.Drawing.Point(440, 80);
            this.label_type.Name = "label_type";
            this.label_type.Size = new System.Drawing.Size(50, 26);
            this.label_type.TabIndex = 8;
            this.label_type.Text = "项目：";
            this.label_type.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_type
            // 
            this.comboBox_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_type.Location = new System.Drawing.Point(490, 80);
            this.comboBox_type.Name = "comboBox_type";
            this.comboBox_type.Size = new System.Drawing.Size(120, 26);
            this.comboBox_type.TabIndex = 9;
            this.comboBox_type.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // dataGridView
            // 
            dataGridView.AllowUserToAddRows = false;
            dataGridView.AllowUserToDeleteRows = false;
            dataGridView.AllowUserToResizeRows = false;
            dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dataGridView.Location = new System.Drawing.Point(20, 120);
            dataGridView.Name = "dataGridView";
            dataGridView.ReadOnly = true;
            dataGridView.RowHeadersVisible = false;
            dataGridView.Size = new System.Drawing.Size(600, 300);
            dataGridView.TabIndex = 10;
            // 
            // stability1
            // 
            this.stability1.Location = new System.Drawing.Point(20, 430);
            this.stability1.Name = "stability1";
            this.stability1.Size = new System.Drawing.Size(300, 26);
            this.stability1.TabIndex = 11;
            // 
            // accuracy1
            // 
            this.accuracy1.Location = new System.Drawing.Point(20, 430);
            this.accuracy1.Name = "accuracy1";
            this.accuracy1.Size = new System.Drawing.Size(300, 26);
            this.accuracy1.TabIndex = 12;
            this.accuracy1.Visible = false;
            // 
            // label_itemResult
            // 
            this.label_itemResult.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label_itemResult.Location = new System.Drawing.Point(20, 430);
            this.label_itemResult.Name = "label_itemResult";
            this.label_itemResult.Size = new System.Drawing.Size(400, 26);
            this.label_itemResult.TabIndex = 13;
            this.label_itemResult.Visible = false;
            // 
            // label_redetecting
            // 
            label_redetecting.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            label_redetecting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(152)))), ((int)(((byte)(0)))));
            label_redetecting.Location = new System.Drawing.Point(330, 430);
            label_redetecting.Name = "label_redetecting";
            label_redetecting.Size = new System.Drawing.Size(290, 26);
            label_redetecting.TabIndex = 14;
            label_redetecting.Text = "正在重新检测，请稍候…";
            label_redetecting.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label_redetecting.Visible = false;
            // 
            // btn_reDetec
            // 
            this.btn_reDetec.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_reDetec.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_reDetec.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(111)))), ((int)(((byte)(198)))));
            this.btn_reDetec.Location = new System.Drawing.Point(260, 470);
            this.btn_reDetec.Name = "btn_reDetec";
            this.btn_reDetec.Radius = 5;
            this.btn_reDetec.Size = new System.Drawing.Size(120, 30);
            this.btn_reDetec.TabIndex = 15;
            this.btn_reDetec.Text = "重新检测";
            this.btn_reDetec.UseVisualStyleBackColor = true;
            this.btn_reDetec.Click += new System.EventHandler(this.btn_reDetec_Click);
            // 
            // DetailDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(640, 515);
            this.Controls.Add(this.btn_reDetec);
            this.Controls.Add(label_redetecting);
            this.Controls.Add(this.label_itemResult);
            this.Controls.Add(this.accuracy1);
            this.Controls.Add(this.stability1);
            this.Controls.Add(dataGridView);
            this.Controls.Add(this.comboBox_type);
            this.Controls.Add(this.label_type);
            this.Controls.Add(this.comboBox_run);
            this.Controls.Add(this.label_run);
            this.Controls.Add(this.label_devType);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label_devName);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DetailDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "检测详情";
            this.Load += new System.EventHandler(this.DetailDlg_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DetailDlg_FormClosed);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(dataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.Label label_devName;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.Label label_devType;
        private System.Windows.Forms.Label label_run;
        private System.Windows.Forms.ComboBox comboBox_run;
        private System.Windows.Forms.Label label_type;
        private System.Windows.Forms.ComboBox comboBox_type;
        /// <summary>
        /// 测量数据：Cells[2] 为相对频率偏差，Cells[3] 为 r_detection 的 ID；静态以便 DetectionHelper 重新检测后更新
        /// </summary>
        public static System.Windows.Forms.DataGridView dataGridView;
        private Raldeza.Renvovio.RbFreqStandMeasure.info.stability stability1;
        private Raldeza.Renvovio.RbFreqStandMeasure.info.accuracy accuracy1;
        private System.Windows.Forms.Label label_itemResult;
        /// <summary>
        /// 重新检测进行中的提示，DetectionHelper.updateView 隐藏它
        /// </summary>
        public static System.Windows.Forms.Label label_redetecting;
        private Raldeza.Renvovio.RbFreqStandMeasure.RoundButton btn_reDetec;
    }
}
