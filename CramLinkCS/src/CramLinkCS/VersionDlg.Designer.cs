namespace CramLinkCS {
    partial class VersionDlg {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.lbProjectName = new System.Windows.Forms.Label();
            this.lbVersion = new System.Windows.Forms.Label();
            this.lbPassVersion = new System.Windows.Forms.Label();
            this.lbCsFun01DLVersion = new System.Windows.Forms.Label();
            this.btOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbProjectName
            // 
            this.lbProjectName.AutoSize = true;
            this.lbProjectName.Location = new System.Drawing.Point(20, 16);
            this.lbProjectName.Name = "lbProjectName";
            this.lbProjectName.Text = "リンクの箱詰 (CramLinkCS)";
            // 
            // lbVersion
            // 
            this.lbVersion.AutoSize = true;
            this.lbVersion.Location = new System.Drawing.Point(20, 40);
            this.lbVersion.Name = "lbVersion";
            // 
            // lbPassVersion
            // 
            this.lbPassVersion.AutoSize = true;
            this.lbPassVersion.Location = new System.Drawing.Point(20, 64);
            this.lbPassVersion.Name = "lbPassVersion";
            // 
            // lbCsFun01DLVersion
            // 
            this.lbCsFun01DLVersion.AutoSize = true;
            this.lbCsFun01DLVersion.Location = new System.Drawing.Point(20, 88);
            this.lbCsFun01DLVersion.Name = "lbCsFun01DLVersion";
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(187, 116);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 0;
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // VersionDlg
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btOk;
            this.ClientSize = new System.Drawing.Size(274, 151);
            this.Controls.Add(this.lbProjectName);
            this.Controls.Add(this.lbVersion);
            this.Controls.Add(this.lbPassVersion);
            this.Controls.Add(this.lbCsFun01DLVersion);
            this.Controls.Add(this.btOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VersionDlg";
            this.Text = "バージョン情報";
            this.Load += new System.EventHandler(this.VersionDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbProjectName;
        private System.Windows.Forms.Label lbVersion;
        private System.Windows.Forms.Label lbPassVersion;
        private System.Windows.Forms.Label lbCsFun01DLVersion;
        private System.Windows.Forms.Button btOk;
    }
}
