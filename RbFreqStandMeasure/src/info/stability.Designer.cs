namespace Raldeza.Renvovio.RbFreqStandMeasure.info
{
    partial class stability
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.label_title = new System.Windows.Forms.Label();
            label_result = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_title
            // 
            this.label_title.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label_title.Location = new System.Drawing.Point(0, 0);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(80, 26);
            this.label_title.TabIndex = 0;
            this.label_title.Text = "稳定度：";
            this.label_title.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_result
            // 
            label_result.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            label_result.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(132)))), ((int)(((byte)(215)))));
            label_result.Location = new System.Drawing.Point(80, 0);
            label_result.Name = "label_result";
            label_result.Size = new System.Drawing.Size(220, 26);
            label_result.TabIndex = 1;
            label_result.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stability
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(label_result);
            this.Controls.Add(this.label_title);
            this.Name = "stability";
            this.Size = new System.Drawing.Size(300, 26);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_title;
        /// <summary>
        /// 结果，静态以便 DetectionHelper 在重新检测后更新
        /// </summary>
        public static System.Windows.Forms.Label label_result;
    }
}
