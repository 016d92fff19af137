using CCWin.SkinClass;
namespace CCWin.SkinControl
{
    partial class SkinMonthCalendar
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lb_date; //日期文本
        private SkinButton btn_reset;//关闭按钮
        private System.Windows.Forms.Label lb_year;  //年月文本
        private System.Windows.Forms.Label lb_YearMenuLeft;  //年左
        private System.Windows.Forms.Label lb_MonthMenuLeft;  //月左
        private System.Windows.Forms.Label lb_MonthMenuRight;  //月右
        private System.Windows.Forms.Label lb_YearMenuRight;  //年右
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SkinMonthCalendar));
            this.lb_date = new System.Windows.Forms.Label();
            this.lb_year = new System.Windows.Forms.Label();
            this.lb_YearMenuLeft = new System.Windows.Forms.Label();
            this.lb_MonthMenuLeft = new System.Windows.Forms.Label();
            this.lb_MonthMenuRight = new System.Windows.Forms.Label();
            this.lb_YearMenuRight = new System.Windows.Forms.Label();
            this.btn_reset = new CCWin.SkinControl.SkinButton();
            this.SuspendLayout();
            // 
            // lb_date
            // 
            this.lb_date.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_date.Location = new System.Drawing.Point(0, 157);
            this.lb_date.Name = "lb_date";
            this.lb_date.Size = new System.Drawing.Size(180, 18);
            this.lb_date.TabIndex = 0;
            this.lb_date.Text = "label1";
            this.lb_date.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_year
            // 
            this.lb_year.AutoSize = true;
            this.lb_year.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_year.Location = new System.Drawing.Point(44, 4);
            this.lb_year.Name = "CutDataTime";
            this.lb_year.Size = new System.Drawing.Size(67, 17);
            this.lb_year.TabIndex = 2;
            this.lb_year.Text = "2011年2月";
            // 
            // lb_YearMenuLeft
            // 
            this.lb_YearMenuLeft.BackColor = System.Drawing.Color.Transparent;
            this.lb_YearMenuLeft.Location = new System.Drawing.Point(5, 5);
            this.lb_YearMenuLeft.Name = "BtnYeayLeft";
            this.lb_YearMenuLeft.Size = new System.Drawing.Size(13, 13);
            this.lb_YearMenuLeft.TabIndex = 3;
            this.lb_YearMenuLeft.Click += new System.EventHandler(this.btn_YearMenuLeft_Click);
            this.lb_YearMenuLeft.MouseEnter += new System.EventHandler(this.enterYearLeft);
            this.lb_YearMenuLeft.MouseLeave += new System.EventHandler(this.leaveYearLeft);
            // 
            // lb_MonthMenuLeft
            // 
            this.lb_MonthMenuLeft.BackColor = System.Drawing.Color.Transparent;
            this.lb_MonthMenuLeft.Location = new System.Drawing.Point(23, 5);
            this.lb_MonthMenuLeft.Name = "BtnMonthLeft";
            this.lb_MonthMenuLeft.Size = new System.Drawing.Size(13, 13);
            this.lb_MonthMenuLeft.TabIndex = 4;
            this.lb_MonthMenuLeft.Click += new System.EventHandler(this.btn_MonthMenuLeft_Click);
            this.lb_MonthMenuLeft.MouseEnter += new System.EventHandler(this.enterMonthLeft);
            this.lb_MonthMenuLeft.MouseLeave += new System.EventHandler(this.leaveMonthLeft);
            // 
            // lb_MonthMenuRight
            // 
            this.lb_MonthMenuRight.BackColor = System.Drawing.Color.Transparent;
            this.lb_MonthMenuRight.Location = new System.Drawing.Point(124, 5);
            this.lb_MonthMenuRight.Name = "BtnMonthRight";
            this.lb_MonthMenuRight.Size = new System.Drawing.Size(13, 13);
            this.lb_MonthMenuRight.TabIndex = 5;
            this.lb_MonthMenuRight.Click += new System.EventHandler(this.btn_MonthMenuRight_Click);
            this.lb_MonthMenuRight.MouseEnter += new System.EventHandler(this.enterMonthRight);
            this.lb_MonthMenuRight.MouseLeave += new System.EventHandler(this.leaveMonthRight);
            // 
            // lb_YearMenuRight
            // 
            this.lb_YearMenuRight.BackColor = System.Drawing.Color.Transparent;
            this.lb_YearMenuRight.Location = new System.Drawing.Point(141, 5);
            this.lb_YearMenuRight.Name = "BtnYeayRight";
            this.lb_YearMenuRight.Size = new System.Drawing.Size(13, 13);
            this.lb_YearMenuRight.TabIndex = 6;
            this.lb_YearMenuRight.Click += new System.EventHandler(this.btn_YearMenuRight_Click);
            this.lb_YearMenuRight.MouseEnter += new System.EventHandler(this.enterYearRight);
            this.lb_YearMenuRight.MouseLeave += new System.EventHandler(this.leaveYearRight);
            // 
            // btn_reset
            // 
            this.btn_reset.BackColor = System.Drawing.Color.Transparent;
            this.btn_reset.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_reset.DownBack = ((System.Drawing.Image)(resources.GetObject("CloseBtn.DownBack")));
            this.btn_reset.DrawType = DrawStyle.Img;
            this.btn_reset.Location = new System.Drawing.Point(159, 3);
            this.btn_reset.MouseBack = ((System.Drawing.Image)(resources.GetObject("CloseBtn.MouseBack")));
            this.btn_reset.Name = "CloseBtn";
            this.btn_reset.NormlBack = ((System.Drawing.Image)(resources.GetObject("CloseBtn.NormlBack")));
            this.btn_reset.Size = new System.Drawing.Size(16, 16);
            this.btn_reset.TabIndex = 1;
            this.btn_reset.UseVisualStyleBackColor = true;
            this.btn_reset.Click += new System.EventHandler(this.btn_reset_Click);
            this.btn_reset.MouseEnter += new System.EventHandler(this.btn_reset_MouseEnter);
            this.btn_reset.MouseLeave += new System.EventHandler(this.btn_reset_MouseLeave);
            // 
            // SkinMonthCalendar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lb_YearMenuRight);
            this.Controls.Add(this.lb_MonthMenuRight);
            this.Controls.Add(this.lb_MonthMenuLeft);
            this.Controls.Add(this.lb_YearMenuLeft);
            this.Controls.Add(this.lb_year);
            this.Controls.Add(this.btn_reset);
            this.Controls.Add(this.lb_date);
            this.Name = "SkinMonthCalendar";
            this.Size = new System.Drawing.Size(180, 180);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
