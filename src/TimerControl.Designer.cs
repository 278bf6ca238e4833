namespace RealyBoard
{
    partial class TimerControl
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxRepeat = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxEnabled = new System.Windows.Forms.CheckBox();
            this.dateTimePickerOnTime = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerInterval = new System.Windows.Forms.DateTimePicker();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxRepeat);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.checkBoxEnabled);
            this.groupBox1.Controls.Add(this.dateTimePickerOnTime);
            this.groupBox1.Controls.Add(this.dateTimePickerInterval);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(132, 155);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Relay x";
            // 
            // checkBoxRepeat
            // 
            this.checkBoxRepeat.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxRepeat.Location = new System.Drawing.Point(6, 93);
            this.checkBoxRepeat.Name = "checkBoxRepeat";
            this.checkBoxRepeat.Size = new System.Drawing.Size(120, 24);
            this.checkBoxRepeat.TabIndex = 8;
            this.checkBoxRepeat.Text = "Repeat";
            this.checkBoxRepeat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxRepeat.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 70);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "For:";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "Turn On",
            "Turn Off"});
            this.comboBox1.Location = new System.Drawing.Point(60, 40);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(66, 21);
            this.comboBox1.TabIndex = 6;
            this.comboBox1.Tag = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Action:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Wait:";
            // 
            // checkBoxEnabled
            // 
            this.checkBoxEnabled.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxEnabled.Location = new System.Drawing.Point(6, 123);
            this.checkBoxEnabled.Name = "checkBoxEnabled";
            this.checkBoxEnabled.Size = new System.Drawing.Size(120, 24);
            this.checkBoxEnabled.TabIndex = 4;
            this.checkBoxEnabled.Text = "Enabled";
            this.checkBoxEnabled.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxEnabled.UseVisualStyleBackColor = true;
            this.checkBoxEnabled.CheckedChanged += new System.EventHandler(this.checkBoxEnabled_CheckedChanged);
            // 
            // dateTimePickerOnTime
            // 
            this.dateTimePickerOnTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePickerOnTime.Location = new System.Drawing.Point(45, 67);
            this.dateTimePickerOnTime.Name = "dateTimePickerOnTime";
            this.dateTimePickerOnTime.ShowCheckBox = true;
            this.dateTimePickerOnTime.ShowUpDown = true;
            this.dateTimePickerOnTime.Size = new System.Drawing.Size(81, 20);
            this.dateTimePickerOnTime.TabIndex = 3;
            this.dateTimePickerOnTime.Value = new System.DateTime(1989, 1, 1, 0, 0, 1, 0);
            // 
            // dateTimePickerInterval
            // 
            this.dateTimePickerInterval.CustomFormat = "HH:mm:ss";
            this.dateTimePickerInterval.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePickerInterval.Location = new System.Drawing.Point(60, 14);
            this.dateTimePickerInterval.Name = "dateTimePickerInterval";
            this.dateTimePickerInterval.ShowUpDown = true;
            this.dateTimePickerInterval.Size = new System.Drawing.Size(66, 20);
            this.dateTimePickerInterval.TabIndex = 1;
            this.dateTimePickerInterval.Value = new System.DateTime(2009, 4, 7, 0, 0, 0, 0);
            // 
            // TimerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "TimerControl";
            this.Size = new System.Drawing.Size(132, 155);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.DateTimePicker dateTimePickerInterval;
        public System.Windows.Forms.DateTimePicker dateTimePickerOnTime;
        public System.Windows.Forms.CheckBox checkBoxEnabled;
        public System.Windows.Forms.ComboBox comboBox1;
        public System.Windows.Forms.CheckBox checkBoxRepeat;
    }
}
