namespace Evvolia {
    partial class SearchComport {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchComport));
            this.cancel_button = new System.Windows.Forms.Button();
            this.comport_progressBar = new System.Windows.Forms.ProgressBar();
            this.search_label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cancel_button
            // 
            resources.ApplyResources(this.cancel_button, "cancel_button");
            this.cancel_button.Name = "cancel_button";
            this.cancel_button.UseVisualStyleBackColor = true;
            this.cancel_button.Click += new System.EventHandler(this.cancel_button_Click);
            // 
            // comport_progressBar
            // 
            resources.ApplyResources(this.comport_progressBar, "comport_progressBar");
            this.comport_progressBar.Name = "comport_progressBar";
            this.comport_progressBar.Step = 1;
            // 
            // search_label
            // 
            resources.ApplyResources(this.search_label, "search_label");
            this.search_label.Name = "search_label";
            // 
            // SearchComport
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.search_label);
            this.Controls.Add(this.comport_progressBar);
            this.Controls.Add(this.cancel_button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchComport";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchComport_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button cancel_button;
        private System.Windows.Forms.ProgressBar comport_progressBar;
        private System.Windows.Forms.Label search_label;
    }
}
