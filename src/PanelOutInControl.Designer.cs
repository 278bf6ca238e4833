using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RealyBoard
{
    public partial class PanelOutInControl : UserControl
    {
        private IContainer components;
        private GroupBox groupBoxRelays;
        private GroupBox groupBoxInputs;

        private TextBox textBoxDescOut5;
        private TextBox textBoxDescOut8;
        private TextBox textBoxDescOut7;
        private TextBox textBoxDescOut6;
        private TextBox textBoxDescOut4;
        private TextBox textBoxDescOut3;
        private TextBox textBoxDescOut2;
        private TextBox textBoxDescOut1;

        private CheckBox checkBoxRelay8;
        private CheckBox checkBoxRelay7;
        private CheckBox checkBoxRelay6;
        private CheckBox checkBoxRelay5;
        private CheckBox checkBoxRelay4;
        private CheckBox checkBoxRelay3;
        private CheckBox checkBoxRelay2;
        private CheckBox checkBoxRelay1;

        private CheckBox checkBoxInput8;
        private CheckBox checkBoxInput4;
        private CheckBox checkBoxInput7;
        private CheckBox checkBoxInput3;
        private CheckBox checkBoxInput5;
        private CheckBox checkBoxInput6;
        private CheckBox checkBoxInput2;
        private CheckBox checkBoxInput1;

        public readonly CheckBox[] checkBoxesRelays = new CheckBox[8];
        public readonly TextBox[] textBoxesDescOut = new TextBox[8];
        public readonly CheckBox[] checkBoxesInputs = new CheckBox[8];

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
            this.groupBoxRelays = new System.Windows.Forms.GroupBox();
            this.textBoxDescOut5 = new System.Windows.Forms.TextBox();
            this.textBoxDescOut8 = new System.Windows.Forms.TextBox();
            this.textBoxDescOut7 = new System.Windows.Forms.TextBox();
            this.textBoxDescOut6 = new System.Windows.Forms.TextBox();
            this.textBoxDescOut4 = new System.Windows.Forms.TextBox();
            this.textBoxDescOut3 = new System.Windows.Forms.TextBox();
            this.textBoxDescOut2 = new System.Windows.Forms.TextBox();
            this.textBoxDescOut1 = new System.Windows.Forms.TextBox();
            this.checkBoxRelay8 = new System.Windows.Forms.CheckBox();
            this.checkBoxRelay7 = new System.Windows.Forms.CheckBox();
            this.checkBoxRelay6 = new System.Windows.Forms.CheckBox();
            this.checkBoxRelay5 = new System.Windows.Forms.CheckBox();
            this.checkBoxRelay4 = new System.Windows.Forms.CheckBox();
            this.checkBoxRelay3 = new System.Windows.Forms.CheckBox();
            this.checkBoxRelay2 = new System.Windows.Forms.CheckBox();
            this.checkBoxRelay1 = new System.Windows.Forms.CheckBox();
            this.groupBoxInputs = new System.Windows.Forms.GroupBox();
            this.checkBoxInput8 = new System.Windows.Forms.CheckBox();
            this.checkBoxInput4 = new System.Windows.Forms.CheckBox();
            this.checkBoxInput7 = new System.Windows.Forms.CheckBox();
            this.checkBoxInput3 = new System.Windows.Forms.CheckBox();
            this.checkBoxInput5 = new System.Windows.Forms.CheckBox();
            this.checkBoxInput6 = new System.Windows.Forms.CheckBox();
            this.checkBoxInput2 = new System.Windows.Forms.CheckBox();
            this.checkBoxInput1 = new System.Windows.Forms.CheckBox();
            this.groupBoxRelays.SuspendLayout();
            this.groupBoxInputs.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxRelays
            // 
            this.groupBoxRelays.Controls.Add(this.textBoxDescOut5);
            this.groupBoxRelays.Controls.Add(this.textBoxDescOut8);
            this.groupBoxRelays.Controls.Add(this.textBoxDescOut7);
            this.groupBoxRelays.Controls.Add(this.textBoxDescOut6);
            this.groupBoxRelays.Controls.Add(this.textBoxDescOut4);
            this.groupBoxRelays.Controls.Add(this.textBoxDescOut3);
            this.groupBoxRelays.Controls.Add(this.textBoxDescOut2);
            this.groupBoxRelays.Controls.Add(this.textBoxDescOut1);
            this.groupBoxRelays.Controls.Add(this.checkBoxRelay8);
            this.groupBoxRelays.Controls.Add(this.checkBoxRelay7);
            this.groupBoxRelays.Controls.Add(this.checkBoxRelay6);
            this.groupBoxRelays.Controls.Add(this.checkBoxRelay5);
            this.groupBoxRelays.Controls.Add(this.checkBoxRelay4);
            this.groupBoxRelays.Controls.Add(this.checkBoxRelay3);
            this.groupBoxRelays.Controls.Add(this.checkBoxRelay2);
            this.groupBoxRelays.Controls.Add(this.checkBoxRelay1);
            this.groupBoxRelays.Location = new System.Drawing.Point(4, 4);
            this.groupBoxRelays.Name = "groupBoxRelays";
            this.groupBoxRelays.Size = new System.Drawing.Size(553, 240);
            this.groupBoxRelays.TabIndex = 0;
            this.groupBoxRelays.TabStop = false;
            this.groupBoxRelays.Text = "Relays";
            // 
            // textBoxDescOut5
            // 
            this.textBoxDescOut5.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxDescOut5.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.textBoxDescOut5.Location = new System.Drawing.Point(6, 136);
            this.textBoxDescOut5.Multiline = true;
            this.textBoxDescOut5.Name = "textBoxDescOut5";
            this.textBoxDescOut5.ReadOnly = true;
            this.textBoxDescOut5.Size = new System.Drawing.Size(131, 35);
            this.textBoxDescOut5.TabIndex = 77;
            this.textBoxDescOut5.TabStop = false;
            this.textBoxDescOut5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxDescOut8
            // 
            this.textBoxDescOut8.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxDescOut8.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.textBoxDescOut8.Location = new System.Drawing.Point(417, 136);
            this.textBoxDescOut8.Multiline = true;
            this.textBoxDescOut8.Name = "textBoxDescOut8";
            this.textBoxDescOut8.ReadOnly = true;
            this.textBoxDescOut8.Size = new System.Drawing.Size(131, 35);
            this.textBoxDescOut8.TabIndex = 76;
            this.textBoxDescOut8.TabStop = false;
            this.textBoxDescOut8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxDescOut7
            // 
            this.textBoxDescOut7.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxDescOut7.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.textBoxDescOut7.Location = new System.Drawing.Point(280, 136);
            this.textBoxDescOut7.Multiline = true;
            this.textBoxDescOut7.Name = "textBoxDescOut7";
            this.textBoxDescOut7.ReadOnly = true;
            this.textBoxDescOut7.Size = new System.Drawing.Size(131, 35);
            this.textBoxDescOut7.TabIndex = 75;
            this.textBoxDescOut7.TabStop = false;
            this.textBoxDescOut7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxDescOut6
            // 
            this.textBoxDescOut6.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxDescOut6.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.textBoxDescOut6.Location = new System.Drawing.Point(143, 136);
            this.textBoxDescOut6.Multiline = true;
            this.textBoxDescOut6.Name = "textBoxDescOut6";
            this.textBoxDescOut6.ReadOnly = true;
            this.textBoxDescOut6.Size = new System.Drawing.Size(131, 35);
            this.textBoxDescOut6.TabIndex = 74;
            this.textBoxDescOut6.TabStop = false;
            this.textBoxDescOut6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxDescOut4
            // 
            this.textBoxDescOut4.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxDescOut4.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.textBoxDescOut4.Location = new System.Drawing.Point(6, 19);
            this.textBoxDescOut4.Multiline = true;
            this.textBoxDescOut4.Name = "textBoxDescOut4";
            this.textBoxDescOut4.ReadOnly = true;
            this.textBoxDescOut4.Size = new System.Drawing.Size(131, 35);
            this.textBoxDescOut4.TabIndex = 73;
            this.textBoxDescOut4.TabStop = false;
            this.textBoxDescOut4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxDescOut3
            // 
            this.textBoxDescOut3.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxDescOut3.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.textBoxDescOut3.Location = new System.Drawing.Point(143, 19);
            this.textBoxDescOut3.Multiline = true;
            this.textBoxDescOut3.Name = "textBoxDescOut3";
            this.textBoxDescOut3.ReadOnly = true;
            this.textBoxDescOut3.Size = new System.Drawing.Size(131, 35);
            this.textBoxDescOut3.TabIndex = 72;
            this.textBoxDescOut3.TabStop = false;
            this.textBoxDescOut3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxDescOut2
            // 
            this.textBoxDescOut2.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxDescOut2.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.textBoxDescOut2.Location = new System.Drawing.Point(280, 19);
            this.textBoxDescOut2.Multiline = true;
            this.textBoxDescOut2.Name = "textBoxDescOut2";
            this.textBoxDescOut2.ReadOnly = true;
            this.textBoxDescOut2.Size = new System.Drawing.Size(131, 35);
            this.textBoxDescOut2.TabIndex = 71;
            this.textBoxDescOut2.TabStop = false;
            this.textBoxDescOut2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxDescOut1
            // 
            this.textBoxDescOut1.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxDescOut1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.textBoxDescOut1.Location = new System.Drawing.Point(417, 19);
            this.textBoxDescOut1.Multiline = true;
            this.textBoxDescOut1.Name = "textBoxDescOut1";
            this.textBoxDescOut1.ReadOnly = true;
            this.textBoxDescOut1.Size = new System.Drawing.Size(131, 35);
            this.textBoxDescOut1.TabIndex = 70;
            this.textBoxDescOut1.TabStop = false;
            this.textBoxDescOut1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // checkBoxRelay8
            // 
            this.checkBoxRelay8.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxRelay8.AutoCheck = false;
            this.checkBoxRelay8.Location = new System.Drawing.Point(417, 177);
            this.checkBoxRelay8.Name = "checkBoxRelay8";
            this.checkBoxRelay8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxRelay8.Size = new System.Drawing.Size(131, 55);
            this.checkBoxRelay8.TabIndex = 69;
            this.checkBoxRelay8.Text = "Relay 8";
            this.checkBoxRelay8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxRelay8.UseVisualStyleBackColor = true;
            // 
            // checkBoxRelay7
            // 
            this.checkBoxRelay7.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxRelay7.AutoCheck = false;
            this.checkBoxRelay7.Location = new System.Drawing.Point(280, 177);
            this.checkBoxRelay7.Name = "checkBoxRelay7";
            this.checkBoxRelay7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxRelay7.Size = new System.Drawing.Size(131, 55);
            this.checkBoxRelay7.TabIndex = 68;
            this.checkBoxRelay7.Text = "Relay 7";
            this.checkBoxRelay7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxRelay7.UseVisualStyleBackColor = true;
            // 
            // checkBoxRelay6
            // 
            this.checkBoxRelay6.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxRelay6.AutoCheck = false;
            this.checkBoxRelay6.Location = new System.Drawing.Point(143, 177);
            this.checkBoxRelay6.Name = "checkBoxRelay6";
            this.checkBoxRelay6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxRelay6.Size = new System.Drawing.Size(131, 55);
            this.checkBoxRelay6.TabIndex = 67;
            this.checkBoxRelay6.Text = "Relay 6";
            this.checkBoxRelay6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxRelay6.UseVisualStyleBackColor = true;
            // 
            // checkBoxRelay5
            // 
            this.checkBoxRelay5.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxRelay5.AutoCheck = false;
            this.checkBoxRelay5.Location = new System.Drawing.Point(6, 177);
            this.checkBoxRelay5.Name = "checkBoxRelay5";
            this.checkBoxRelay5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxRelay5.Size = new System.Drawing.Size(131, 55);
            this.checkBoxRelay5.TabIndex = 66;
            this.checkBoxRelay5.Text = "Relay 5";
            this.checkBoxRelay5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxRelay5.UseVisualStyleBackColor = true;
            // 
            // checkBoxRelay4
            // 
            this.checkBoxRelay4.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxRelay4.AutoCheck = false;
            this.checkBoxRelay4.BackColor = System.Drawing.Color.Red;
            this.checkBoxRelay4.Location = new System.Drawing.Point(6, 60);
            this.checkBoxRelay4.Name = "checkBoxRelay4";
            this.checkBoxRelay4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxRelay4.Size = new System.Drawing.Size(131, 55);
            this.checkBoxRelay4.TabIndex = 65;
            this.checkBoxRelay4.Text = "Relay 4";
            this.checkBoxRelay4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxRelay4.UseVisualStyleBackColor = true;
            // 
            // checkBoxRelay3
            // 
            this.checkBoxRelay3.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxRelay3.AutoCheck = false;
            this.checkBoxRelay3.Location = new System.Drawing.Point(143, 60);
            this.checkBoxRelay3.Name = "checkBoxRelay3";
            this.checkBoxRelay3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxRelay3.Size = new System.Drawing.Size(131, 55);
            this.checkBoxRelay3.TabIndex = 64;
            this.checkBoxRelay3.Text = "Relay 3";
            this.checkBoxRelay3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxRelay3.UseVisualStyleBackColor = true;
            // 
            // checkBoxRelay2
            // 
            this.checkBoxRelay2.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxRelay2.AutoCheck = false;
            this.checkBoxRelay2.Location = new System.Drawing.Point(280, 60);
            this.checkBoxRelay2.Name = "checkBoxRelay2";
            this.checkBoxRelay2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxRelay2.Size = new System.Drawing.Size(131, 55);
            this.checkBoxRelay2.TabIndex = 63;
            this.checkBoxRelay2.Text = "Relay 2";
            this.checkBoxRelay2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxRelay2.UseVisualStyleBackColor = true;
            // 
            // checkBoxRelay1
            // 
            this.checkBoxRelay1.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxRelay1.AutoCheck = false;
            this.checkBoxRelay1.Location = new System.Drawing.Point(417, 60);
            this.checkBoxRelay1.Name = "checkBoxRelay1";
            this.checkBoxRelay1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxRelay1.Size = new System.Drawing.Size(131, 55);
            this.checkBoxRelay1.TabIndex = 62;
            this.checkBoxRelay1.Text = "Relay 1";
            this.checkBoxRelay1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxRelay1.UseVisualStyleBackColor = true;
            // 
            // groupBoxInputs
            // 
            this.groupBoxInputs.Controls.Add(this.checkBoxInput8);
            this.groupBoxInputs.Controls.Add(this.checkBoxInput4);
            this.groupBoxInputs.Controls.Add(this.checkBoxInput7);
            this.groupBoxInputs.Controls.Add(this.checkBoxInput3);
            this.groupBoxInputs.Controls.Add(this.checkBoxInput5);
            this.groupBoxInputs.Controls.Add(this.checkBoxInput6);
            this.groupBoxInputs.Controls.Add(this.checkBoxInput2);
            this.groupBoxInputs.Controls.Add(this.checkBoxInput1);
            this.groupBoxInputs.Location = new System.Drawing.Point(4, 258);
            this.groupBoxInputs.Name = "groupBoxInputs";
            this.groupBoxInputs.Size = new System.Drawing.Size(553, 115);
            this.groupBoxInputs.TabIndex = 1;
            this.groupBoxInputs.TabStop = false;
            this.groupBoxInputs.Text = "Inputs";
            // 
            // checkBoxInput8
            // 
            this.checkBoxInput8.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxInput8.AutoCheck = false;
            this.checkBoxInput8.BackColor = System.Drawing.Color.Red;
            this.checkBoxInput8.Location = new System.Drawing.Point(416, 68);
            this.checkBoxInput8.Name = "checkBoxInput8";
            this.checkBoxInput8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxInput8.Size = new System.Drawing.Size(131, 34);
            this.checkBoxInput8.TabIndex = 68;
            this.checkBoxInput8.Text = "Input 8";
            this.checkBoxInput8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxInput8.UseVisualStyleBackColor = true;
            // 
            // checkBoxInput4
            // 
            this.checkBoxInput4.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxInput4.AutoCheck = false;
            this.checkBoxInput4.BackColor = System.Drawing.Color.Red;
            this.checkBoxInput4.Location = new System.Drawing.Point(416, 19);
            this.checkBoxInput4.Name = "checkBoxInput4";
            this.checkBoxInput4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxInput4.Size = new System.Drawing.Size(131, 34);
            this.checkBoxInput4.TabIndex = 68;
            this.checkBoxInput4.Text = "Input 4";
            this.checkBoxInput4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxInput4.UseVisualStyleBackColor = true;
            // 
            // checkBoxInput7
            // 
            this.checkBoxInput7.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxInput7.AutoCheck = false;
            this.checkBoxInput7.BackColor = System.Drawing.Color.Red;
            this.checkBoxInput7.Location = new System.Drawing.Point(280, 68);
            this.checkBoxInput7.Name = "checkBoxInput7";
            this.checkBoxInput7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxInput7.Size = new System.Drawing.Size(131, 34);
            this.checkBoxInput7.TabIndex = 68;
            this.checkBoxInput7.Text = "Input 7";
            this.checkBoxInput7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxInput7.UseVisualStyleBackColor = true;
            // 
            // checkBoxInput3
            // 
            this.checkBoxInput3.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxInput3.AutoCheck = false;
            this.checkBoxInput3.BackColor = System.Drawing.Color.Red;
            this.checkBoxInput3.Location = new System.Drawing.Point(280, 19);
            this.checkBoxInput3.Name = "checkBoxInput3";
            this.checkBoxInput3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxInput3.Size = new System.Drawing.Size(131, 34);
            this.checkBoxInput3.TabIndex = 68;
            this.checkBoxInput3.Text = "Input 3";
            this.checkBoxInput3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxInput3.UseVisualStyleBackColor = true;
            // 
            // checkBoxInput5
            // 
            this.checkBoxInput5.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxInput5.AutoCheck = false;
            this.checkBoxInput5.BackColor = System.Drawing.Color.Red;
            this.checkBoxInput5.Location = new System.Drawing.Point(6, 68);
            this.checkBoxInput5.Name = "checkBoxInput5";
            this.checkBoxInput5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxInput5.Size = new System.Drawing.Size(131, 34);
            this.checkBoxInput5.TabIndex = 66;
            this.checkBoxInput5.Text = "Input 5";
            this.checkBoxInput5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxInput5.UseVisualStyleBackColor = true;
            // 
            // checkBoxInput6
            // 
            this.checkBoxInput6.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxInput6.AutoCheck = false;
            this.checkBoxInput6.BackColor = System.Drawing.Color.Red;
            this.checkBoxInput6.Location = new System.Drawing.Point(143, 68);
            this.checkBoxInput6.Name = "checkBoxInput6";
            this.checkBoxInput6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxInput6.Size = new System.Drawing.Size(131, 34);
            this.checkBoxInput6.TabIndex = 67;
            this.checkBoxInput6.Text = "Input 6";
            this.checkBoxInput6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxInput6.UseVisualStyleBackColor = true;
            // 
            // checkBoxInput2
            // 
            this.checkBoxInput2.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxInput2.AutoCheck = false;
            this.checkBoxInput2.BackColor = System.Drawing.Color.Red;
            this.checkBoxInput2.Location = new System.Drawing.Point(143, 19);
            this.checkBoxInput2.Name = "checkBoxInput2";
            this.checkBoxInput2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxInput2.Size = new System.Drawing.Size(131, 34);
            this.checkBoxInput2.TabIndex = 67;
            this.checkBoxInput2.Text = "Input 2";
            this.checkBoxInput2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxInput2.UseVisualStyleBackColor = true;
            // 
            // checkBoxInput1
            // 
            this.checkBoxInput1.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxInput1.AutoCheck = false;
            this.checkBoxInput1.BackColor = System.Drawing.Color.Red;
            this.checkBoxInput1.Location = new System.Drawing.Point(6, 19);
            this.checkBoxInput1.Name = "checkBoxInput1";
            this.checkBoxInput1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxInput1.Size = new System.Drawing.Size(131, 34);
            this.checkBoxInput1.TabIndex = 66;
            this.checkBoxInput1.Text = "Input 1";
            this.checkBoxInput1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxInput1.UseVisualStyleBackColor = true;
            // 
            // PanelOutInControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxInputs);
            this.Controls.Add(this.groupBoxRelays);
            this.Name = "PanelOutInControl";
            this.Size = new System.Drawing.Size(560, 376);
            this.groupBoxRelays.ResumeLayout(false);
            this.groupBoxRelays.PerformLayout();
            this.groupBoxInputs.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
