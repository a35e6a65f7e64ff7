namespace CramLinkCS {
    partial class ConfigEditDlg {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.txStdFolder = new System.Windows.Forms.TextBox();
            this.ckTopMost = new System.Windows.Forms.CheckBox();
            this.ckFlgMiniHeight = new System.Windows.Forms.CheckBox();
            this.ckScreenPrmOnly = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nuDefX = new System.Windows.Forms.NumericUpDown();
            this.nuDefY = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txFolderTool = new System.Windows.Forms.TextBox();
            this.txFolderPara = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txWebTool = new System.Windows.Forms.TextBox();
            this.txWebPara = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.dgInTools = new System.Windows.Forms.DataGridView();
            this.clExt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clToolPathName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clToolPara = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbExtTool = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.dgUsrActTools = new System.Windows.Forms.DataGridView();
            this.clUsrAct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clUsrExt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clUsrToolPathName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clUsrToolPara = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label9 = new System.Windows.Forms.Label();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nuDefX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuDefY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgInTools)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgUsrActTools)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "標準フォルダ";
            // 
            // txStdFolder
            // 
            this.txStdFolder.Location = new System.Drawing.Point(110, 12);
            this.txStdFolder.Name = "txStdFolder";
            this.txStdFolder.Size = new System.Drawing.Size(438, 19);
            this.txStdFolder.TabIndex = 0;
            // 
            // ckTopMost
            // 
            this.ckTopMost.AutoSize = true;
            this.ckTopMost.Location = new System.Drawing.Point(12, 40);
            this.ckTopMost.Name = "ckTopMost";
            this.ckTopMost.TabIndex = 1;
            this.ckTopMost.Text = "常に手前に表示";
            this.ckTopMost.UseVisualStyleBackColor = true;
            // 
            // ckFlgMiniHeight
            // 
            this.ckFlgMiniHeight.AutoSize = true;
            this.ckFlgMiniHeight.Location = new System.Drawing.Point(160, 40);
            this.ckFlgMiniHeight.Name = "ckFlgMiniHeight";
            this.ckFlgMiniHeight.TabIndex = 2;
            this.ckFlgMiniHeight.Text = "最小の高さで起動";
            this.ckFlgMiniHeight.UseVisualStyleBackColor = true;
            // 
            // ckScreenPrmOnly
            // 
            this.ckScreenPrmOnly.AutoSize = true;
            this.ckScreenPrmOnly.Location = new System.Drawing.Point(320, 40);
            this.ckScreenPrmOnly.Name = "ckScreenPrmOnly";
            this.ckScreenPrmOnly.TabIndex = 3;
            this.ckScreenPrmOnly.Text = "プライマリスクリーンのみ";
            this.ckScreenPrmOnly.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 68);
            this.label2.Name = "label2";
            this.label2.Text = "初期位置 X / Y";
            // 
            // nuDefX
            // 
            this.nuDefX.Location = new System.Drawing.Point(110, 66);
            this.nuDefX.Maximum = new decimal(new int[] {10000, 0, 0, 0});
            this.nuDefX.Minimum = new decimal(new int[] {10000, 0, 0, -2147483648});
            this.nuDefX.Name = "nuDefX";
            this.nuDefX.Size = new System.Drawing.Size(80, 19);
            this.nuDefX.TabIndex = 4;
            // 
            // nuDefY
            // 
            this.nuDefY.Location = new System.Drawing.Point(200, 66);
            this.nuDefY.Maximum = new decimal(new int[] {10000, 0, 0, 0});
            this.nuDefY.Minimum = new decimal(new int[] {10000, 0, 0, -2147483648});
            this.nuDefY.Name = "nuDefY";
            this.nuDefY.Size = new System.Drawing.Size(80, 19);
            this.nuDefY.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(110, 94);
            this.label3.Name = "label3";
            this.label3.Text = "ツールパス名";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(416, 94);
            this.label4.Name = "label4";
            this.label4.Text = "パラメータ";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 113);
            this.label5.Name = "label5";
            this.label5.Text = "フォルダツール";
            // 
            // txFolderTool
            // 
            this.txFolderTool.Location = new System.Drawing.Point(110, 110);
            this.txFolderTool.Name = "txFolderTool";
            this.txFolderTool.Size = new System.Drawing.Size(300, 19);
            this.txFolderTool.TabIndex = 6;
            // 
            // txFolderPara
            // 
            this.txFolderPara.Location = new System.Drawing.Point(416, 110);
            this.txFolderPara.Name = "txFolderPara";
            this.txFolderPara.Size = new System.Drawing.Size(132, 19);
            this.txFolderPara.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 138);
            this.label6.Name = "label6";
            this.label6.Text = "Webツール";
            // 
            // txWebTool
            // 
            this.txWebTool.Location = new System.Drawing.Point(110, 135);
            this.txWebTool.Name = "txWebTool";
            this.txWebTool.Size = new System.Drawing.Size(300, 19);
            this.txWebTool.TabIndex = 8;
            // 
            // txWebPara
            // 
            this.txWebPara.Location = new System.Drawing.Point(416, 135);
            this.txWebPara.Name = "txWebPara";
            this.txWebPara.Size = new System.Drawing.Size(132, 19);
            this.txWebPara.TabIndex = 9;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 164);
            this.label7.Name = "label7";
            this.label7.Text = "拡張子別ツール";
            // 
            // dgInTools
            // 
            this.dgInTools.AllowUserToResizeRows = false;
            this.dgInTools.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgInTools.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clExt,
            this.clToolPathName,
            this.clToolPara});
            this.dgInTools.Location = new System.Drawing.Point(12, 180);
            this.dgInTools.Name = "dgInTools";
            this.dgInTools.RowHeadersWidth = 24;
            this.dgInTools.RowTemplate.Height = 21;
            this.dgInTools.Size = new System.Drawing.Size(536, 130);
            this.dgInTools.TabIndex = 10;
            this.dgInTools.CurrentCellChanged += new System.EventHandler(this.dgInTools_CurrentCellChanged);
            // 
            // clExt
            // 
            this.clExt.HeaderText = "拡張子";
            this.clExt.Name = "clExt";
            this.clExt.Width = 70;
            // 
            // clToolPathName
            // 
            this.clToolPathName.HeaderText = "ツールパス名";
            this.clToolPathName.Name = "clToolPathName";
            this.clToolPathName.Width = 300;
            // 
            // clToolPara
            // 
            this.clToolPara.HeaderText = "パラメータ";
            this.clToolPara.Name = "clToolPara";
            this.clToolPara.Width = 120;
            // 
            // lbExtTool
            // 
            this.lbExtTool.AutoSize = true;
            this.lbExtTool.Location = new System.Drawing.Point(12, 314);
            this.lbExtTool.Name = "lbExtTool";
            this.lbExtTool.Text = "";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 336);
            this.label8.Name = "label8";
            this.label8.Text = "ユーザアクション(名前は編集ダイアログのアクションに並びます)";
            // 
            // dgUsrActTools
            // 
            this.dgUsrActTools.AllowUserToResizeRows = false;
            this.dgUsrActTools.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgUsrActTools.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clUsrAct,
            this.clUsrExt,
            this.clUsrToolPathName,
            this.clUsrToolPara});
            this.dgUsrActTools.Location = new System.Drawing.Point(12, 352);
            this.dgUsrActTools.Name = "dgUsrActTools";
            this.dgUsrActTools.RowHeadersWidth = 24;
            this.dgUsrActTools.RowTemplate.Height = 21;
            this.dgUsrActTools.Size = new System.Drawing.Size(536, 130);
            this.dgUsrActTools.TabIndex = 11;
            // 
            // clUsrAct
            // 
            this.clUsrAct.HeaderText = "アクション名";
            this.clUsrAct.Name = "clUsrAct";
            this.clUsrAct.Width = 90;
            // 
            // clUsrExt
            // 
            this.clUsrExt.HeaderText = "拡張子";
            this.clUsrExt.Name = "clUsrExt";
            this.clUsrExt.Width = 60;
            // 
            // clUsrToolPathName
            // 
            this.clUsrToolPathName.HeaderText = "ツールパス名";
            this.clUsrToolPathName.Name = "clUsrToolPathName";
            this.clUsrToolPathName.Width = 240;
            // 
            // clUsrToolPara
            // 
            this.clUsrToolPara.HeaderText = "パラメータ";
            this.clUsrToolPara.Name = "clUsrToolPara";
            this.clUsrToolPara.Width = 100;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 488);
            this.label9.Name = "label9";
            this.label9.Text = "パラメータ: 「%」はパス名に置き換え、「%」なしは後ろにパス名を付加、空はパス名のみ";
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(392, 510);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 12;
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(473, 510);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 13;
            this.btCancel.Text = "キャンセル";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // ConfigEditDlg
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(560, 545);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txStdFolder);
            this.Controls.Add(this.ckTopMost);
            this.Controls.Add(this.ckFlgMiniHeight);
            this.Controls.Add(this.ckScreenPrmOnly);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nuDefX);
            this.Controls.Add(this.nuDefY);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txFolderTool);
            this.Controls.Add(this.txFolderPara);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txWebTool);
            this.Controls.Add(this.txWebPara);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.dgInTools);
            this.Controls.Add(this.lbExtTool);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.dgUsrActTools);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigEditDlg";
            this.Text = "環境設定";
            this.Load += new System.EventHandler(this.ConfigEditDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nuDefX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuDefY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgInTools)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgUsrActTools)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txStdFolder;
        private System.Windows.Forms.CheckBox ckTopMost;
        private System.Windows.Forms.CheckBox ckFlgMiniHeight;
        private System.Windows.Forms.CheckBox ckScreenPrmOnly;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nuDefX;
        private System.Windows.Forms.NumericUpDown nuDefY;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txFolderTool;
        private System.Windows.Forms.TextBox txFolderPara;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txWebTool;
        private System.Windows.Forms.TextBox txWebPara;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DataGridView dgInTools;
        private System.Windows.Forms.DataGridViewTextBoxColumn clExt;
        private System.Windows.Forms.DataGridViewTextBoxColumn clToolPathName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clToolPara;
        private System.Windows.Forms.Label lbExtTool;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DataGridView dgUsrActTools;
        private System.Windows.Forms.DataGridViewTextBoxColumn clUsrAct;
        private System.Windows.Forms.DataGridViewTextBoxColumn clUsrExt;
        private System.Windows.Forms.DataGridViewTextBoxColumn clUsrToolPathName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clUsrToolPara;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;
    }
}
