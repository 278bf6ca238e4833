/*
 * Shows a long text in a non-modal window that opens at 400 by 300 in the middle of the screen, in
 * a read-only multiline text box that fills the form and scrolls vertically.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RealyBoard
{
    /// <summary>
    /// A window that shows a long read-only text with scroll bars.
    /// </summary>
    public class ScrollableMessageBox : Form
    {
        private readonly TextBox textBox = new TextBox
                                               {
                                                   Multiline = true,
                                                   ReadOnly = true,
                                                   ScrollBars = ScrollBars.Vertical,
                                                   Dock = DockStyle.Fill
                                               };

        public ScrollableMessageBox()
        {
            Controls.Add(textBox);
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(400, 300);
        }

        public void Show(string text, string caption)
        {
            Text = caption;
            // Every CR is dropped and every LF becomes the platform newline, so text with LF, CRLF
            // or mixed line ends shows one line per line in the TextBox.
            textBox.Text = text.Replace("\r", "").Replace("\n", Environment.NewLine);
            // This resolves to the base Form.Show, so the window is non-modal and the caller goes
            // on at once.
            Show();
        }
    }
}
