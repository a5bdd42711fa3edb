namespace KinectTCP
{
    partial class EconomicGUI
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
            this.labelRGB = new System.Windows.Forms.Label();
            this.labelDepth = new System.Windows.Forms.Label();
            this.labelSkeleton = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelRGB
            // 
            this.labelRGB.BackColor = System.Drawing.Color.Gray;
            this.labelRGB.ForeColor = System.Drawing.Color.White;
            this.labelRGB.Location = new System.Drawing.Point(12, 12);
            this.labelRGB.Name = "labelRGB";
            this.labelRGB.Size = new System.Drawing.Size(100, 40);
            this.labelRGB.Text = "RGB";
            this.labelRGB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelDepth
            // 
            this.labelDepth.BackColor = System.Drawing.Color.Gray;
            this.labelDepth.ForeColor = System.Drawing.Color.White;
            this.labelDepth.Location = new System.Drawing.Point(118, 12);
            this.labelDepth.Name = "labelDepth";
            this.labelDepth.Size = new System.Drawing.Size(100, 40);
            this.labelDepth.Text = "Depth";
            this.labelDepth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelSkeleton
            // 
            this.labelSkeleton.BackColor = System.Drawing.Color.Gray;
            this.labelSkeleton.ForeColor = System.Drawing.Color.White;
            this.labelSkeleton.Location = new System.Drawing.Point(224, 12);
            this.labelSkeleton.Name = "labelSkeleton";
            this.labelSkeleton.Size = new System.Drawing.Size(100, 40);
            this.labelSkeleton.Text = "Skeleton";
            this.labelSkeleton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EconomicGUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(336, 64);
            this.Controls.Add(this.labelRGB);
            this.Controls.Add(this.labelDepth);
            this.Controls.Add(this.labelSkeleton);
            this.Name = "EconomicGUI";
            this.Text = "EconomicGUI";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelRGB;
        private System.Windows.Forms.Label labelDepth;
        private System.Windows.Forms.Label labelSkeleton;
    }
}
