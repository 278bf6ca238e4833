using System;
using System.Drawing;
using System.Windows.Forms;

namespace RealyBoard
{
    partial class FormCompact
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        public CheckBox checkBox1;
        public CheckBox checkBox2;
        public CheckBox checkBox3;
        public CheckBox checkBox4;
        public CheckBox checkBox5;
        public CheckBox checkBox6;
        public CheckBox checkBox7;
        public CheckBox checkBox8;
        private ToolTip toolTip1;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // checkBox1
            // 
            this.checkBox1.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBox1.AutoCheck = false;
            this.checkBox1.Location = new System.Drawing.Point(234, 4);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(76, 23);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "Relay 1";
            this.checkBox1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.MouseDown += new MouseEventHandler(checkBox_MouseDown);
            this.checkBox1.MouseUp += new MouseEventHandler(checkBox_MouseUp);
            // 
            // checkBox2
            // 
            this.checkBox2.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBox2.AutoCheck = false;
            this.checkBox2.Location = new System.Drawing.Point(157, 4);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(76, 23);
            this.checkBox2.TabIndex = 1;
            this.checkBox2.Text = "Relay 2";
            this.checkBox2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.MouseDown += new MouseEventHandler(checkBox_MouseDown);
            this.checkBox2.MouseUp += new MouseEventHandler(checkBox_MouseUp);
            // 
            // checkBox3
            // 
            this.checkBox3.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBox3.AutoCheck = false;
            this.checkBox3.Location = new System.Drawing.Point(80, 4);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(76, 23);
            this.checkBox3.TabIndex = 2;
            this.checkBox3.Text = "Relay 3";
            this.checkBox3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.MouseDown += new MouseEventHandler(checkBox_MouseDown);
            this.checkBox3.MouseUp += new MouseEventHandler(checkBox_MouseUp);
            // 
            // checkBox4
            // 
            this.checkBox4.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBox4.AutoCheck = false;
            this.checkBox4.Location = new System.Drawing.Point(3, 4);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(76, 23);
            this.checkBox4.TabIndex = 3;
            this.checkBox4.Text = "Relay 4";
            this.checkBox4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.MouseDown += new MouseEventHandler(checkBox_MouseDown);
            this.checkBox4.MouseUp += new MouseEventHandler(checkBox_MouseUp);
            // 
            // checkBox5
            // 
            this.checkBox5.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBox5.AutoCheck = false;
            this.checkBox5.Location = new System.Drawing.Point(3, 33);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(76, 23);
            this.checkBox5.TabIndex = 7;
            this.checkBox5.Text = "Relay 5";
            this.checkBox5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox5.UseVisualStyleBackColor = true;
            this.checkBox5.MouseDown += new MouseEventHandler(checkBox_MouseDown);
            this.checkBox5.MouseUp += new MouseEventHandler(checkBox_MouseUp);
            // 
            // checkBox6
            // 
            this.checkBox6.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBox6.AutoCheck = false;
            this.checkBox6.Location = new System.Drawing.Point(80, 33);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(76, 23);
            this.checkBox6.TabIndex = 6;
            this.checkBox6.Text = "Relay 6";
            this.checkBox6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox6.UseVisualStyleBackColor = true;
            this.checkBox6.MouseDown += new MouseEventHandler(checkBox_MouseDown);
            this.checkBox6.MouseUp += new MouseEventHandler(checkBox_MouseUp);
            // 
            // checkBox7
            // 
            this.checkBox7.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBox7.AutoCheck = false;
            this.checkBox7.Location = new System.Drawing.Point(157, 33);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(76, 23);
            this.checkBox7.TabIndex = 5;
            this.checkBox7.Text = "Relay 7";
            this.checkBox7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox7.UseVisualStyleBackColor = true;
            this.checkBox7.MouseDown += new MouseEventHandler(checkBox_MouseDown);
            this.checkBox7.MouseUp += new MouseEventHandler(checkBox_MouseUp);
            // 
            // checkBox8
            // 
            this.checkBox8.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBox8.AutoCheck = false;
            this.checkBox8.Location = new System.Drawing.Point(234, 33);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(76, 23);
            this.checkBox8.TabIndex = 4;
            this.checkBox8.Text = "Relay 8";
            this.checkBox8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox8.UseVisualStyleBackColor = true;
            this.checkBox8.MouseDown += new MouseEventHandler(checkBox_MouseDown);
            this.checkBox8.MouseUp += new MouseEventHandler(checkBox_MouseUp);
            // 
            // FormCompact
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 64);
            this.Controls.Add(this.checkBox5);
            this.Controls.Add(this.checkBox6);
            this.Controls.Add(this.checkBox7);
            this.Controls.Add(this.checkBox8);
            this.Controls.Add(this.checkBox4);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.checkBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(340, 98);
            this.Name = "FormCompact";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FormCompact";
            this.Deactivate += new System.EventHandler(this.FormCompact_Deactivate);
            this.Load += new System.EventHandler(this.FormCompact_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormCompact_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCompact_FormClosing);
            this.Resize += new System.EventHandler(this.FormCompact_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormCompact_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
