namespace selnoFen
{
    partial class CUsrRgtDlg
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btClose = new System.Windows.Forms.Button();
            this.btRgt = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txUsr = new System.Windows.Forms.TextBox();
            this.txPassword = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(208, 8);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(75, 23);
            this.btClose.TabIndex = 0;
            this.btClose.Text = "閉じる";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // btRgt
            // 
            this.btRgt.Location = new System.Drawing.Point(208, 40);
            this.btRgt.Name = "btRgt";
            this.btRgt.Size = new System.Drawing.Size(75, 23);
            this.btRgt.TabIndex = 1;
            this.btRgt.Text = "登録";
            this.btRgt.UseVisualStyleBackColor = true;
            this.btRgt.Click += new System.EventHandler(this.btRgt_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "ユーザー名";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "パスワード";
            // 
            // txUsr
            // 
            this.txUsr.Location = new System.Drawing.Point(12, 28);
            this.txUsr.Name = "txUsr";
            this.txUsr.Size = new System.Drawing.Size(172, 19);
            this.txUsr.TabIndex = 4;
            // 
            // txPassword
            // 
            this.txPassword.Location = new System.Drawing.Point(12, 72);
            this.txPassword.Name = "txPassword";
            this.txPassword.Size = new System.Drawing.Size(268, 19);
            this.txPassword.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 100);
            this.label3.Name = "label3";
            this.label3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label3.Size = new System.Drawing.Size(268, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "-";
            // 
            // CUsrRgtDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 119);
            this.ControlBox = false;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txPassword);
            this.Controls.Add(this.txUsr);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btRgt);
            this.Controls.Add(this.btClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "CUsrRgtDlg";
            this.Text = "ユーザー登録";
            this.Load += new System.EventHandler(this.CUsrRgtDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.Button btRgt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txUsr;
        private System.Windows.Forms.TextBox txPassword;
        private System.Windows.Forms.Label label3;
    }
}
