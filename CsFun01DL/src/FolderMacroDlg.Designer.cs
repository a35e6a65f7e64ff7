namespace CsFun01DL
{
    partial class FolderMacroDlg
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

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.lvMacro = new System.Windows.Forms.ListView();
            this.chMacroName = new System.Windows.Forms.ColumnHeader();
            this.chFolderName = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txMacroName = new System.Windows.Forms.TextBox();
            this.txFolderName = new System.Windows.Forms.TextBox();
            this.btAdd = new System.Windows.Forms.Button();
            this.btUpdate = new System.Windows.Forms.Button();
            this.btDell = new System.Windows.Forms.Button();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvMacro
            // 
            this.lvMacro.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chMacroName,
            this.chFolderName});
            this.lvMacro.FullRowSelect = true;
            this.lvMacro.HideSelection = false;
            this.lvMacro.Location = new System.Drawing.Point(12, 12);
            this.lvMacro.MultiSelect = false;
            this.lvMacro.Name = "lvMacro";
            this.lvMacro.Size = new System.Drawing.Size(460, 180);
            this.lvMacro.TabIndex = 0;
            this.lvMacro.UseCompatibleStateImageBehavior = false;
            this.lvMacro.View = System.Windows.Forms.View.Details;
            this.lvMacro.SelectedIndexChanged += new System.EventHandler(this.lvMacro_SelectedIndexChanged);
            // 
            // chMacroName
            // 
            this.chMacroName.Text = "マクロ名";
            this.chMacroName.Width = 150;
            // 
            // chFolderName
            // 
            this.chFolderName.Text = "フォルダパス名";
            this.chFolderName.Width = 300;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 205);
            this.label1.Name = "label1";
            this.label1.Text = "マクロ名";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 232);
            this.label2.Name = "label2";
            this.label2.Text = "フォルダパス名";
            // 
            // txMacroName
            // 
            this.txMacroName.Location = new System.Drawing.Point(100, 202);
            this.txMacroName.Name = "txMacroName";
            this.txMacroName.Size = new System.Drawing.Size(150, 19);
            this.txMacroName.TabIndex = 1;
            // 
            // txFolderName
            // 
            this.txFolderName.Location = new System.Drawing.Point(100, 229);
            this.txFolderName.Name = "txFolderName";
            this.txFolderName.Size = new System.Drawing.Size(372, 19);
            this.txFolderName.TabIndex = 2;
            // 
            // btAdd
            // 
            this.btAdd.Location = new System.Drawing.Point(12, 262);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(75, 23);
            this.btAdd.TabIndex = 3;
            this.btAdd.Text = "追加";
            this.btAdd.UseVisualStyleBackColor = true;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btUpdate
            // 
            this.btUpdate.Location = new System.Drawing.Point(93, 262);
            this.btUpdate.Name = "btUpdate";
            this.btUpdate.Size = new System.Drawing.Size(75, 23);
            this.btUpdate.TabIndex = 4;
            this.btUpdate.Text = "変更";
            this.btUpdate.UseVisualStyleBackColor = true;
            this.btUpdate.Click += new System.EventHandler(this.btUpdate_Click);
            // 
            // btDell
            // 
            this.btDell.Location = new System.Drawing.Point(174, 262);
            this.btDell.Name = "btDell";
            this.btDell.Size = new System.Drawing.Size(75, 23);
            this.btDell.TabIndex = 5;
            this.btDell.Text = "削除";
            this.btDell.UseVisualStyleBackColor = true;
            this.btDell.Click += new System.EventHandler(this.btDell_Click);
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(316, 262);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 6;
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(397, 262);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 7;
            this.btCancel.Text = "キャンセル";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // FolderMacroDlg
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(484, 297);
            this.Controls.Add(this.lvMacro);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txMacroName);
            this.Controls.Add(this.txFolderName);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.btUpdate);
            this.Controls.Add(this.btDell);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FolderMacroDlg";
            this.Text = "フォルダマクロ一覧＆編集";
            this.Load += new System.EventHandler(this.FolderMacroDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView lvMacro;
        private System.Windows.Forms.ColumnHeader chMacroName;
        private System.Windows.Forms.ColumnHeader chFolderName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txMacroName;
        private System.Windows.Forms.TextBox txFolderName;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.Button btUpdate;
        private System.Windows.Forms.Button btDell;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;
    }
}
