namespace CCWin.SkinControl
{
    partial class PassKey
    {
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.skinButton1 = new CCWin.SkinControl.SkinButton();
            this.btnCapsLock = new CCWin.SkinControl.SkinButton();
            this.skinButton3 = new CCWin.SkinControl.SkinButton();
            this.btnShift = new CCWin.SkinControl.SkinButton();
            this.skinButton5 = new CCWin.SkinControl.SkinButton();
            this.skinButton6 = new CCWin.SkinControl.SkinButton();
            this.skinButton7 = new CCWin.SkinControl.SkinButton();
            this.skinButton8 = new CCWin.SkinControl.SkinButton();
            this.skinButton9 = new CCWin.SkinControl.SkinButton();
            this.skinButton10 = new CCWin.SkinControl.SkinButton();
            this.skinButton11 = new CCWin.SkinControl.SkinButton();
            this.skinButton12 = new CCWin.SkinControl.SkinButton();
            this.skinButton13 = new CCWin.SkinControl.SkinButton();
            this.skinButton14 = new CCWin.SkinControl.SkinButton();
            this.skinButton15 = new CCWin.SkinControl.SkinButton();
            this.skinButton16 = new CCWin.SkinControl.SkinButton();
            this.skinButton17 = new CCWin.SkinControl.SkinButton();
            this.skinButton18 = new CCWin.SkinControl.SkinButton();
            this.skinButton19 = new CCWin.SkinControl.SkinButton();
            this.skinButton20 = new CCWin.SkinControl.SkinButton();
            this.skinButton21 = new CCWin.SkinControl.SkinButton();
            this.skinButton22 = new CCWin.SkinControl.SkinButton();
            this.skinButton23 = new CCWin.SkinControl.SkinButton();
            this.skinButton24 = new CCWin.SkinControl.SkinButton();
            this.skinButton25 = new CCWin.SkinControl.SkinButton();
            this.skinButton26 = new CCWin.SkinControl.SkinButton();
            this.skinButton27 = new CCWin.SkinControl.SkinButton();
            this.skinButton28 = new CCWin.SkinControl.SkinButton();
            this.skinButton29 = new CCWin.SkinControl.SkinButton();
            this.skinButton30 = new CCWin.SkinControl.SkinButton();
            this.skinButton31 = new CCWin.SkinControl.SkinButton();
            this.skinButton32 = new CCWin.SkinControl.SkinButton();
            this.skinButton33 = new CCWin.SkinControl.SkinButton();
            this.skinButton34 = new CCWin.SkinControl.SkinButton();
            this.skinButton35 = new CCWin.SkinControl.SkinButton();
            this.skinButton36 = new CCWin.SkinControl.SkinButton();
            this.skinButton37 = new CCWin.SkinControl.SkinButton();
            this.skinButton38 = new CCWin.SkinControl.SkinButton();
            this.skinButton39 = new CCWin.SkinControl.SkinButton();
            this.skinButton40 = new CCWin.SkinControl.SkinButton();
            this.skinButton41 = new CCWin.SkinControl.SkinButton();
            this.skinButton42 = new CCWin.SkinControl.SkinButton();
            this.skinButton43 = new CCWin.SkinControl.SkinButton();
            this.skinButton44 = new CCWin.SkinControl.SkinButton();
            this.skinButton45 = new CCWin.SkinControl.SkinButton();
            this.skinButton46 = new CCWin.SkinControl.SkinButton();
            this.skinButton47 = new CCWin.SkinControl.SkinButton();
            this.skinButton48 = new CCWin.SkinControl.SkinButton();
            this.skinButton49 = new CCWin.SkinControl.SkinButton();
            this.skinButton50 = new CCWin.SkinControl.SkinButton();
            this.skinButton51 = new CCWin.SkinControl.SkinButton();
            this.SuspendLayout();
            // 
            // skinButton1
            // 
            this.skinButton1.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton1.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton1.Location = new System.Drawing.Point(6, 8);
            this.skinButton1.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton1.Name = "skinButton1";
            this.skinButton1.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton1.Size = new System.Drawing.Size(24, 24);
            this.skinButton1.Tag = "1~`";
            this.skinButton1.Text = "`";
            this.skinButton1.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // btnCapsLock
            // 
            this.btnCapsLock.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.btnCapsLock.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.btnCapsLock.Location = new System.Drawing.Point(6, 60);
            this.btnCapsLock.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.btnCapsLock.Name = "btnCapsLock";
            this.btnCapsLock.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.btnCapsLock.Size = new System.Drawing.Size(44, 24);
            this.btnCapsLock.Tag = "3";
            this.btnCapsLock.Text = "Caps";
            this.toolTip1.SetToolTip(this.btnCapsLock, "大写锁定");
            this.btnCapsLock.Click += new System.EventHandler(this.btnCapsLock_Click);
            // 
            // skinButton3
            // 
            this.skinButton3.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton3.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton3.Location = new System.Drawing.Point(32, 8);
            this.skinButton3.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton3.Name = "skinButton3";
            this.skinButton3.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton3.Size = new System.Drawing.Size(24, 24);
            this.skinButton3.Tag = "1!1";
            this.skinButton3.Text = "1";
            this.skinButton3.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // btnShift
            // 
            this.btnShift.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.btnShift.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.btnShift.Location = new System.Drawing.Point(6, 86);
            this.btnShift.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.btnShift.Name = "btnShift";
            this.btnShift.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.btnShift.Size = new System.Drawing.Size(56, 24);
            this.btnShift.Tag = "3";
            this.btnShift.Text = "Shift";
            this.toolTip1.SetToolTip(this.btnShift, "上档键");
            this.btnShift.Click += new System.EventHandler(this.btnShift_Click);
            // 
            // skinButton5
            // 
            this.skinButton5.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton5.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton5.Location = new System.Drawing.Point(58, 8);
            this.skinButton5.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton5.Name = "skinButton5";
            this.skinButton5.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton5.Size = new System.Drawing.Size(24, 24);
            this.skinButton5.Tag = "1@2";
            this.skinButton5.Text = "2";
            this.skinButton5.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton6
            // 
            this.skinButton6.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton6.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton6.Location = new System.Drawing.Point(84, 8);
            this.skinButton6.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton6.Name = "skinButton6";
            this.skinButton6.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton6.Size = new System.Drawing.Size(24, 24);
            this.skinButton6.Tag = "1#3";
            this.skinButton6.Text = "3";
            this.skinButton6.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton7
            // 
            this.skinButton7.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton7.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton7.Location = new System.Drawing.Point(110, 8);
            this.skinButton7.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton7.Name = "skinButton7";
            this.skinButton7.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton7.Size = new System.Drawing.Size(24, 24);
            this.skinButton7.Tag = "1$4";
            this.skinButton7.Text = "4";
            this.skinButton7.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton8
            // 
            this.skinButton8.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton8.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton8.Location = new System.Drawing.Point(136, 8);
            this.skinButton8.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton8.Name = "skinButton8";
            this.skinButton8.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton8.Size = new System.Drawing.Size(24, 24);
            this.skinButton8.Tag = "1%5";
            this.skinButton8.Text = "5";
            this.skinButton8.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton9
            // 
            this.skinButton9.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton9.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton9.Location = new System.Drawing.Point(162, 8);
            this.skinButton9.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton9.Name = "skinButton9";
            this.skinButton9.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton9.Size = new System.Drawing.Size(24, 24);
            this.skinButton9.Tag = "1^6";
            this.skinButton9.Text = "6";
            this.skinButton9.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton10
            // 
            this.skinButton10.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton10.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton10.Location = new System.Drawing.Point(188, 8);
            this.skinButton10.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton10.Name = "skinButton10";
            this.skinButton10.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton10.Size = new System.Drawing.Size(24, 24);
            this.skinButton10.Tag = "1&7";
            this.skinButton10.Text = "7";
            this.skinButton10.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton11
            // 
            this.skinButton11.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton11.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton11.Location = new System.Drawing.Point(214, 8);
            this.skinButton11.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton11.Name = "skinButton11";
            this.skinButton11.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton11.Size = new System.Drawing.Size(24, 24);
            this.skinButton11.Tag = "1*8";
            this.skinButton11.Text = "8";
            this.skinButton11.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton12
            // 
            this.skinButton12.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton12.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton12.Location = new System.Drawing.Point(240, 8);
            this.skinButton12.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton12.Name = "skinButton12";
            this.skinButton12.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton12.Size = new System.Drawing.Size(24, 24);
            this.skinButton12.Tag = "1(9";
            this.skinButton12.Text = "9";
            this.skinButton12.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton13
            // 
            this.skinButton13.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton13.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton13.Location = new System.Drawing.Point(266, 8);
            this.skinButton13.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton13.Name = "skinButton13";
            this.skinButton13.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton13.Size = new System.Drawing.Size(24, 24);
            this.skinButton13.Tag = "1)0";
            this.skinButton13.Text = "0";
            this.skinButton13.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton14
            // 
            this.skinButton14.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton14.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton14.Location = new System.Drawing.Point(292, 8);
            this.skinButton14.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton14.Name = "skinButton14";
            this.skinButton14.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton14.Size = new System.Drawing.Size(24, 24);
            this.skinButton14.Tag = "1_-";
            this.skinButton14.Text = "-";
            this.skinButton14.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton15
            // 
            this.skinButton15.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton15.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton15.Location = new System.Drawing.Point(318, 8);
            this.skinButton15.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton15.Name = "skinButton15";
            this.skinButton15.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton15.Size = new System.Drawing.Size(24, 24);
            this.skinButton15.Tag = "1+=";
            this.skinButton15.Text = "=";
            this.skinButton15.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton16
            // 
            this.skinButton16.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton16.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton16.Location = new System.Drawing.Point(24, 34);
            this.skinButton16.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton16.Name = "skinButton16";
            this.skinButton16.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton16.Size = new System.Drawing.Size(24, 24);
            this.skinButton16.Tag = "2";
            this.skinButton16.Text = "q";
            this.skinButton16.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton17
            // 
            this.skinButton17.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton17.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton17.Location = new System.Drawing.Point(50, 34);
            this.skinButton17.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton17.Name = "skinButton17";
            this.skinButton17.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton17.Size = new System.Drawing.Size(24, 24);
            this.skinButton17.Tag = "2";
            this.skinButton17.Text = "w";
            this.skinButton17.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton18
            // 
            this.skinButton18.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton18.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton18.Location = new System.Drawing.Point(76, 34);
            this.skinButton18.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton18.Name = "skinButton18";
            this.skinButton18.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton18.Size = new System.Drawing.Size(24, 24);
            this.skinButton18.Tag = "2";
            this.skinButton18.Text = "e";
            this.skinButton18.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton19
            // 
            this.skinButton19.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton19.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton19.Location = new System.Drawing.Point(102, 34);
            this.skinButton19.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton19.Name = "skinButton19";
            this.skinButton19.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton19.Size = new System.Drawing.Size(24, 24);
            this.skinButton19.Tag = "2";
            this.skinButton19.Text = "r";
            this.skinButton19.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton20
            // 
            this.skinButton20.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton20.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton20.Location = new System.Drawing.Point(128, 34);
            this.skinButton20.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton20.Name = "skinButton20";
            this.skinButton20.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton20.Size = new System.Drawing.Size(24, 24);
            this.skinButton20.Tag = "2";
            this.skinButton20.Text = "t";
            this.skinButton20.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton21
            // 
            this.skinButton21.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton21.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton21.Location = new System.Drawing.Point(344, 8);
            this.skinButton21.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton21.Name = "skinButton21";
            this.skinButton21.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton21.Size = new System.Drawing.Size(50, 24);
            this.skinButton21.Tag = "3";
            this.skinButton21.Text = "退格";
            this.toolTip1.SetToolTip(this.skinButton21, "退格");
            this.skinButton21.Click += new System.EventHandler(this.skinButton21_Click);
            // 
            // skinButton22
            // 
            this.skinButton22.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton22.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton22.Location = new System.Drawing.Point(154, 34);
            this.skinButton22.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton22.Name = "skinButton22";
            this.skinButton22.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton22.Size = new System.Drawing.Size(24, 24);
            this.skinButton22.Tag = "2";
            this.skinButton22.Text = "y";
            this.skinButton22.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton23
            // 
            this.skinButton23.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton23.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton23.Location = new System.Drawing.Point(324, 86);
            this.skinButton23.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton23.Name = "skinButton23";
            this.skinButton23.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton23.Size = new System.Drawing.Size(44, 24);
            this.skinButton23.Tag = "3";
            this.skinButton23.Text = "关闭";
            this.toolTip1.SetToolTip(this.skinButton23, "关闭键盘");
            this.skinButton23.Click += new System.EventHandler(this.skinButton23_Click);
            // 
            // skinButton24
            // 
            this.skinButton24.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton24.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton24.Location = new System.Drawing.Point(180, 34);
            this.skinButton24.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton24.Name = "skinButton24";
            this.skinButton24.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton24.Size = new System.Drawing.Size(24, 24);
            this.skinButton24.Tag = "2";
            this.skinButton24.Text = "u";
            this.skinButton24.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton25
            // 
            this.skinButton25.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton25.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton25.Location = new System.Drawing.Point(206, 34);
            this.skinButton25.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton25.Name = "skinButton25";
            this.skinButton25.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton25.Size = new System.Drawing.Size(24, 24);
            this.skinButton25.Tag = "2";
            this.skinButton25.Text = "i";
            this.skinButton25.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton26
            // 
            this.skinButton26.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton26.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton26.Location = new System.Drawing.Point(232, 34);
            this.skinButton26.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton26.Name = "skinButton26";
            this.skinButton26.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton26.Size = new System.Drawing.Size(24, 24);
            this.skinButton26.Tag = "2";
            this.skinButton26.Text = "o";
            this.skinButton26.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton27
            // 
            this.skinButton27.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton27.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton27.Location = new System.Drawing.Point(258, 34);
            this.skinButton27.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton27.Name = "skinButton27";
            this.skinButton27.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton27.Size = new System.Drawing.Size(24, 24);
            this.skinButton27.Tag = "2";
            this.skinButton27.Text = "p";
            this.skinButton27.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton28
            // 
            this.skinButton28.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton28.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton28.Location = new System.Drawing.Point(284, 34);
            this.skinButton28.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton28.Name = "skinButton28";
            this.skinButton28.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton28.Size = new System.Drawing.Size(24, 24);
            this.skinButton28.Tag = "1{[";
            this.skinButton28.Text = "[";
            this.skinButton28.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton29
            // 
            this.skinButton29.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton29.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton29.Location = new System.Drawing.Point(310, 34);
            this.skinButton29.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton29.Name = "skinButton29";
            this.skinButton29.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton29.Size = new System.Drawing.Size(24, 24);
            this.skinButton29.Tag = "1}]";
            this.skinButton29.Text = "]";
            this.skinButton29.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton30
            // 
            this.skinButton30.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton30.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton30.Location = new System.Drawing.Point(336, 34);
            this.skinButton30.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton30.Name = "skinButton30";
            this.skinButton30.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton30.Size = new System.Drawing.Size(24, 24);
            this.skinButton30.Tag = "1|\\";
            this.skinButton30.Text = "\\";
            this.skinButton30.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton31
            // 
            this.skinButton31.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton31.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton31.Location = new System.Drawing.Point(52, 60);
            this.skinButton31.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton31.Name = "skinButton31";
            this.skinButton31.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton31.Size = new System.Drawing.Size(24, 24);
            this.skinButton31.Tag = "2";
            this.skinButton31.Text = "a";
            this.skinButton31.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton32
            // 
            this.skinButton32.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton32.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton32.Location = new System.Drawing.Point(78, 60);
            this.skinButton32.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton32.Name = "skinButton32";
            this.skinButton32.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton32.Size = new System.Drawing.Size(24, 24);
            this.skinButton32.Tag = "2";
            this.skinButton32.Text = "s";
            this.skinButton32.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton33
            // 
            this.skinButton33.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton33.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton33.Location = new System.Drawing.Point(104, 60);
            this.skinButton33.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton33.Name = "skinButton33";
            this.skinButton33.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton33.Size = new System.Drawing.Size(24, 24);
            this.skinButton33.Tag = "2";
            this.skinButton33.Text = "d";
            this.skinButton33.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton34
            // 
            this.skinButton34.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton34.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton34.Location = new System.Drawing.Point(130, 60);
            this.skinButton34.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton34.Name = "skinButton34";
            this.skinButton34.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton34.Size = new System.Drawing.Size(24, 24);
            this.skinButton34.Tag = "2";
            this.skinButton34.Text = "f";
            this.skinButton34.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton35
            // 
            this.skinButton35.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton35.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton35.Location = new System.Drawing.Point(156, 60);
            this.skinButton35.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton35.Name = "skinButton35";
            this.skinButton35.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton35.Size = new System.Drawing.Size(24, 24);
            this.skinButton35.Tag = "2";
            this.skinButton35.Text = "g";
            this.skinButton35.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton36
            // 
            this.skinButton36.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton36.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton36.Location = new System.Drawing.Point(182, 60);
            this.skinButton36.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton36.Name = "skinButton36";
            this.skinButton36.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton36.Size = new System.Drawing.Size(24, 24);
            this.skinButton36.Tag = "2";
            this.skinButton36.Text = "h";
            this.skinButton36.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton37
            // 
            this.skinButton37.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton37.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton37.Location = new System.Drawing.Point(208, 60);
            this.skinButton37.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton37.Name = "skinButton37";
            this.skinButton37.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton37.Size = new System.Drawing.Size(24, 24);
            this.skinButton37.Tag = "2";
            this.skinButton37.Text = "j";
            this.skinButton37.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton38
            // 
            this.skinButton38.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton38.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton38.Location = new System.Drawing.Point(234, 60);
            this.skinButton38.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton38.Name = "skinButton38";
            this.skinButton38.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton38.Size = new System.Drawing.Size(24, 24);
            this.skinButton38.Tag = "2";
            this.skinButton38.Text = "k";
            this.skinButton38.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton39
            // 
            this.skinButton39.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton39.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton39.Location = new System.Drawing.Point(260, 60);
            this.skinButton39.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton39.Name = "skinButton39";
            this.skinButton39.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton39.Size = new System.Drawing.Size(24, 24);
            this.skinButton39.Tag = "2";
            this.skinButton39.Text = "l";
            this.skinButton39.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton40
            // 
            this.skinButton40.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton40.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton40.Location = new System.Drawing.Point(286, 60);
            this.skinButton40.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton40.Name = "skinButton40";
            this.skinButton40.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton40.Size = new System.Drawing.Size(24, 24);
            this.skinButton40.Tag = "1:;";
            this.skinButton40.Text = ";";
            this.skinButton40.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton41
            // 
            this.skinButton41.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton41.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton41.Location = new System.Drawing.Point(312, 60);
            this.skinButton41.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton41.Name = "skinButton41";
            this.skinButton41.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton41.Size = new System.Drawing.Size(24, 24);
            this.skinButton41.Tag = "1\"'";
            this.skinButton41.Text = "'";
            this.skinButton41.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton42
            // 
            this.skinButton42.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton42.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton42.Location = new System.Drawing.Point(64, 86);
            this.skinButton42.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton42.Name = "skinButton42";
            this.skinButton42.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton42.Size = new System.Drawing.Size(24, 24);
            this.skinButton42.Tag = "2";
            this.skinButton42.Text = "z";
            this.skinButton42.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton43
            // 
            this.skinButton43.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton43.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton43.Location = new System.Drawing.Point(90, 86);
            this.skinButton43.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton43.Name = "skinButton43";
            this.skinButton43.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton43.Size = new System.Drawing.Size(24, 24);
            this.skinButton43.Tag = "2";
            this.skinButton43.Text = "x";
            this.skinButton43.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton44
            // 
            this.skinButton44.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton44.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton44.Location = new System.Drawing.Point(116, 86);
            this.skinButton44.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton44.Name = "skinButton44";
            this.skinButton44.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton44.Size = new System.Drawing.Size(24, 24);
            this.skinButton44.Tag = "2";
            this.skinButton44.Text = "c";
            this.skinButton44.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton45
            // 
            this.skinButton45.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton45.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton45.Location = new System.Drawing.Point(142, 86);
            this.skinButton45.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton45.Name = "skinButton45";
            this.skinButton45.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton45.Size = new System.Drawing.Size(24, 24);
            this.skinButton45.Tag = "2";
            this.skinButton45.Text = "v";
            this.skinButton45.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton46
            // 
            this.skinButton46.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton46.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton46.Location = new System.Drawing.Point(168, 86);
            this.skinButton46.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton46.Name = "skinButton46";
            this.skinButton46.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton46.Size = new System.Drawing.Size(24, 24);
            this.skinButton46.Tag = "2";
            this.skinButton46.Text = "b";
            this.skinButton46.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton47
            // 
            this.skinButton47.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton47.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton47.Location = new System.Drawing.Point(194, 86);
            this.skinButton47.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton47.Name = "skinButton47";
            this.skinButton47.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton47.Size = new System.Drawing.Size(24, 24);
            this.skinButton47.Tag = "2";
            this.skinButton47.Text = "n";
            this.skinButton47.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton48
            // 
            this.skinButton48.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton48.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton48.Location = new System.Drawing.Point(220, 86);
            this.skinButton48.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton48.Name = "skinButton48";
            this.skinButton48.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton48.Size = new System.Drawing.Size(24, 24);
            this.skinButton48.Tag = "2";
            this.skinButton48.Text = "m";
            this.skinButton48.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton49
            // 
            this.skinButton49.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton49.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton49.Location = new System.Drawing.Point(246, 86);
            this.skinButton49.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton49.Name = "skinButton49";
            this.skinButton49.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton49.Size = new System.Drawing.Size(24, 24);
            this.skinButton49.Tag = "1<,";
            this.skinButton49.Text = ",";
            this.skinButton49.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton50
            // 
            this.skinButton50.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton50.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton50.Location = new System.Drawing.Point(272, 86);
            this.skinButton50.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton50.Name = "skinButton50";
            this.skinButton50.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton50.Size = new System.Drawing.Size(24, 24);
            this.skinButton50.Tag = "1>.";
            this.skinButton50.Text = ".";
            this.skinButton50.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // skinButton51
            // 
            this.skinButton51.DownBack = global::CCWin.Properties.Resources.PassKeyDownBack;
            this.skinButton51.DrawType = CCWin.SkinClass.DrawStyle.Img;
            this.skinButton51.Location = new System.Drawing.Point(298, 86);
            this.skinButton51.MouseBack = global::CCWin.Properties.Resources.PassKeyMouseBack;
            this.skinButton51.Name = "skinButton51";
            this.skinButton51.NormlBack = global::CCWin.Properties.Resources.PassKeyNormlBack;
            this.skinButton51.Size = new System.Drawing.Size(24, 24);
            this.skinButton51.Tag = "1?/";
            this.skinButton51.Text = "/";
            this.skinButton51.Click += new System.EventHandler(this.SkinButton_Click);
            // 
            // PassKey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(230)))), ((int)(((byte)(242)))));
            this.ClientSize = new System.Drawing.Size(400, 118);
            this.Controls.Add(this.skinButton51);
            this.Controls.Add(this.skinButton50);
            this.Controls.Add(this.skinButton49);
            this.Controls.Add(this.skinButton48);
            this.Controls.Add(this.skinButton47);
            this.Controls.Add(this.skinButton46);
            this.Controls.Add(this.skinButton45);
            this.Controls.Add(this.skinButton44);
            this.Controls.Add(this.skinButton43);
            this.Controls.Add(this.skinButton42);
            this.Controls.Add(this.skinButton41);
            this.Controls.Add(this.skinButton40);
            this.Controls.Add(this.skinButton39);
            this.Controls.Add(this.skinButton38);
            this.Controls.Add(this.skinButton37);
            this.Controls.Add(this.skinButton36);
            this.Controls.Add(this.skinButton35);
            this.Controls.Add(this.skinButton34);
            this.Controls.Add(this.skinButton33);
            this.Controls.Add(this.skinButton32);
            this.Controls.Add(this.skinButton31);
            this.Controls.Add(this.skinButton30);
            this.Controls.Add(this.skinButton29);
            this.Controls.Add(this.skinButton28);
            this.Controls.Add(this.skinButton27);
            this.Controls.Add(this.skinButton26);
            this.Controls.Add(this.skinButton25);
            this.Controls.Add(this.skinButton24);
            this.Controls.Add(this.skinButton23);
            this.Controls.Add(this.skinButton22);
            this.Controls.Add(this.skinButton21);
            this.Controls.Add(this.skinButton20);
            this.Controls.Add(this.skinButton19);
            this.Controls.Add(this.skinButton18);
            this.Controls.Add(this.skinButton17);
            this.Controls.Add(this.skinButton16);
            this.Controls.Add(this.skinButton15);
            this.Controls.Add(this.skinButton14);
            this.Controls.Add(this.skinButton13);
            this.Controls.Add(this.skinButton12);
            this.Controls.Add(this.skinButton11);
            this.Controls.Add(this.skinButton10);
            this.Controls.Add(this.skinButton9);
            this.Controls.Add(this.skinButton8);
            this.Controls.Add(this.skinButton7);
            this.Controls.Add(this.skinButton6);
            this.Controls.Add(this.skinButton5);
            this.Controls.Add(this.btnShift);
            this.Controls.Add(this.skinButton3);
            this.Controls.Add(this.btnCapsLock);
            this.Controls.Add(this.skinButton1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PassKey";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "软键盘";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PassKey_FormClosing);
            this.Load += new System.EventHandler(this.PassKey_Load);
            this.ResumeLayout(false);

        }
    }
}
