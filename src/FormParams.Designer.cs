namespace _18400
{
    partial class FormParams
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.nudST2L = new _18400.NumericUpDownEx();
            this.nudST1L = new _18400.NumericUpDownEx();
            this.nudST3V = new System.Windows.Forms.NumericUpDown();
            this.nudST2V = new System.Windows.Forms.NumericUpDown();
            this.nudST1V = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ConsoleBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tbTime = new System.Windows.Forms.TextBox();
            this.tbDate = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.tbAh = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tbkWh = new System.Windows.Forms.TextBox();
            this.btnCntRes = new System.Windows.Forms.Button();
            this.cmbLoad = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.btnSync = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.tbOffMin = new System.Windows.Forms.TextBox();
            this.tbOffHr = new System.Windows.Forms.TextBox();
            this.tbOnMin = new System.Windows.Forms.TextBox();
            this.tbOnHr = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.nudLoadOn = new System.Windows.Forms.NumericUpDown();
            this.nudLoadOff = new System.Windows.Forms.NumericUpDown();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.cmbSysVolt = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.btnDef = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.nudTemp = new System.Windows.Forms.NumericUpDown();
            this.btnCon = new System.Windows.Forms.Button();
            this.cmbPortName = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudST2L)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudST1L)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudST3V)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudST2V)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudST1V)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLoadOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLoadOff)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemp)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton5);
            this.groupBox1.Controls.Add(this.radioButton4);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Controls.Add(this.radioButton3);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Enabled = false;
            this.groupBox1.Location = new System.Drawing.Point(30, 30);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(130, 160);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Selected charge profile";
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.Location = new System.Drawing.Point(22, 123);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(85, 17);
            this.radioButton5.TabIndex = 1;
            this.radioButton5.TabStop = true;
            this.radioButton5.Text = "User defined";
            this.radioButton5.UseVisualStyleBackColor = true;
            this.radioButton5.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(22, 100);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(66, 17);
            this.radioButton4.TabIndex = 3;
            this.radioButton4.TabStop = true;
            this.radioButton4.Text = "LiFePO4";
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(22, 31);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(45, 17);
            this.radioButton1.TabIndex = 1;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "SLA";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(22, 77);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(49, 17);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "AGM";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(22, 54);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(46, 17);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "GEL";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.nudST2L);
            this.groupBox2.Controls.Add(this.nudST1L);
            this.groupBox2.Controls.Add(this.nudST3V);
            this.groupBox2.Controls.Add(this.nudST2V);
            this.groupBox2.Controls.Add(this.nudST1V);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Enabled = false;
            this.groupBox2.Location = new System.Drawing.Point(180, 30);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(150, 160);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Profile parameters";
            // 
            // nudST2L
            // 
            this.nudST2L.Location = new System.Drawing.Point(6, 129);
            this.nudST2L.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudST2L.Name = "nudST2L";
            this.nudST2L.ReadOnly = true;
            this.nudST2L.Size = new System.Drawing.Size(52, 20);
            this.nudST2L.TabIndex = 12;
            this.nudST2L.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudST2L.ValueChanged += new System.EventHandler(this.nudST2L_ValueChanged);
            // 
            // nudST1L
            // 
            this.nudST1L.Location = new System.Drawing.Point(6, 100);
            this.nudST1L.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudST1L.Name = "nudST1L";
            this.nudST1L.ReadOnly = true;
            this.nudST1L.Size = new System.Drawing.Size(52, 20);
            this.nudST1L.TabIndex = 11;
            this.nudST1L.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudST1L.ValueChanged += new System.EventHandler(this.nudST1L_ValueChanged);
            // 
            // nudST3V
            // 
            this.nudST3V.Location = new System.Drawing.Point(6, 71);
            this.nudST3V.Name = "nudST3V";
            this.nudST3V.ReadOnly = true;
            this.nudST3V.Size = new System.Drawing.Size(52, 20);
            this.nudST3V.TabIndex = 10;
            this.nudST3V.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudST3V.ValueChanged += new System.EventHandler(this.nudST3V_ValueChanged);
            // 
            // nudST2V
            // 
            this.nudST2V.Location = new System.Drawing.Point(6, 45);
            this.nudST2V.Name = "nudST2V";
            this.nudST2V.ReadOnly = true;
            this.nudST2V.Size = new System.Drawing.Size(52, 20);
            this.nudST2V.TabIndex = 9;
            this.nudST2V.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudST2V.ValueChanged += new System.EventHandler(this.nudST2V_ValueChanged);
            // 
            // nudST1V
            // 
            this.nudST1V.Location = new System.Drawing.Point(6, 19);
            this.nudST1V.Name = "nudST1V";
            this.nudST1V.ReadOnly = true;
            this.nudST1V.Size = new System.Drawing.Size(52, 20);
            this.nudST1V.TabIndex = 8;
            this.nudST1V.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudST1V.ValueChanged += new System.EventHandler(this.nudST1V_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(64, 131);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Stage 2 Length";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(64, 102);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Stage 1 Length";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(64, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Stage 3 Voltage";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(64, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Stage 2 Voltage";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(64, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Stage 1 Voltage";
            // 
            // ConsoleBox
            // 
            this.ConsoleBox.Location = new System.Drawing.Point(30, 400);
            this.ConsoleBox.Multiline = true;
            this.ConsoleBox.Name = "ConsoleBox";
            this.ConsoleBox.ReadOnly = true;
            this.ConsoleBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ConsoleBox.Size = new System.Drawing.Size(300, 120);
            this.ConsoleBox.TabIndex = 2;
            this.ConsoleBox.TextChanged += new System.EventHandler(this.ConsoleBox_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(62, 31);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(62, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "Load off (V)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(62, 57);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(62, 13);
            this.label8.TabIndex = 9;
            this.label8.Text = "Load on (V)";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(92, 310);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(67, 13);
            this.label9.TabIndex = 11;
            this.label9.Text = "Temp. coeff.";
            // 
            // tbTime
            // 
            this.tbTime.Location = new System.Drawing.Point(15, 28);
            this.tbTime.Name = "tbTime";
            this.tbTime.ReadOnly = true;
            this.tbTime.Size = new System.Drawing.Size(70, 20);
            this.tbTime.TabIndex = 12;
            this.tbTime.Text = "12:00:00";
            this.tbTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbDate
            // 
            this.tbDate.Location = new System.Drawing.Point(15, 54);
            this.tbDate.Name = "tbDate";
            this.tbDate.ReadOnly = true;
            this.tbDate.Size = new System.Drawing.Size(70, 20);
            this.tbDate.TabIndex = 13;
            this.tbDate.Text = "2012.07.01";
            this.tbDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(91, 31);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(30, 13);
            this.label10.TabIndex = 14;
            this.label10.Text = "Time";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(91, 57);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(30, 13);
            this.label11.TabIndex = 15;
            this.label11.Text = "Date";
            // 
            // tbAh
            // 
            this.tbAh.Location = new System.Drawing.Point(6, 28);
            this.tbAh.Name = "tbAh";
            this.tbAh.ReadOnly = true;
            this.tbAh.Size = new System.Drawing.Size(50, 20);
            this.tbAh.TabIndex = 16;
            this.tbAh.Text = "0";
            this.tbAh.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(62, 31);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(60, 13);
            this.label12.TabIndex = 17;
            this.label12.Text = "Ah Counter";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(62, 57);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(70, 13);
            this.label13.TabIndex = 18;
            this.label13.Text = "kWh Counter";
            // 
            // tbkWh
            // 
            this.tbkWh.Location = new System.Drawing.Point(6, 54);
            this.tbkWh.Name = "tbkWh";
            this.tbkWh.ReadOnly = true;
            this.tbkWh.Size = new System.Drawing.Size(50, 20);
            this.tbkWh.TabIndex = 19;
            this.tbkWh.Text = "0";
            this.tbkWh.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnCntRes
            // 
            this.btnCntRes.Location = new System.Drawing.Point(45, 90);
            this.btnCntRes.Name = "btnCntRes";
            this.btnCntRes.Size = new System.Drawing.Size(50, 23);
            this.btnCntRes.TabIndex = 20;
            this.btnCntRes.Text = "Reset";
            this.btnCntRes.UseVisualStyleBackColor = true;
            this.btnCntRes.Click += new System.EventHandler(this.btnCntRes_Click);
            // 
            // cmbLoad
            // 
            this.cmbLoad.FormattingEnabled = true;
            this.cmbLoad.Location = new System.Drawing.Point(20, 34);
            this.cmbLoad.Name = "cmbLoad";
            this.cmbLoad.Size = new System.Drawing.Size(80, 21);
            this.cmbLoad.TabIndex = 21;
            this.cmbLoad.SelectedIndexChanged += new System.EventHandler(this.cmbLoad_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(27, 68);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(68, 13);
            this.label14.TabIndex = 24;
            this.label14.Text = "Load on time";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(27, 112);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(68, 13);
            this.label15.TabIndex = 25;
            this.label15.Text = "Load off time";
            // 
            // btnSync
            // 
            this.btnSync.Location = new System.Drawing.Point(35, 90);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new System.Drawing.Size(50, 23);
            this.btnSync.TabIndex = 26;
            this.btnSync.Text = "Sync";
            this.btnSync.UseVisualStyleBackColor = true;
            this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(17, 18);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(86, 13);
            this.label16.TabIndex = 27;
            this.label16.Text = "Load on/off type";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.tbOffMin);
            this.groupBox3.Controls.Add(this.tbOffHr);
            this.groupBox3.Controls.Add(this.tbOnMin);
            this.groupBox3.Controls.Add(this.tbOnHr);
            this.groupBox3.Controls.Add(this.cmbLoad);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Enabled = false;
            this.groupBox3.Location = new System.Drawing.Point(350, 30);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(120, 160);
            this.groupBox3.TabIndex = 28;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Load switch settings";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Arial Black", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label19.Location = new System.Drawing.Point(56, 130);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(11, 15);
            this.label19.TabIndex = 33;
            this.label19.Text = ":";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Arial Black", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label18.Location = new System.Drawing.Point(56, 86);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(11, 15);
            this.label18.TabIndex = 32;
            this.label18.Text = ":";
            // 
            // tbOffMin
            // 
            this.tbOffMin.Location = new System.Drawing.Point(70, 128);
            this.tbOffMin.Name = "tbOffMin";
            this.tbOffMin.ReadOnly = true;
            this.tbOffMin.Size = new System.Drawing.Size(30, 20);
            this.tbOffMin.TabIndex = 31;
            this.tbOffMin.Text = "0";
            this.tbOffMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbOffMin.TextChanged += new System.EventHandler(this.tbtime_TextChanged);
            this.tbOffMin.Leave += new System.EventHandler(this.tbMin_Leave);
            // 
            // tbOffHr
            // 
            this.tbOffHr.Location = new System.Drawing.Point(20, 128);
            this.tbOffHr.Name = "tbOffHr";
            this.tbOffHr.ReadOnly = true;
            this.tbOffHr.Size = new System.Drawing.Size(30, 20);
            this.tbOffHr.TabIndex = 30;
            this.tbOffHr.Text = "0";
            this.tbOffHr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbOffHr.TextChanged += new System.EventHandler(this.tbtime_TextChanged);
            // 
            // tbOnMin
            // 
            this.tbOnMin.Location = new System.Drawing.Point(70, 84);
            this.tbOnMin.Name = "tbOnMin";
            this.tbOnMin.ReadOnly = true;
            this.tbOnMin.Size = new System.Drawing.Size(30, 20);
            this.tbOnMin.TabIndex = 29;
            this.tbOnMin.Text = "0";
            this.tbOnMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbOnMin.TextChanged += new System.EventHandler(this.tbtime_TextChanged);
            this.tbOnMin.Leave += new System.EventHandler(this.tbMin_Leave);
            // 
            // tbOnHr
            // 
            this.tbOnHr.Location = new System.Drawing.Point(20, 84);
            this.tbOnHr.Name = "tbOnHr";
            this.tbOnHr.ReadOnly = true;
            this.tbOnHr.Size = new System.Drawing.Size(30, 20);
            this.tbOnHr.TabIndex = 28;
            this.tbOnHr.Text = "0";
            this.tbOnHr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbOnHr.TextChanged += new System.EventHandler(this.tbtime_TextChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.nudLoadOn);
            this.groupBox4.Controls.Add(this.nudLoadOff);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Enabled = false;
            this.groupBox4.Location = new System.Drawing.Point(30, 206);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(130, 89);
            this.groupBox4.TabIndex = 29;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Deep disch. settings";
            // 
            // nudLoadOn
            // 
            this.nudLoadOn.Location = new System.Drawing.Point(7, 54);
            this.nudLoadOn.Name = "nudLoadOn";
            this.nudLoadOn.ReadOnly = true;
            this.nudLoadOn.Size = new System.Drawing.Size(49, 20);
            this.nudLoadOn.TabIndex = 11;
            this.nudLoadOn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudLoadOn.ValueChanged += new System.EventHandler(this.nudLoadOn_ValueChanged);
            // 
            // nudLoadOff
            // 
            this.nudLoadOff.DecimalPlaces = 1;
            this.nudLoadOff.Location = new System.Drawing.Point(7, 28);
            this.nudLoadOff.Name = "nudLoadOff";
            this.nudLoadOff.ReadOnly = true;
            this.nudLoadOff.Size = new System.Drawing.Size(49, 20);
            this.nudLoadOff.TabIndex = 10;
            this.nudLoadOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudLoadOff.ValueChanged += new System.EventHandler(this.nudLoadOff_ValueChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.tbTime);
            this.groupBox5.Controls.Add(this.tbDate);
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Controls.Add(this.btnSync);
            this.groupBox5.Enabled = false;
            this.groupBox5.Location = new System.Drawing.Point(180, 206);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(130, 130);
            this.groupBox5.TabIndex = 30;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Date, Time";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.tbAh);
            this.groupBox6.Controls.Add(this.label12);
            this.groupBox6.Controls.Add(this.label13);
            this.groupBox6.Controls.Add(this.tbkWh);
            this.groupBox6.Controls.Add(this.btnCntRes);
            this.groupBox6.Enabled = false;
            this.groupBox6.Location = new System.Drawing.Point(330, 206);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(140, 130);
            this.groupBox6.TabIndex = 31;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Energy Counters";
            // 
            // cmbSysVolt
            // 
            this.cmbSysVolt.Enabled = false;
            this.cmbSysVolt.FormattingEnabled = true;
            this.cmbSysVolt.Location = new System.Drawing.Point(52, 362);
            this.cmbSysVolt.Name = "cmbSysVolt";
            this.cmbSysVolt.Size = new System.Drawing.Size(81, 21);
            this.cmbSysVolt.TabIndex = 34;
            this.cmbSysVolt.SelectedIndexChanged += new System.EventHandler(this.cmbSysVolt_SelectedIndexChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(53, 346);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(80, 13);
            this.label17.TabIndex = 35;
            this.label17.Text = "System Voltage";
            // 
            // btnDef
            // 
            this.btnDef.Enabled = false;
            this.btnDef.Location = new System.Drawing.Point(209, 360);
            this.btnDef.Name = "btnDef";
            this.btnDef.Size = new System.Drawing.Size(75, 23);
            this.btnDef.TabIndex = 36;
            this.btnDef.Text = "Set";
            this.btnDef.UseVisualStyleBackColor = true;
            this.btnDef.Click += new System.EventHandler(this.btnDef_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(208, 344);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(80, 13);
            this.label20.TabIndex = 37;
            this.label20.Text = "Default settings";
            // 
            // nudTemp
            // 
            this.nudTemp.Enabled = false;
            this.nudTemp.Location = new System.Drawing.Point(37, 307);
            this.nudTemp.Name = "nudTemp";
            this.nudTemp.ReadOnly = true;
            this.nudTemp.Size = new System.Drawing.Size(49, 20);
            this.nudTemp.TabIndex = 12;
            this.nudTemp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudTemp.ValueChanged += new System.EventHandler(this.nudTemp_ValueChanged);
            // 
            // btnCon
            // 
            this.btnCon.Location = new System.Drawing.Point(360, 427);
            this.btnCon.Name = "btnCon";
            this.btnCon.Size = new System.Drawing.Size(75, 23);
            this.btnCon.TabIndex = 3;
            this.btnCon.Text = "Connect";
            this.btnCon.UseVisualStyleBackColor = true;
            this.btnCon.Click += new System.EventHandler(this.btnCon_Click);
            // 
            // cmbPortName
            // 
            this.cmbPortName.FormattingEnabled = true;
            this.cmbPortName.Location = new System.Drawing.Point(367, 400);
            this.cmbPortName.Name = "cmbPortName";
            this.cmbPortName.Size = new System.Drawing.Size(60, 21);
            this.cmbPortName.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(382, 384);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(26, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Port";
            // 
            // btnRead
            // 
            this.btnRead.Enabled = false;
            this.btnRead.Location = new System.Drawing.Point(360, 468);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(75, 23);
            this.btnRead.TabIndex = 32;
            this.btnRead.Text = "Read";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Enabled = false;
            this.btnWrite.Location = new System.Drawing.Point(360, 497);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(75, 23);
            this.btnWrite.TabIndex = 33;
            this.btnWrite.Text = "Write";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // FormParams
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(504, 561);
            this.Controls.Add(this.nudTemp);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.btnDef);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.cmbSysVolt);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmbPortName);
            this.Controls.Add(this.btnCon);
            this.Controls.Add(this.ConsoleBox);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.HelpButton = true;
            this.MaximumSize = new System.Drawing.Size(520, 600);
            this.MinimumSize = new System.Drawing.Size(520, 600);
            this.Name = "FormParams";
            this.ShowInTaskbar = false;
            this.Text = "Parameters";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Form2_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudST2L)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudST1L)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudST3V)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudST2V)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudST1V)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLoadOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLoadOff)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.NumericUpDown nudST3V;
        private System.Windows.Forms.NumericUpDown nudST2V;
        private System.Windows.Forms.NumericUpDown nudST1V;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.TextBox ConsoleBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbTime;
        private System.Windows.Forms.TextBox tbDate;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbAh;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tbkWh;
        private System.Windows.Forms.Button btnCntRes;
        private System.Windows.Forms.ComboBox cmbLoad;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button btnSync;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.ComboBox cmbSysVolt;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btnDef;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox tbOffMin;
        private System.Windows.Forms.TextBox tbOffHr;
        private System.Windows.Forms.TextBox tbOnMin;
        private System.Windows.Forms.TextBox tbOnHr;
        private System.Windows.Forms.Button btnCon;
        private System.Windows.Forms.ComboBox cmbPortName;
        private System.Windows.Forms.Label label6;
        public NumericUpDownEx nudST2L;
        public NumericUpDownEx nudST1L;
        private System.Windows.Forms.NumericUpDown nudLoadOn;
        private System.Windows.Forms.NumericUpDown nudLoadOff;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.NumericUpDown nudTemp;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnWrite;
    }
}
