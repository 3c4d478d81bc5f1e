namespace WindowsFormsApplication2
{
    partial class FormGraph
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBoxGas = new System.Windows.Forms.ComboBox();
            this.checkBoxGas = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxAxisYDot = new System.Windows.Forms.CheckBox();
            this.checkBoxAxisXDot = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkBoxSerialAlarmL = new System.Windows.Forms.CheckBox();
            this.checkBoxSerialAlarmH = new System.Windows.Forms.CheckBox();
            this.checkBoxSerialGas = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxChartName = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.comboBoxUnit = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxYMin = new System.Windows.Forms.TextBox();
            this.textBoxYMax = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.checkBoxAxisY = new System.Windows.Forms.CheckBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.textBoxMinEnd = new System.Windows.Forms.TextBox();
            this.textBoxMinSt = new System.Windows.Forms.TextBox();
            this.textBoxHourEnd = new System.Windows.Forms.TextBox();
            this.textBoxHourSt = new System.Windows.Forms.TextBox();
            this.textBoxDayEnd = new System.Windows.Forms.TextBox();
            this.textBoxDaySt = new System.Windows.Forms.TextBox();
            this.textBoxMonthEnd = new System.Windows.Forms.TextBox();
            this.textBoxMonthSt = new System.Windows.Forms.TextBox();
            this.textBoxYearEnd = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.textBoxYearSt = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.checkBoxAxisX = new System.Windows.Forms.CheckBox();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.buttonOK = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBoxGas);
            this.groupBox1.Controls.Add(this.checkBoxGas);
            this.groupBox1.Location = new System.Drawing.Point(5, 162);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(268, 53);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "气体";
            // 
            // comboBoxGas
            // 
            this.comboBoxGas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGas.Enabled = false;
            this.comboBoxGas.FormattingEnabled = true;
            this.comboBoxGas.Location = new System.Drawing.Point(141, 22);
            this.comboBoxGas.Name = "comboBoxGas";
            this.comboBoxGas.Size = new System.Drawing.Size(121, 20);
            this.comboBoxGas.TabIndex = 15;
            // 
            // checkBoxGas
            // 
            this.checkBoxGas.AutoSize = true;
            this.checkBoxGas.Checked = true;
            this.checkBoxGas.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxGas.Location = new System.Drawing.Point(31, 27);
            this.checkBoxGas.Name = "checkBoxGas";
            this.checkBoxGas.Size = new System.Drawing.Size(48, 16);
            this.checkBoxGas.TabIndex = 5;
            this.checkBoxGas.Text = "缺省";
            this.checkBoxGas.UseVisualStyleBackColor = true;
            this.checkBoxGas.CheckedChanged += new System.EventHandler(this.checkBoxGas_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBoxAxisYDot);
            this.groupBox2.Controls.Add(this.checkBoxAxisXDot);
            this.groupBox2.Location = new System.Drawing.Point(3, 74);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(270, 55);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "网格式样";
            // 
            // checkBoxAxisYDot
            // 
            this.checkBoxAxisYDot.AutoSize = true;
            this.checkBoxAxisYDot.Location = new System.Drawing.Point(171, 26);
            this.checkBoxAxisYDot.Name = "checkBoxAxisYDot";
            this.checkBoxAxisYDot.Size = new System.Drawing.Size(78, 16);
            this.checkBoxAxisYDot.TabIndex = 1;
            this.checkBoxAxisYDot.Text = "显示网格Y";
            this.checkBoxAxisYDot.UseVisualStyleBackColor = true;
            // 
            // checkBoxAxisXDot
            // 
            this.checkBoxAxisXDot.AutoSize = true;
            this.checkBoxAxisXDot.Location = new System.Drawing.Point(34, 26);
            this.checkBoxAxisXDot.Name = "checkBoxAxisXDot";
            this.checkBoxAxisXDot.Size = new System.Drawing.Size(78, 16);
            this.checkBoxAxisXDot.TabIndex = 0;
            this.checkBoxAxisXDot.Text = "显示网格X";
            this.checkBoxAxisXDot.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkBoxSerialAlarmL);
            this.groupBox3.Controls.Add(this.checkBoxSerialAlarmH);
            this.groupBox3.Controls.Add(this.checkBoxSerialGas);
            this.groupBox3.Location = new System.Drawing.Point(3, 19);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(270, 45);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "曲线选择";
            // 
            // checkBoxSerialAlarmL
            // 
            this.checkBoxSerialAlarmL.AutoSize = true;
            this.checkBoxSerialAlarmL.Checked = true;
            this.checkBoxSerialAlarmL.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSerialAlarmL.Location = new System.Drawing.Point(171, 21);
            this.checkBoxSerialAlarmL.Name = "checkBoxSerialAlarmL";
            this.checkBoxSerialAlarmL.Size = new System.Drawing.Size(72, 16);
            this.checkBoxSerialAlarmL.TabIndex = 2;
            this.checkBoxSerialAlarmL.Text = "低报阈值";
            this.checkBoxSerialAlarmL.UseVisualStyleBackColor = true;
            // 
            // checkBoxSerialAlarmH
            // 
            this.checkBoxSerialAlarmH.AutoSize = true;
            this.checkBoxSerialAlarmH.Checked = true;
            this.checkBoxSerialAlarmH.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSerialAlarmH.Location = new System.Drawing.Point(88, 21);
            this.checkBoxSerialAlarmH.Name = "checkBoxSerialAlarmH";
            this.checkBoxSerialAlarmH.Size = new System.Drawing.Size(72, 16);
            this.checkBoxSerialAlarmH.TabIndex = 1;
            this.checkBoxSerialAlarmH.Text = "高报阈值";
            this.checkBoxSerialAlarmH.UseVisualStyleBackColor = true;
            // 
            // checkBoxSerialGas
            // 
            this.checkBoxSerialGas.AutoSize = true;
            this.checkBoxSerialGas.Checked = true;
            this.checkBoxSerialGas.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSerialGas.Location = new System.Drawing.Point(34, 21);
            this.checkBoxSerialGas.Name = "checkBoxSerialGas";
            this.checkBoxSerialGas.Size = new System.Drawing.Size(48, 16);
            this.checkBoxSerialGas.TabIndex = 0;
            this.checkBoxSerialGas.Text = "气体";
            this.checkBoxSerialGas.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 139);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "图形标题";
            // 
            // textBoxChartName
            // 
            this.textBoxChartName.Location = new System.Drawing.Point(68, 136);
            this.textBoxChartName.Name = "textBoxChartName";
            this.textBoxChartName.Size = new System.Drawing.Size(205, 21);
            this.textBoxChartName.TabIndex = 7;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.comboBoxUnit);
            this.groupBox6.Controls.Add(this.label8);
            this.groupBox6.Controls.Add(this.textBoxYMin);
            this.groupBox6.Controls.Add(this.textBoxYMax);
            this.groupBox6.Controls.Add(this.label7);
            this.groupBox6.Controls.Add(this.label6);
            this.groupBox6.Controls.Add(this.checkBoxAxisY);
            this.groupBox6.Location = new System.Drawing.Point(279, 19);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(304, 83);
            this.groupBox6.TabIndex = 11;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Y轴范围";
            // 
            // comboBoxUnit
            // 
            this.comboBoxUnit.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnit.FormattingEnabled = true;
            this.comboBoxUnit.Items.AddRange(new object[] {
            "ppm",
            "mg/m3"});
            this.comboBoxUnit.Location = new System.Drawing.Point(79, 51);
            this.comboBoxUnit.Name = "comboBoxUnit";
            this.comboBoxUnit.Size = new System.Drawing.Size(62, 20);
            this.comboBoxUnit.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(21, 52);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 5;
            this.label8.Text = "单  位";
            // 
            // textBoxYMin
            // 
            this.textBoxYMin.Enabled = false;
            this.textBoxYMin.Location = new System.Drawing.Point(223, 52);
            this.textBoxYMin.Name = "textBoxYMin";
            this.textBoxYMin.Size = new System.Drawing.Size(75, 21);
            this.textBoxYMin.TabIndex = 4;
            // 
            // textBoxYMax
            // 
            this.textBoxYMax.Enabled = false;
            this.textBoxYMax.Location = new System.Drawing.Point(223, 24);
            this.textBoxYMax.Name = "textBoxYMax";
            this.textBoxYMax.Size = new System.Drawing.Size(73, 21);
            this.textBoxYMax.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(174, 52);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 2;
            this.label7.Text = "最低值";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(174, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "最高值";
            // 
            // checkBoxAxisY
            // 
            this.checkBoxAxisY.AutoSize = true;
            this.checkBoxAxisY.Checked = true;
            this.checkBoxAxisY.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAxisY.Location = new System.Drawing.Point(23, 22);
            this.checkBoxAxisY.Name = "checkBoxAxisY";
            this.checkBoxAxisY.Size = new System.Drawing.Size(48, 16);
            this.checkBoxAxisY.TabIndex = 0;
            this.checkBoxAxisY.Text = "缺省";
            this.checkBoxAxisY.UseVisualStyleBackColor = true;
            this.checkBoxAxisY.CheckedChanged += new System.EventHandler(this.checkBoxAxisY_CheckedChanged);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.textBoxMinEnd);
            this.groupBox7.Controls.Add(this.textBoxMinSt);
            this.groupBox7.Controls.Add(this.textBoxHourEnd);
            this.groupBox7.Controls.Add(this.textBoxHourSt);
            this.groupBox7.Controls.Add(this.textBoxDayEnd);
            this.groupBox7.Controls.Add(this.textBoxDaySt);
            this.groupBox7.Controls.Add(this.textBoxMonthEnd);
            this.groupBox7.Controls.Add(this.textBoxMonthSt);
            this.groupBox7.Controls.Add(this.textBoxYearEnd);
            this.groupBox7.Controls.Add(this.label21);
            this.groupBox7.Controls.Add(this.textBoxYearSt);
            this.groupBox7.Controls.Add(this.label20);
            this.groupBox7.Controls.Add(this.label15);
            this.groupBox7.Controls.Add(this.label19);
            this.groupBox7.Controls.Add(this.label14);
            this.groupBox7.Controls.Add(this.label18);
            this.groupBox7.Controls.Add(this.label13);
            this.groupBox7.Controls.Add(this.label17);
            this.groupBox7.Controls.Add(this.label12);
            this.groupBox7.Controls.Add(this.label11);
            this.groupBox7.Controls.Add(this.label10);
            this.groupBox7.Controls.Add(this.label9);
            this.groupBox7.Controls.Add(this.checkBoxAxisX);
            this.groupBox7.Location = new System.Drawing.Point(279, 108);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(304, 107);
            this.groupBox7.TabIndex = 12;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "X轴范围";
            // 
            // textBoxMinEnd
            // 
            this.textBoxMinEnd.Enabled = false;
            this.textBoxMinEnd.Location = new System.Drawing.Point(259, 76);
            this.textBoxMinEnd.Name = "textBoxMinEnd";
            this.textBoxMinEnd.Size = new System.Drawing.Size(20, 21);
            this.textBoxMinEnd.TabIndex = 10;
            // 
            // textBoxMinSt
            // 
            this.textBoxMinSt.Enabled = false;
            this.textBoxMinSt.Location = new System.Drawing.Point(259, 48);
            this.textBoxMinSt.Name = "textBoxMinSt";
            this.textBoxMinSt.Size = new System.Drawing.Size(20, 21);
            this.textBoxMinSt.TabIndex = 10;
            // 
            // textBoxHourEnd
            // 
            this.textBoxHourEnd.Enabled = false;
            this.textBoxHourEnd.Location = new System.Drawing.Point(218, 76);
            this.textBoxHourEnd.Name = "textBoxHourEnd";
            this.textBoxHourEnd.Size = new System.Drawing.Size(20, 21);
            this.textBoxHourEnd.TabIndex = 9;
            // 
            // textBoxHourSt
            // 
            this.textBoxHourSt.Enabled = false;
            this.textBoxHourSt.Location = new System.Drawing.Point(218, 48);
            this.textBoxHourSt.Name = "textBoxHourSt";
            this.textBoxHourSt.Size = new System.Drawing.Size(20, 21);
            this.textBoxHourSt.TabIndex = 9;
            // 
            // textBoxDayEnd
            // 
            this.textBoxDayEnd.Enabled = false;
            this.textBoxDayEnd.Location = new System.Drawing.Point(172, 76);
            this.textBoxDayEnd.Name = "textBoxDayEnd";
            this.textBoxDayEnd.Size = new System.Drawing.Size(20, 21);
            this.textBoxDayEnd.TabIndex = 8;
            // 
            // textBoxDaySt
            // 
            this.textBoxDaySt.Enabled = false;
            this.textBoxDaySt.Location = new System.Drawing.Point(172, 48);
            this.textBoxDaySt.Name = "textBoxDaySt";
            this.textBoxDaySt.Size = new System.Drawing.Size(20, 21);
            this.textBoxDaySt.TabIndex = 8;
            // 
            // textBoxMonthEnd
            // 
            this.textBoxMonthEnd.Enabled = false;
            this.textBoxMonthEnd.Location = new System.Drawing.Point(135, 76);
            this.textBoxMonthEnd.Name = "textBoxMonthEnd";
            this.textBoxMonthEnd.Size = new System.Drawing.Size(20, 21);
            this.textBoxMonthEnd.TabIndex = 7;
            // 
            // textBoxMonthSt
            // 
            this.textBoxMonthSt.Enabled = false;
            this.textBoxMonthSt.Location = new System.Drawing.Point(135, 48);
            this.textBoxMonthSt.Name = "textBoxMonthSt";
            this.textBoxMonthSt.Size = new System.Drawing.Size(20, 21);
            this.textBoxMonthSt.TabIndex = 7;
            // 
            // textBoxYearEnd
            // 
            this.textBoxYearEnd.Enabled = false;
            this.textBoxYearEnd.Location = new System.Drawing.Point(78, 76);
            this.textBoxYearEnd.Name = "textBoxYearEnd";
            this.textBoxYearEnd.Size = new System.Drawing.Size(40, 21);
            this.textBoxYearEnd.TabIndex = 6;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(281, 80);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(17, 12);
            this.label21.TabIndex = 5;
            this.label21.Text = "分";
            // 
            // textBoxYearSt
            // 
            this.textBoxYearSt.Enabled = false;
            this.textBoxYearSt.Location = new System.Drawing.Point(78, 48);
            this.textBoxYearSt.Name = "textBoxYearSt";
            this.textBoxYearSt.Size = new System.Drawing.Size(40, 21);
            this.textBoxYearSt.TabIndex = 6;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(240, 80);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(17, 12);
            this.label20.TabIndex = 5;
            this.label20.Text = "时";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(281, 52);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(17, 12);
            this.label15.TabIndex = 5;
            this.label15.Text = "分";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(193, 80);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(17, 12);
            this.label19.TabIndex = 5;
            this.label19.Text = "日";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(240, 52);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(17, 12);
            this.label14.TabIndex = 5;
            this.label14.Text = "时";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(156, 80);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(17, 12);
            this.label18.TabIndex = 5;
            this.label18.Text = "月";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(193, 52);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(17, 12);
            this.label13.TabIndex = 5;
            this.label13.Text = "日";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(120, 80);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(17, 12);
            this.label17.TabIndex = 4;
            this.label17.Text = "年";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(156, 52);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 12);
            this.label12.TabIndex = 5;
            this.label12.Text = "月";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(120, 52);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 12);
            this.label11.TabIndex = 4;
            this.label11.Text = "年";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(18, 79);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 2;
            this.label10.Text = "结束时间";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(18, 52);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 1;
            this.label9.Text = "开始时间";
            // 
            // checkBoxAxisX
            // 
            this.checkBoxAxisX.AutoSize = true;
            this.checkBoxAxisX.Checked = true;
            this.checkBoxAxisX.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAxisX.Location = new System.Drawing.Point(18, 24);
            this.checkBoxAxisX.Name = "checkBoxAxisX";
            this.checkBoxAxisX.Size = new System.Drawing.Size(48, 16);
            this.checkBoxAxisX.TabIndex = 0;
            this.checkBoxAxisX.Text = "缺省";
            this.checkBoxAxisX.UseVisualStyleBackColor = true;
            this.checkBoxAxisX.CheckedChanged += new System.EventHandler(this.checkBoxAxisX_CheckedChanged);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(389, 221);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(87, 27);
            this.buttonOK.TabIndex = 13;
            this.buttonOK.Text = "确认";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(499, 221);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(84, 27);
            this.button2.TabIndex = 14;
            this.button2.Text = "取消";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // FormGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 250);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.textBoxChartName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGraph";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "图形设置";
            this.Load += new System.EventHandler(this.FormGraph_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBoxGas;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBoxAxisYDot;
        private System.Windows.Forms.CheckBox checkBoxAxisXDot;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox checkBoxSerialAlarmL;
        private System.Windows.Forms.CheckBox checkBoxSerialAlarmH;
        private System.Windows.Forms.CheckBox checkBoxSerialGas;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxChartName;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxYMin;
        private System.Windows.Forms.TextBox textBoxYMax;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox checkBoxAxisY;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TextBox textBoxHourSt;
        private System.Windows.Forms.TextBox textBoxDaySt;
        private System.Windows.Forms.TextBox textBoxMonthSt;
        private System.Windows.Forms.TextBox textBoxYearSt;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox checkBoxAxisX;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.TextBox textBoxMinSt;
        private System.Windows.Forms.TextBox textBoxMinEnd;
        private System.Windows.Forms.TextBox textBoxHourEnd;
        private System.Windows.Forms.TextBox textBoxDayEnd;
        private System.Windows.Forms.TextBox textBoxMonthEnd;
        private System.Windows.Forms.TextBox textBoxYearEnd;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ComboBox comboBoxUnit;
        private System.Windows.Forms.ComboBox comboBoxGas;
    }
}
