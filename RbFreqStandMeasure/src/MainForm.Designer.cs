namespace Raldeza.Renvovio.RbFreqStandMeasure
{
    partial class MainForm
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
            this.panel_nav = new System.Windows.Forms.Panel();
            this.btnCounter = new Raldeza.Renvovio.RbFreqStandMeasure.RoundButton();
            this.btnInfo = new Raldeza.Renvovio.RbFreqStandMeasure.RoundButton();
            this.btnHome = new Raldeza.Renvovio.RbFreqStandMeasure.RoundButton();
            this.labelTitle = new System.Windows.Forms.Label();
            this.panel_content = new System.Windows.Forms.Panel();
            this.panel_nav.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_nav
            // 
            this.panel_nav.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(132)))), ((int)(((byte)(215)))));
            this.panel_nav.Controls.Add(this.btnCounter);
            this.panel_nav.Controls.Add(this.btnInfo);
            this.panel_nav.Controls.Add(this.btnHome);
            this.panel_nav.Controls.Add(this.labelTitle);
            this.panel_nav.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_nav.Location = new System.Drawing.Point(0, 0);
            this.panel_nav.Name = "panel_nav";
            this.panel_nav.Size = new System.Drawing.Size(1024, 50);
            this.panel_nav.TabIndex = 0;
            // 
            // btnHome
            // 
            this.btnHome.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnHome.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHome.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(111)))), ((int)(((byte)(198)))));
            this.btnHome.Location = new System.Drawing.Point(600, 10);
            this.btnHome.Name = "btnHome";
            this.btnHome.Radius = 5;
            this.btnHome.Size = new System.Drawing.Size(120, 30);
            this.btnHome.TabIndex = 1;
            this.btnHome.Text = "首页";
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // btnInfo
            // 
            this.btnInfo.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInfo.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(111)))), ((int)(((byte)(198)))));
            this.btnInfo.Location = new System.Drawing.Point(735, 10);
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Radius = 5;
            this.btnInfo.Size = new System.Drawing.Size(120, 30);
            this.btnInfo.TabIndex = 2;
            this.btnInfo.Text = "检测信息";
            this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
            // 
            // btnCounter
            // 
            this.btnCounter.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnCounter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCounter.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(111)))), ((int)(((byte)(198)))));
            this.btnCounter.Location = new System.Drawing.Point(870, 10);
            this.btnCounter.Name = "btnCounter";
            this.btnCounter.Radius = 5;
            this.btnCounter.Size = new System.Drawing.Size(120, 30);
            this.btnCounter.TabIndex = 3;
            this.btnCounter.Text = "计数器检定";
            this.btnCounter.Click += new System.EventHandler(this.btnCounter_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(20, 10);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(400, 30);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "铷原子频标检测系统";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_content
            // 
            this.panel_content.Location = new System.Drawing.Point(0, 50);
            this.panel_content.Name = "panel_content";
            this.panel_content.Size = new System.Drawing.Size(1024, 654);
            this.panel_content.TabIndex = 1;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 704);
            this.Controls.Add(this.panel_content);
            this.Controls.Add(this.panel_nav);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "铷原子频标检测系统";
            this.panel_nav.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_nav;
        private Raldeza.Renvovio.RbFreqStandMeasure.RoundButton btnHome;
        private Raldeza.Renvovio.RbFreqStandMeasure.RoundButton btnInfo;
        private Raldeza.Renvovio.RbFreqStandMeasure.RoundButton btnCounter;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Panel panel_content;
    }
}
