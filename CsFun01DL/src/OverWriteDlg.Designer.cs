namespace CsFun01DL
{
    partial class OverWriteDlg
    {
        /// <summary>
        /// 必要なデザイナ変数です。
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.ckOrgDisp = new System.Windows.Forms.CheckBox();
            this.txSorFilePath = new System.Windows.Forms.TextBox();
            this.txDisFolderPath = new System.Windows.Forms.TextBox();
            this.txDisFileName = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbSkipAll = new System.Windows.Forms.RadioButton();
            this.rbOverWriteAll = new System.Windows.Forms.RadioButton();
            this.txNexDisFileName = new System.Windows.Forms.TextBox();
            this.rbCancel = new System.Windows.Forms.RadioButton();
            this.rbRename = new System.Windows.Forms.RadioButton();
            this.rbSkip = new System.Windows.Forms.RadioButton();
            this.rbOverWrite = new System.Windows.Forms.RadioButton();
            this.btOk = new System.Windows.Forms.Button();
            this.txMessage = new System.Windows.Forms.TextBox();
            this.btSorFilePath = new System.Windows.Forms.Button();
            this.btDisFolderPath = new System.Windows.Forms.Button();
            this.rbRenameAll = new System.Windows.Forms.RadioButton();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "転送先・ファイル名";
            // 
            // ckOrgDisp
            // 
            this.ckOrgDisp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ckOrgDisp.AutoSize = true;
            this.ckOrgDisp.Location = new System.Drawing.Point(345, 69);
            this.ckOrgDisp.Name = "ckOrgDisp";
            this.ckOrgDisp.Size = new System.Drawing.Size(187, 16);
            this.ckOrgDisp.TabIndex = 3;
            this.ckOrgDisp.Text = "オリジナル(マクロ形式)フォルダ表示";
            this.ckOrgDisp.UseVisualStyleBackColor = true;
            this.ckOrgDisp.CheckedChanged += new System.EventHandler(this.ckOrgDisp_CheckedChanged);
            // 
            // txSorFilePath
            // 
            this.txSorFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txSorFilePath.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txSorFilePath.Location = new System.Drawing.Point(127, 16);
            this.txSorFilePath.Name = "txSorFilePath";
            this.txSorFilePath.ReadOnly = true;
            this.txSorFilePath.Size = new System.Drawing.Size(405, 19);
            this.txSorFilePath.TabIndex = 4;
            // 
            // txDisFolderPath
            // 
            this.txDisFolderPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txDisFolderPath.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txDisFolderPath.Location = new System.Drawing.Point(127, 41);
            this.txDisFolderPath.Name = "txDisFolderPath";
            this.txDisFolderPath.ReadOnly = true;
            this.txDisFolderPath.Size = new System.Drawing.Size(405, 19);
            this.txDisFolderPath.TabIndex = 5;
            // 
            // txDisFileName
            // 
            this.txDisFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txDisFileName.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txDisFileName.Location = new System.Drawing.Point(127, 66);
            this.txDisFileName.Name = "txDisFileName";
            this.txDisFileName.ReadOnly = true;
            this.txDisFileName.Size = new System.Drawing.Size(212, 19);
            this.txDisFileName.TabIndex = 6;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(3, 144);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(541, 12);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.rbRenameAll);
            this.groupBox2.Controls.Add(this.rbSkipAll);
            this.groupBox2.Controls.Add(this.rbOverWriteAll);
            this.groupBox2.Controls.Add(this.txNexDisFileName);
            this.groupBox2.Controls.Add(this.rbCancel);
            this.groupBox2.Controls.Add(this.rbRename);
            this.groupBox2.Controls.Add(this.rbSkip);
            this.groupBox2.Controls.Add(this.rbOverWrite);
            this.groupBox2.Location = new System.Drawing.Point(27, 159);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(434, 115);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "選択チェック";
            // 
            // rbSkipAll
            // 
            this.rbSkipAll.AutoSize = true;
            this.rbSkipAll.Location = new System.Drawing.Point(178, 43);
            this.rbSkipAll.Name = "rbSkipAll";
            this.rbSkipAll.Size = new System.Drawing.Size(184, 16);
            this.rbSkipAll.TabIndex = 6;
            this.rbSkipAll.TabStop = true;
            this.rbSkipAll.Text = "以後全て重複転送処理をスキップ";
            this.rbSkipAll.UseVisualStyleBackColor = true;
            // 
            // rbOverWriteAll
            // 
            this.rbOverWriteAll.AutoSize = true;
            this.rbOverWriteAll.Location = new System.Drawing.Point(178, 18);
            this.rbOverWriteAll.Name = "rbOverWriteAll";
            this.rbOverWriteAll.Size = new System.Drawing.Size(101, 16);
            this.rbOverWriteAll.TabIndex = 5;
            this.rbOverWriteAll.TabStop = true;
            this.rbOverWriteAll.Text = "以後全て上書き";
            this.rbOverWriteAll.UseVisualStyleBackColor = true;
            // 
            // txNexDisFileName
            // 
            this.txNexDisFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txNexDisFileName.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txNexDisFileName.Location = new System.Drawing.Point(158, 65);
            this.txNexDisFileName.Name = "txNexDisFileName";
            this.txNexDisFileName.Size = new System.Drawing.Size(270, 19);
            this.txNexDisFileName.TabIndex = 4;
            // 
            // rbCancel
            // 
            this.rbCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbCancel.AutoSize = true;
            this.rbCancel.Location = new System.Drawing.Point(7, 93);
            this.rbCancel.Name = "rbCancel";
            this.rbCancel.Size = new System.Drawing.Size(149, 16);
            this.rbCancel.TabIndex = 3;
            this.rbCancel.TabStop = true;
            this.rbCancel.Text = "一連の処理全てキャンセル";
            this.rbCancel.UseVisualStyleBackColor = true;
            // 
            // rbRename
            // 
            this.rbRename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbRename.AutoSize = true;
            this.rbRename.Checked = true;
            this.rbRename.Location = new System.Drawing.Point(7, 65);
            this.rbRename.Name = "rbRename";
            this.rbRename.Size = new System.Drawing.Size(125, 16);
            this.rbRename.TabIndex = 2;
            this.rbRename.TabStop = true;
            this.rbRename.Text = "次のファイル名で続行";
            this.rbRename.UseVisualStyleBackColor = true;
            // 
            // rbSkip
            // 
            this.rbSkip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbSkip.AutoSize = true;
            this.rbSkip.Location = new System.Drawing.Point(7, 42);
            this.rbSkip.Name = "rbSkip";
            this.rbSkip.Size = new System.Drawing.Size(133, 16);
            this.rbSkip.TabIndex = 1;
            this.rbSkip.TabStop = true;
            this.rbSkip.Text = "この転送処理をスキップ";
            this.rbSkip.UseVisualStyleBackColor = true;
            // 
            // rbOverWrite
            // 
            this.rbOverWrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbOverWrite.AutoSize = true;
            this.rbOverWrite.Location = new System.Drawing.Point(7, 19);
            this.rbOverWrite.Name = "rbOverWrite";
            this.rbOverWrite.Size = new System.Drawing.Size(56, 16);
            this.rbOverWrite.TabIndex = 0;
            this.rbOverWrite.TabStop = true;
            this.rbOverWrite.Text = "上書き";
            this.rbOverWrite.UseVisualStyleBackColor = true;
            // 
            // btOk
            // 
            this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOk.Location = new System.Drawing.Point(467, 251);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 9;
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // txMessage
            // 
            this.txMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txMessage.BackColor = System.Drawing.Color.Gold;
            this.txMessage.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txMessage.Location = new System.Drawing.Point(17, 91);
            this.txMessage.Multiline = true;
            this.txMessage.Name = "txMessage";
            this.txMessage.ReadOnly = true;
            this.txMessage.Size = new System.Drawing.Size(515, 56);
            this.txMessage.TabIndex = 10;
            // 
            // btSorFilePath
            // 
            this.btSorFilePath.Location = new System.Drawing.Point(12, 14);
            this.btSorFilePath.Name = "btSorFilePath";
            this.btSorFilePath.Size = new System.Drawing.Size(109, 23);
            this.btSorFilePath.TabIndex = 11;
            this.btSorFilePath.Text = "転送元・パス名";
            this.btSorFilePath.UseVisualStyleBackColor = true;
            this.btSorFilePath.Click += new System.EventHandler(this.btSorFilePath_Click);
            // 
            // btDisFolderPath
            // 
            this.btDisFolderPath.Location = new System.Drawing.Point(12, 39);
            this.btDisFolderPath.Name = "btDisFolderPath";
            this.btDisFolderPath.Size = new System.Drawing.Size(109, 23);
            this.btDisFolderPath.TabIndex = 12;
            this.btDisFolderPath.Text = "転送先・フォルダ名";
            this.btDisFolderPath.UseVisualStyleBackColor = true;
            this.btDisFolderPath.Click += new System.EventHandler(this.btDisFolderPath_Click);
            // 
            // rbRenameAll
            // 
            this.rbRenameAll.AutoSize = true;
            this.rbRenameAll.Location = new System.Drawing.Point(178, 93);
            this.rbRenameAll.Name = "rbRenameAll";
            this.rbRenameAll.Size = new System.Drawing.Size(207, 16);
            this.rbRenameAll.TabIndex = 7;
            this.rbRenameAll.TabStop = true;
            this.rbRenameAll.Text = "以後全て定型リネームで続行( _%xxx )";
            this.rbRenameAll.UseVisualStyleBackColor = true;
            // 
            // OverWriteDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(554, 292);
            this.Controls.Add(this.btDisFolderPath);
            this.Controls.Add(this.btSorFilePath);
            this.Controls.Add(this.txMessage);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txDisFileName);
            this.Controls.Add(this.txDisFolderPath);
            this.Controls.Add(this.txSorFilePath);
            this.Controls.Add(this.ckOrgDisp);
            this.Controls.Add(this.label3);
            this.MinimumSize = new System.Drawing.Size(570, 330);
            this.Name = "OverWriteDlg";
            this.Text = "上書き・問い合わせ";
            this.Load += new System.EventHandler(this.OverWriteDlg_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OverWriteDlg_FormClosing);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox ckOrgDisp;
        private System.Windows.Forms.TextBox txSorFilePath;
        private System.Windows.Forms.TextBox txDisFolderPath;
        private System.Windows.Forms.TextBox txDisFileName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txNexDisFileName;
        private System.Windows.Forms.RadioButton rbCancel;
        private System.Windows.Forms.RadioButton rbRename;
        private System.Windows.Forms.RadioButton rbSkip;
        private System.Windows.Forms.RadioButton rbOverWrite;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.TextBox txMessage;
        private System.Windows.Forms.Button btSorFilePath;
        private System.Windows.Forms.Button btDisFolderPath;
        private System.Windows.Forms.RadioButton rbSkipAll;
        private System.Windows.Forms.RadioButton rbOverWriteAll;
        private System.Windows.Forms.RadioButton rbRenameAll;
    }
}
