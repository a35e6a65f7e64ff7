namespace CramLinkCS
{
  partial class Form1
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
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
      this.menuStrip1 = new System.Windows.Forms.MenuStrip();
      this.ファイルFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.meCramLinkRead = new System.Windows.Forms.ToolStripMenuItem();
      this.meCramLinkSave = new System.Windows.Forms.ToolStripMenuItem();
      this.meCramLinkSaveOver = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.meCramLinkEdit = new System.Windows.Forms.ToolStripMenuItem();
      this.meOpenStdFolder = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.meClipClear = new System.Windows.Forms.ToolStripMenuItem();
      this.meConfigEdit = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.meOpenInstFolder = new System.Windows.Forms.ToolStripMenuItem();
      this.meOpenInstFolderExit = new System.Windows.Forms.ToolStripMenuItem();
      this.meExit = new System.Windows.Forms.ToolStripMenuItem();
      this.ヘルプHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.meVersion = new System.Windows.Forms.ToolStripMenuItem();
      this.meSupportWebPage = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.meUsrRgt = new System.Windows.Forms.ToolStripMenuItem();
      this.meEntryAutoExit = new System.Windows.Forms.ToolStripMenuItem();
      this.meEntryAutoStart = new System.Windows.Forms.ToolStripMenuItem();
      this.btLinkNum0 = new System.Windows.Forms.Button();
      this.btLinkNum1 = new System.Windows.Forms.Button();
      this.btLinkNum2 = new System.Windows.Forms.Button();
      this.btLinkNum3 = new System.Windows.Forms.Button();
      this.btLinkNumN = new System.Windows.Forms.Button();
      this.cbLinkNumN = new System.Windows.Forms.ComboBox();
      this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
      this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
      this.timer1 = new System.Windows.Forms.Timer(this.components);
      this.menuStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // menuStrip1
      // 
      this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルFToolStripMenuItem,
            this.ヘルプHToolStripMenuItem});
      this.menuStrip1.Location = new System.Drawing.Point(0, 0);
      this.menuStrip1.Name = "menuStrip1";
      this.menuStrip1.Size = new System.Drawing.Size(244, 26);
      this.menuStrip1.TabIndex = 0;
      this.menuStrip1.Text = "menuStrip1";
      // 
      // ファイルFToolStripMenuItem
      // 
      this.ファイルFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.meCramLinkRead,
            this.meCramLinkSave,
            this.meCramLinkSaveOver,
            this.toolStripSeparator1,
            this.meCramLinkEdit,
            this.meOpenStdFolder,
            this.toolStripSeparator3,
            this.meClipClear,
            this.meConfigEdit,
            this.toolStripSeparator2,
            this.meOpenInstFolder,
            this.meOpenInstFolderExit,
            this.meExit});
      this.ファイルFToolStripMenuItem.Name = "ファイルFToolStripMenuItem";
      this.ファイルFToolStripMenuItem.Size = new System.Drawing.Size(85, 22);
      this.ファイルFToolStripMenuItem.Text = "ファイル(&F)";
      // 
      // meCramLinkRead
      // 
      this.meCramLinkRead.Name = "meCramLinkRead";
      this.meCramLinkRead.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
      this.meCramLinkRead.Size = new System.Drawing.Size(331, 22);
      this.meCramLinkRead.Text = "リンクの箱詰の読込み(&R)";
      this.meCramLinkRead.Click += new System.EventHandler(this.meCramLinkRead_Click);
      // 
      // meCramLinkSave
      // 
      this.meCramLinkSave.Name = "meCramLinkSave";
      this.meCramLinkSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
      this.meCramLinkSave.Size = new System.Drawing.Size(331, 22);
      this.meCramLinkSave.Text = "リンクの箱詰の名前を付けて保存(&S)";
      this.meCramLinkSave.Click += new System.EventHandler(this.meCramLinkSave_Click);
      // 
      // meCramLinkSaveOver
      // 
      this.meCramLinkSaveOver.Name = "meCramLinkSaveOver";
      this.meCramLinkSaveOver.Size = new System.Drawing.Size(331, 22);
      this.meCramLinkSaveOver.Text = "リンクの箱詰の上書き保存(&O)";
      this.meCramLinkSaveOver.Click += new System.EventHandler(this.meCramLinkSaveOver_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(328, 6);
      // 
      // meCramLinkEdit
      // 
      this.meCramLinkEdit.Name = "meCramLinkEdit";
      this.meCramLinkEdit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
      this.meCramLinkEdit.Size = new System.Drawing.Size(331, 22);
      this.meCramLinkEdit.Text = "リンクの箱詰編集(&E)";
      this.meCramLinkEdit.Click += new System.EventHandler(this.meCramLinkEdit_Click);
      // 
      // meOpenStdFolder
      // 
      this.meOpenStdFolder.Name = "meOpenStdFolder";
      this.meOpenStdFolder.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
      this.meOpenStdFolder.Size = new System.Drawing.Size(331, 22);
      this.meOpenStdFolder.Text = "リンクの箱詰の標準フォルダを開く(&L)";
      this.meOpenStdFolder.Click += new System.EventHandler(this.meOpenStdFolder_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(328, 6);
      // 
      // meClipClear
      // 
      this.meClipClear.Name = "meClipClear";
      this.meClipClear.Size = new System.Drawing.Size(331, 22);
      this.meClipClear.Text = "クリップボードクリア(&C)";
      this.meClipClear.Click += new System.EventHandler(this.meClipClear_Click);
      // 
      // meConfigEdit
      // 
      this.meConfigEdit.Name = "meConfigEdit";
      this.meConfigEdit.Size = new System.Drawing.Size(331, 22);
      this.meConfigEdit.Text = "環境設定(&K)";
      this.meConfigEdit.Click += new System.EventHandler(this.meConfigEdit_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(328, 6);
      // 
      // meOpenInstFolder
      // 
      this.meOpenInstFolder.Name = "meOpenInstFolder";
      this.meOpenInstFolder.Size = new System.Drawing.Size(331, 22);
      this.meOpenInstFolder.Text = "インストール先フォルダを開く(&I)";
      this.meOpenInstFolder.Click += new System.EventHandler(this.meOpenInstFolder_Click);
      // 
      // meOpenInstFolderExit
      // 
      this.meOpenInstFolderExit.Name = "meOpenInstFolderExit";
      this.meOpenInstFolderExit.Size = new System.Drawing.Size(331, 22);
      this.meOpenInstFolderExit.Text = "インストール先フォルダを開き終了(&Z)";
      this.meOpenInstFolderExit.Click += new System.EventHandler(this.meOpenInstFolderExit_Click);
      // 
      // meExit
      // 
      this.meExit.Name = "meExit";
      this.meExit.Size = new System.Drawing.Size(331, 22);
      this.meExit.Text = "アプリケーションの終了(&X)";
      this.meExit.Click += new System.EventHandler(this.meExit_Click);
      // 
      // ヘルプHToolStripMenuItem
      // 
      this.ヘルプHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.meVersion,
            this.meSupportWebPage,
            this.toolStripSeparator4,
            this.meUsrRgt,
            this.meEntryAutoExit,
            this.meEntryAutoStart});
      this.ヘルプHToolStripMenuItem.Name = "ヘルプHToolStripMenuItem";
      this.ヘルプHToolStripMenuItem.Size = new System.Drawing.Size(75, 22);
      this.ヘルプHToolStripMenuItem.Text = "ヘルプ(&H)";
      // 
      // meVersion
      // 
      this.meVersion.Name = "meVersion";
      this.meVersion.Size = new System.Drawing.Size(203, 22);
      this.meVersion.Text = "バージョン情報(&A)";
      this.meVersion.Click += new System.EventHandler(this.meVersion_Click);
      // 
      // meSupportWebPage
      // 
      this.meSupportWebPage.Name = "meSupportWebPage";
      this.meSupportWebPage.Size = new System.Drawing.Size(203, 22);
      this.meSupportWebPage.Text = "サポートWebページ(&S)";
      this.meSupportWebPage.Click += new System.EventHandler(this.meSupportWebPage_Click);
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(200, 6);
      // 
      // meUsrRgt
      // 
      this.meUsrRgt.Name = "meUsrRgt";
      this.meUsrRgt.Size = new System.Drawing.Size(203, 22);
      this.meUsrRgt.Text = "ユーザ登録(&U)";
      this.meUsrRgt.Click += new System.EventHandler(this.meUsrRgt_Click);
      // 
      // meEntryAutoExit
      // 
      this.meEntryAutoExit.Name = "meEntryAutoExit";
      this.meEntryAutoExit.Size = new System.Drawing.Size(203, 22);
      this.meEntryAutoExit.Text = "EntryAutoExit";
      this.meEntryAutoExit.Visible = false;
      this.meEntryAutoExit.EnabledChanged += new System.EventHandler(this.meEntryAutoExit_EnabledChanged);
      // 
      // meEntryAutoStart
      // 
      this.meEntryAutoStart.Name = "meEntryAutoStart";
      this.meEntryAutoStart.Size = new System.Drawing.Size(203, 22);
      this.meEntryAutoStart.Text = "EntryAutoStart";
      this.meEntryAutoStart.Visible = false;
      this.meEntryAutoStart.EnabledChanged += new System.EventHandler(this.meEntryAutoStart_EnabledChanged);
      // 
      // btLinkNum0
      // 
      this.btLinkNum0.AccessibleDescription = "";
      this.btLinkNum0.AllowDrop = true;
      this.btLinkNum0.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.btLinkNum0.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btLinkNum0.Location = new System.Drawing.Point(12, 36);
      this.btLinkNum0.Name = "btLinkNum0";
      this.btLinkNum0.Size = new System.Drawing.Size(222, 23);
      this.btLinkNum0.TabIndex = 1;
      this.btLinkNum0.Text = "未設定-0";
      this.btLinkNum0.UseVisualStyleBackColor = true;
      this.btLinkNum0.Click += new System.EventHandler(this.btLinkNum0_Click);
      this.btLinkNum0.DragDrop += new System.Windows.Forms.DragEventHandler(this.btLinkNum0_DragDrop);
      this.btLinkNum0.DragEnter += new System.Windows.Forms.DragEventHandler(this.btLinkNum0_DragEnter);
      // 
      // btLinkNum1
      // 
      this.btLinkNum1.AccessibleDescription = "";
      this.btLinkNum1.AllowDrop = true;
      this.btLinkNum1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.btLinkNum1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btLinkNum1.Location = new System.Drawing.Point(12, 65);
      this.btLinkNum1.Name = "btLinkNum1";
      this.btLinkNum1.Size = new System.Drawing.Size(222, 23);
      this.btLinkNum1.TabIndex = 2;
      this.btLinkNum1.Text = "未設定-1";
      this.btLinkNum1.UseVisualStyleBackColor = true;
      this.btLinkNum1.Click += new System.EventHandler(this.btLinkNum1_Click);
      this.btLinkNum1.DragDrop += new System.Windows.Forms.DragEventHandler(this.btLinkNum1_DragDrop);
      this.btLinkNum1.DragEnter += new System.Windows.Forms.DragEventHandler(this.btLinkNum1_DragEnter);
      // 
      // btLinkNum2
      // 
      this.btLinkNum2.AllowDrop = true;
      this.btLinkNum2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.btLinkNum2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btLinkNum2.Location = new System.Drawing.Point(12, 94);
      this.btLinkNum2.Name = "btLinkNum2";
      this.btLinkNum2.Size = new System.Drawing.Size(222, 23);
      this.btLinkNum2.TabIndex = 3;
      this.btLinkNum2.Text = "未設定-2";
      this.btLinkNum2.UseVisualStyleBackColor = true;
      this.btLinkNum2.Click += new System.EventHandler(this.btLinkNum2_Click);
      this.btLinkNum2.DragDrop += new System.Windows.Forms.DragEventHandler(this.btLinkNum2_DragDrop);
      this.btLinkNum2.DragEnter += new System.Windows.Forms.DragEventHandler(this.btLinkNum2_DragEnter);
      // 
      // btLinkNum3
      // 
      this.btLinkNum3.AllowDrop = true;
      this.btLinkNum3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.btLinkNum3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btLinkNum3.Location = new System.Drawing.Point(12, 123);
      this.btLinkNum3.Name = "btLinkNum3";
      this.btLinkNum3.Size = new System.Drawing.Size(222, 23);
      this.btLinkNum3.TabIndex = 4;
      this.btLinkNum3.Text = "未設定-3";
      this.btLinkNum3.UseVisualStyleBackColor = true;
      this.btLinkNum3.Click += new System.EventHandler(this.btLinkNum3_Click);
      this.btLinkNum3.DragDrop += new System.Windows.Forms.DragEventHandler(this.btLinkNum3_DragDrop);
      this.btLinkNum3.DragEnter += new System.Windows.Forms.DragEventHandler(this.btLinkNum3_DragEnter);
      // 
      // btLinkNumN
      // 
      this.btLinkNumN.AllowDrop = true;
      this.btLinkNumN.Location = new System.Drawing.Point(12, 153);
      this.btLinkNumN.Name = "btLinkNumN";
      this.btLinkNumN.Size = new System.Drawing.Size(71, 23);
      this.btLinkNumN.TabIndex = 5;
      this.btLinkNumN.Text = "指定項目";
      this.btLinkNumN.UseVisualStyleBackColor = true;
      this.btLinkNumN.Click += new System.EventHandler(this.btLinkNumN_Click);
      this.btLinkNumN.DragDrop += new System.Windows.Forms.DragEventHandler(this.btLinkNumN_DragDrop);
      this.btLinkNumN.DragEnter += new System.Windows.Forms.DragEventHandler(this.btLinkNumN_DragEnter);
      // 
      // cbLinkNumN
      // 
      this.cbLinkNumN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.cbLinkNumN.BackColor = System.Drawing.SystemColors.Window;
      this.cbLinkNumN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbLinkNumN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.cbLinkNumN.FormattingEnabled = true;
      this.cbLinkNumN.Location = new System.Drawing.Point(89, 155);
      this.cbLinkNumN.Name = "cbLinkNumN";
      this.cbLinkNumN.Size = new System.Drawing.Size(140, 20);
      this.cbLinkNumN.TabIndex = 6;
      // 
      // openFileDialog1
      // 
      this.openFileDialog1.FileName = "openFileDialog1";
      // 
      // timer1
      // 
      this.timer1.Interval = 200;
      this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
      // 
      // Form1
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(244, 182);
      this.Controls.Add(this.cbLinkNumN);
      this.Controls.Add(this.btLinkNumN);
      this.Controls.Add(this.btLinkNum3);
      this.Controls.Add(this.btLinkNum2);
      this.Controls.Add(this.btLinkNum1);
      this.Controls.Add(this.btLinkNum0);
      this.Controls.Add(this.menuStrip1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.MainMenuStrip = this.menuStrip1;
      this.MinimumSize = new System.Drawing.Size(260, 220);
      this.Name = "Form1";
      this.Text = "リンクの箱詰";
      this.Load += new System.EventHandler(this.Form1_Load);
      this.Shown += new System.EventHandler(this.Form1_Shown);
      this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyUp);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
      this.menuStrip1.ResumeLayout(false);
      this.menuStrip1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    private System.Windows.Forms.MenuStrip menuStrip1;
    private System.Windows.Forms.Button btLinkNum0;
    private System.Windows.Forms.Button btLinkNum1;
    private System.Windows.Forms.Button btLinkNum2;
    private System.Windows.Forms.Button btLinkNum3;
    private System.Windows.Forms.Button btLinkNumN;
    private System.Windows.Forms.ComboBox cbLinkNumN;
    private System.Windows.Forms.ToolStripMenuItem ファイルFToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem meExit;
    private System.Windows.Forms.ToolStripMenuItem ヘルプHToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem meVersion;
    private System.Windows.Forms.ToolStripMenuItem meCramLinkRead;
    private System.Windows.Forms.ToolStripMenuItem meCramLinkSave;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem meOpenInstFolder;
    private System.Windows.Forms.ToolStripMenuItem meOpenInstFolderExit;
    private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    private System.Windows.Forms.OpenFileDialog openFileDialog1;
    private System.Windows.Forms.Timer timer1;
    private System.Windows.Forms.ToolStripMenuItem meCramLinkEdit;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripMenuItem meConfigEdit;
    private System.Windows.Forms.ToolStripMenuItem meOpenStdFolder;
    private System.Windows.Forms.ToolStripMenuItem meEntryAutoExit;
    private System.Windows.Forms.ToolStripMenuItem meEntryAutoStart;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripMenuItem meCramLinkSaveOver;
    private System.Windows.Forms.ToolStripMenuItem meSupportWebPage;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripMenuItem meUsrRgt;
    private System.Windows.Forms.ToolStripMenuItem meClipClear;
  }
}
