namespace BlankSelectionCalculationServiceTestClient
{
    partial class ImageDisplayForm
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

        private void InitializeComponent()
        {
            this.reCalcBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // reCalcBtn
            // 
            this.reCalcBtn.Location = new System.Drawing.Point(103, 12);
            this.reCalcBtn.Name = "reCalcBtn";
            this.reCalcBtn.Size = new System.Drawing.Size(75, 23);
            this.reCalcBtn.TabIndex = 0;
            this.reCalcBtn.Text = "re-calculate";
            this.reCalcBtn.UseVisualStyleBackColor = true;
            this.reCalcBtn.Click += new System.EventHandler(this.reCalcBtn_Click);
            // 
            // ImageDisplayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.reCalcBtn);
            this.Name = "ImageDisplayForm";
            this.Text = "ImageDisplayForm";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ImageDisplayForm_Paint);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button reCalcBtn;
    }
}
