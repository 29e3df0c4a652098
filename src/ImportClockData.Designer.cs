namespace Evvolia
{
    partial class ImportClockData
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportClockData));
            this.importDelete_progressBar = new System.Windows.Forms.ProgressBar();
            this.importDelete_pictureBox = new System.Windows.Forms.PictureBox();
            this.importDelete_label = new System.Windows.Forms.Label();
            this.synchLibPointProgress_label = new System.Windows.Forms.Label();
            this.importDeleteOK_button = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.importDelete_pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // importDelete_progressBar
            // 
            resources.ApplyResources(this.importDelete_progressBar, "importDelete_progressBar");
            this.importDelete_progressBar.Name = "importDelete_progressBar";
            // 
            // importDelete_pictureBox
            // 
            resources.ApplyResources(this.importDelete_pictureBox, "importDelete_pictureBox");
            this.importDelete_pictureBox.Name = "importDelete_pictureBox";
            this.importDelete_pictureBox.TabStop = false;
            // 
            // importDelete_label
            // 
            resources.ApplyResources(this.importDelete_label, "importDelete_label");
            this.importDelete_label.Name = "importDelete_label";
            // 
            // synchLibPointProgress_label
            // 
            resources.ApplyResources(this.synchLibPointProgress_label, "synchLibPointProgress_label");
            this.synchLibPointProgress_label.Name = "synchLibPointProgress_label";
            // 
            // importDeleteOK_button
            // 
            resources.ApplyResources(this.importDeleteOK_button, "importDeleteOK_button");
            this.importDeleteOK_button.Name = "importDeleteOK_button";
            this.importDeleteOK_button.UseVisualStyleBackColor = true;
            this.importDeleteOK_button.Click += new System.EventHandler(this.importDeleteOK_button_Click);
            // 
            // ImportClockData
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.importDeleteOK_button);
            this.Controls.Add(this.importDelete_pictureBox);
            this.Controls.Add(this.importDelete_label);
            this.Controls.Add(this.synchLibPointProgress_label);
            this.Controls.Add(this.importDelete_progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportClockData";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportClockData_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.importDelete_pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ProgressBar importDelete_progressBar;
        private System.Windows.Forms.PictureBox importDelete_pictureBox;
        private System.Windows.Forms.Label importDelete_label;
        private System.Windows.Forms.Label synchLibPointProgress_label;
        private System.Windows.Forms.Button importDeleteOK_button;
    }
}
