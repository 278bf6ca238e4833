namespace RealyBoard
{
    partial class FormUpdate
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
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.buttonClose = new System.Windows.Forms.Button();
            this.labelComment = new System.Windows.Forms.Label();
            this.buttonGoToPage = new System.Windows.Forms.Button();
            this.buttonInfo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 27);
            this.progressBar1.MarqueeAnimationSpeed = 10;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(238, 23);
            this.progressBar1.Step = 1;
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 0;
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(175, 55);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 35);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // labelComment
            // 
            this.labelComment.AutoSize = true;
            this.labelComment.Location = new System.Drawing.Point(13, 8);
            this.labelComment.Name = "labelComment";
            this.labelComment.Size = new System.Drawing.Size(112, 13);
            this.labelComment.TabIndex = 2;
            this.labelComment.Text = "Checking for update...";
            // 
            // buttonGoToPage
            // 
            this.buttonGoToPage.Location = new System.Drawing.Point(13, 55);
            this.buttonGoToPage.Name = "buttonGoToPage";
            this.buttonGoToPage.Size = new System.Drawing.Size(75, 35);
            this.buttonGoToPage.TabIndex = 3;
            this.buttonGoToPage.Text = "Home page";
            this.buttonGoToPage.UseVisualStyleBackColor = true;
            this.buttonGoToPage.Click += new System.EventHandler(this.buttonGoToPage_Click);
            // 
            // buttonInfo
            // 
            this.buttonInfo.Enabled = false;
            this.buttonInfo.Location = new System.Drawing.Point(94, 55);
            this.buttonInfo.Name = "buttonInfo";
            this.buttonInfo.Size = new System.Drawing.Size(75, 35);
            this.buttonInfo.TabIndex = 4;
            this.buttonInfo.Text = "Information";
            this.buttonInfo.UseVisualStyleBackColor = true;
            this.buttonInfo.Click += new System.EventHandler(this.buttonInfo_Click);
            // 
            // FormUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(262, 99);
            this.Controls.Add(this.buttonInfo);
            this.Controls.Add(this.buttonGoToPage);
            this.Controls.Add(this.labelComment);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormUpdate";
            this.Load += new System.EventHandler(this.FormUpdate_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Label labelComment;
        private System.Windows.Forms.Button buttonGoToPage;
        private System.Windows.Forms.Button buttonInfo;
    }
}
