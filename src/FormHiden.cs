/*
 * Builds a window that cannot be seen or used: it has no border, control box or taskbar entry, is
 * disabled, has a 1 by 7 client area and is fully transparent.
 */
using System.Windows.Forms;

namespace RealyBoard
{
    public class FormHiden : Form
    {
        private System.ComponentModel.IContainer components;

        public FormHiden()
        {
            // The designer setup runs first, so the property settings after it take precedence
            // over anything it sets.
            InitializeComponent();
            MaximizeBox = false;
            StartPosition = FormStartPosition.Manual;
            AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            FormBorderStyle = FormBorderStyle.None;
            this.Enabled = false;
            this.AccessibleRole = AccessibleRole.None;
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Hide;
            ControlBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(1, 7);
            Opacity = 0;
        }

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
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "FormHiden";
        }
    }
}
