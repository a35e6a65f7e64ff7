namespace CsFun01DL
{
    partial class CopyFileSingleDlg
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txSorFilePath = new System.Windows.Forms.TextBox();
            this.txDisFolderPath = new System.Windows.Forms.TextBox();
            this.txDisFileName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.stLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.stLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.stLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.pbDoing = new System.Windows.Forms.ProgressBar();
            this.btCancel = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txSorFilePath
            // 
            this.txSorFilePath.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txSorFilePath.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txSorFilePath.Location = new System.Drawing.Point(118, 7);
            this.txSorFilePath.Name = "txSorFilePath";
            this.txSorFilePath.Size = new System.Drawing.Size(274, 19);
            this.txSorFilePath.TabIndex = 0;
            // 
            // txDisFolderPath
            // 
            this.txDisFolderPath.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txDisFolderPath.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txDisFolderPath.Location = new System.Drawing.Point(118, 34);
            this.txDisFolderPath.Name = "txDisFolderPath";
            this.txDisFolderPath.Size = new System.Drawing.Size(274, 19);
            this.txDisFolderPath.TabIndex = 1;
            // 
            // txDisFileName
            // 
            this.txDisFileName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txDisFileName.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txDisFileName.Location = new System.Drawing.Point(118, 62);
            this.txDisFileName.Name = "txDisFileName";
            this.txDisFileName.Size = new System.Drawing.Size(161, 19);
            this.txDisFileName.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "転送元・パス名";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "転送先・フォルダ名";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(12, 65);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(93, 12);
            this.Label3.TabIndex = 5;
            this.Label3.Text = "転送先・ファイル名";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stLabel1,
            this.stLabel2,
            this.stLabel3});
            this.statusStrip1.Location = new System.Drawing.Point(0, 104);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(404, 23);
            this.statusStrip1.TabIndex = 6;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // stLabel1
            // 
            this.stLabel1.Name = "stLabel1";
            this.stLabel1.Size = new System.Drawing.Size(13, 18);
            this.stLabel1.Text = "-";
            // 
            // stLabel2
            // 
            this.stLabel2.Name = "stLabel2";
            this.stLabel2.Size = new System.Drawing.Size(13, 18);
            this.stLabel2.Text = "-";
            // 
            // stLabel3
            // 
            this.stLabel3.Name = "stLabel3";
            this.stLabel3.Size = new System.Drawing.Size(13, 18);
            this.stLabel3.Text = "-";
            // 
            // pbDoing
            // 
            this.pbDoing.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pbDoing.Location = new System.Drawing.Point(12, 89);
            this.pbDoing.Name = "pbDoing";
            this.pbDoing.Size = new System.Drawing.Size(380, 10);
            this.pbDoing.TabIndex = 7;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btCancel.Location = new System.Drawing.Point(285, 59);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(107, 23);
            this.btCancel.TabIndex = 8;
            this.btCancel.Text = "途中キャンセル";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // CopyFileSingleDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 127);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.pbDoing);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txDisFileName);
            this.Controls.Add(this.txDisFolderPath);
            this.Controls.Add(this.txSorFilePath);
            this.MinimumSize = new System.Drawing.Size(420, 165);
            this.Name = "CopyFileSingleDlg";
            this.Text = "ファイル転送画面";
            this.Load += new System.EventHandler(this.CopyFileSingleDlg_Load);
            this.Shown += new System.EventHandler(this.CopyFileSingleDlg_Shown);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txSorFilePath;
        private System.Windows.Forms.TextBox txDisFolderPath;
        private System.Windows.Forms.TextBox txDisFileName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label Label3;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ProgressBar pbDoing;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.ToolStripStatusLabel stLabel1;
        private System.Windows.Forms.ToolStripStatusLabel stLabel2;
        private System.Windows.Forms.ToolStripStatusLabel stLabel3;
        private System.Windows.Forms.Timer timer1;
    }
}
