namespace CramLinkCS {
    partial class CramEditDlg {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CramEditDlg));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.cbAction = new System.Windows.Forms.ComboBox();
            this.btToMacro = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txMacroRealFolder = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbMacroList = new System.Windows.Forms.ComboBox();
            this.btDocRef = new System.Windows.Forms.Button();
            this.btMacroIns = new System.Windows.Forms.Button();
            this.btSound = new System.Windows.Forms.Button();
            this.ckLinkCheck = new System.Windows.Forms.CheckBox();
            this.btUp = new System.Windows.Forms.Button();
            this.btDown = new System.Windows.Forms.Button();
            this.btDell = new System.Windows.Forms.Button();
            this.btAdd = new System.Windows.Forms.Button();
            this.btUpdate = new System.Windows.Forms.Button();
            this.btEdit = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOk = new System.Windows.Forms.Button();
            this.ckEnd = new System.Windows.Forms.CheckBox();
            this.ckStart = new System.Windows.Forms.CheckBox();
            this.txPathName = new System.Windows.Forms.TextBox();
            this.txTitle = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lvDocList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cm1OpenOyaFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.cm1Dell = new System.Windows.Forms.ToolStripMenuItem();
            this.cm1ToMacro = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btUpFill = new System.Windows.Forms.Button();
            this.btDownFill = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btDownFill);
            this.panel1.Controls.Add(this.btUpFill);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.cbAction);
            this.panel1.Controls.Add(this.btDell);
            this.panel1.Controls.Add(this.btToMacro);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.btDocRef);
            this.panel1.Controls.Add(this.btMacroIns);
            this.panel1.Controls.Add(this.btSound);
            this.panel1.Controls.Add(this.ckLinkCheck);
            this.panel1.Controls.Add(this.btUp);
            this.panel1.Controls.Add(this.btDown);
            this.panel1.Controls.Add(this.btAdd);
            this.panel1.Controls.Add(this.btUpdate);
            this.panel1.Controls.Add(this.btEdit);
            this.panel1.Controls.Add(this.btCancel);
            this.panel1.Controls.Add(this.btOk);
            this.panel1.Controls.Add(this.ckEnd);
            this.panel1.Controls.Add(this.ckStart);
            this.panel1.Controls.Add(this.txPathName);
            this.panel1.Controls.Add(this.txTitle);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(384, 256);
            this.panel1.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 84);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 24;
            this.label5.Text = "動作種別";
            // 
            // cbAction
            // 
            this.cbAction.FormattingEnabled = true;
            this.cbAction.Location = new System.Drawing.Point(70, 81);
            this.cbAction.Name = "cbAction";
            this.cbAction.Size = new System.Drawing.Size(112, 20);
            this.cbAction.TabIndex = 4;
            this.cbAction.SelectedIndexChanged += new System.EventHandler(this.cbAction_SelectedIndexChanged);
            // 
            // btToMacro
            // 
            this.btToMacro.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btToMacro.Location = new System.Drawing.Point(297, 197);
            this.btToMacro.Name = "btToMacro";
            this.btToMacro.Size = new System.Drawing.Size(75, 23);
            this.btToMacro.TabIndex = 9;
            this.btToMacro.Text = "↓マクロ反転";
            this.btToMacro.UseVisualStyleBackColor = true;
            this.btToMacro.Click += new System.EventHandler(this.btToMacro_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.txMacroRealFolder);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cbMacroList);
            this.groupBox1.Location = new System.Drawing.Point(14, 150);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(273, 70);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "フォルダマクロ参照";
            // 
            // txMacroRealFolder
            // 
            this.txMacroRealFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txMacroRealFolder.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txMacroRealFolder.Location = new System.Drawing.Point(94, 42);
            this.txMacroRealFolder.Name = "txMacroRealFolder";
            this.txMacroRealFolder.Size = new System.Drawing.Size(173, 19);
            this.txMacroRealFolder.TabIndex = 22;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 12);
            this.label4.TabIndex = 21;
            this.label4.Text = "マクロ実態パス名";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(45, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 12);
            this.label3.TabIndex = 18;
            this.label3.Text = "マクロ名";
            // 
            // cbMacroList
            // 
            this.cbMacroList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbMacroList.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cbMacroList.FormattingEnabled = true;
            this.cbMacroList.Location = new System.Drawing.Point(94, 16);
            this.cbMacroList.Name = "cbMacroList";
            this.cbMacroList.Size = new System.Drawing.Size(173, 20);
            this.cbMacroList.TabIndex = 19;
            this.cbMacroList.SelectedIndexChanged += new System.EventHandler(this.cbMacroList_SelectedIndexChanged);
            // 
            // btDocRef
            // 
            this.btDocRef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDocRef.Location = new System.Drawing.Point(249, 97);
            this.btDocRef.Name = "btDocRef";
            this.btDocRef.Size = new System.Drawing.Size(119, 23);
            this.btDocRef.TabIndex = 17;
            this.btDocRef.Text = "↓ドキュメント参照";
            this.btDocRef.UseVisualStyleBackColor = true;
            this.btDocRef.Click += new System.EventHandler(this.btDocRef_Click);
            // 
            // btMacroIns
            // 
            this.btMacroIns.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btMacroIns.Location = new System.Drawing.Point(293, 150);
            this.btMacroIns.Name = "btMacroIns";
            this.btMacroIns.Size = new System.Drawing.Size(75, 23);
            this.btMacroIns.TabIndex = 16;
            this.btMacroIns.Text = "↑マクロ挿入";
            this.btMacroIns.UseVisualStyleBackColor = true;
            this.btMacroIns.Click += new System.EventHandler(this.btMacroIns_Click);
            // 
            // btSound
            // 
            this.btSound.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btSound.Location = new System.Drawing.Point(273, 58);
            this.btSound.Name = "btSound";
            this.btSound.Size = new System.Drawing.Size(95, 23);
            this.btSound.TabIndex = 15;
            this.btSound.Text = "OK音";
            this.btSound.UseVisualStyleBackColor = true;
            this.btSound.Click += new System.EventHandler(this.btSound_Click);
            // 
            // ckLinkCheck
            // 
            this.ckLinkCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ckLinkCheck.AutoSize = true;
            this.ckLinkCheck.Location = new System.Drawing.Point(275, 41);
            this.ckLinkCheck.Name = "ckLinkCheck";
            this.ckLinkCheck.Size = new System.Drawing.Size(100, 16);
            this.ckLinkCheck.TabIndex = 14;
            this.ckLinkCheck.Text = "リンク確認モード";
            this.ckLinkCheck.UseVisualStyleBackColor = true;
            // 
            // btUp
            // 
            this.btUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btUp.Image = ((System.Drawing.Image)(resources.GetObject("btUp.Image")));
            this.btUp.Location = new System.Drawing.Point(210, 226);
            this.btUp.Name = "btUp";
            this.btUp.Size = new System.Drawing.Size(23, 23);
            this.btUp.TabIndex = 10;
            this.btUp.UseVisualStyleBackColor = true;
            this.btUp.Click += new System.EventHandler(this.btUp_Click);
            // 
            // btDown
            // 
            this.btDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDown.Image = ((System.Drawing.Image)(resources.GetObject("btDown.Image")));
            this.btDown.Location = new System.Drawing.Point(239, 226);
            this.btDown.Name = "btDown";
            this.btDown.Size = new System.Drawing.Size(23, 23);
            this.btDown.TabIndex = 11;
            this.btDown.UseVisualStyleBackColor = true;
            this.btDown.Click += new System.EventHandler(this.btDown_Click);
            // 
            // btDell
            // 
            this.btDell.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDell.Location = new System.Drawing.Point(297, 227);
            this.btDell.Name = "btDell";
            this.btDell.Size = new System.Drawing.Size(75, 23);
            this.btDell.TabIndex = 12;
            this.btDell.Text = "↓登録抹消";
            this.btDell.UseVisualStyleBackColor = true;
            this.btDell.Click += new System.EventHandler(this.btDell_Click);
            // 
            // btAdd
            // 
            this.btAdd.Location = new System.Drawing.Point(115, 226);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(50, 23);
            this.btAdd.TabIndex = 8;
            this.btAdd.Text = "↓追加";
            this.btAdd.UseVisualStyleBackColor = true;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btUpdate
            // 
            this.btUpdate.Location = new System.Drawing.Point(59, 226);
            this.btUpdate.Name = "btUpdate";
            this.btUpdate.Size = new System.Drawing.Size(50, 23);
            this.btUpdate.TabIndex = 7;
            this.btUpdate.Text = "↓更新";
            this.btUpdate.UseVisualStyleBackColor = true;
            this.btUpdate.Click += new System.EventHandler(this.btUpdate_Click);
            // 
            // btEdit
            // 
            this.btEdit.Location = new System.Drawing.Point(3, 226);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(50, 23);
            this.btEdit.TabIndex = 6;
            this.btEdit.Text = "↑編集";
            this.btEdit.UseVisualStyleBackColor = true;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.Location = new System.Drawing.Point(212, 12);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 15;
            this.btCancel.Text = "キャンセル";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOk
            // 
            this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btOk.Location = new System.Drawing.Point(293, 12);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 14;
            this.btOk.Text = "保存・終了";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // ckEnd
            // 
            this.ckEnd.AutoSize = true;
            this.ckEnd.Location = new System.Drawing.Point(14, 33);
            this.ckEnd.Name = "ckEnd";
            this.ckEnd.Size = new System.Drawing.Size(129, 16);
            this.ckEnd.TabIndex = 2;
            this.ckEnd.Text = "★実行後に自動終了";
            this.ckEnd.UseVisualStyleBackColor = true;
            // 
            // ckStart
            // 
            this.ckStart.AutoSize = true;
            this.ckStart.Location = new System.Drawing.Point(14, 12);
            this.ckStart.Name = "ckStart";
            this.ckStart.Size = new System.Drawing.Size(153, 16);
            this.ckStart.TabIndex = 1;
            this.ckStart.Text = "☆開始時に連続自動実行";
            this.ckStart.UseVisualStyleBackColor = true;
            // 
            // txPathName
            // 
            this.txPathName.AllowDrop = true;
            this.txPathName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txPathName.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txPathName.Location = new System.Drawing.Point(13, 125);
            this.txPathName.Name = "txPathName";
            this.txPathName.Size = new System.Drawing.Size(355, 19);
            this.txPathName.TabIndex = 5;
            this.txPathName.DoubleClick += new System.EventHandler(this.txPathName_DoubleClick);
            this.txPathName.TextChanged += new System.EventHandler(this.txPathName_TextChanged);
            this.txPathName.DragDrop += new System.Windows.Forms.DragEventHandler(this.txPathName_DragDrop);
            this.txPathName.DragEnter += new System.Windows.Forms.DragEventHandler(this.txPathName_DragEnter);
            // 
            // txTitle
            // 
            this.txTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txTitle.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txTitle.Location = new System.Drawing.Point(70, 55);
            this.txTitle.Name = "txTitle";
            this.txTitle.Size = new System.Drawing.Size(197, 19);
            this.txTitle.TabIndex = 3;
            this.txTitle.TextChanged += new System.EventHandler(this.txTitle_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 106);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(146, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "ドキュメント (パス名 / データ) ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "タイトル名";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lvDocList);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 256);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(384, 126);
            this.panel2.TabIndex = 1;
            // 
            // lvDocList
            // 
            this.lvDocList.AllowDrop = true;
            this.lvDocList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader6,
            this.columnHeader4,
            this.columnHeader5});
            this.lvDocList.ContextMenuStrip = this.contextMenuStrip1;
            this.lvDocList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDocList.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lvDocList.FullRowSelect = true;
            this.lvDocList.GridLines = true;
            this.lvDocList.HideSelection = false;
            this.lvDocList.Location = new System.Drawing.Point(0, 0);
            this.lvDocList.MultiSelect = false;
            this.lvDocList.Name = "lvDocList";
            this.lvDocList.Size = new System.Drawing.Size(384, 126);
            this.lvDocList.TabIndex = 13;
            this.lvDocList.UseCompatibleStateImageBehavior = false;
            this.lvDocList.View = System.Windows.Forms.View.Details;
            this.lvDocList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvDocList_MouseClick);
            this.lvDocList.DoubleClick += new System.EventHandler(this.lvDocList_DoubleClick);
            this.lvDocList.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvDocList_DragDrop);
            this.lvDocList.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvDocList_DragEnter);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "開始";
            this.columnHeader1.Width = 40;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "終了";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 40;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "タイトル";
            this.columnHeader3.Width = 120;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "動作";
            this.columnHeader6.Width = 50;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "ドキュメント (パス名 / データ)";
            this.columnHeader4.Width = 300;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "<";
            this.columnHeader5.Width = 30;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cm1OpenOyaFolder,
            this.cm1Dell,
            this.cm1ToMacro});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(233, 70);
            // 
            // cm1OpenOyaFolder
            // 
            this.cm1OpenOyaFolder.Name = "cm1OpenOyaFolder";
            this.cm1OpenOyaFolder.Size = new System.Drawing.Size(232, 22);
            this.cm1OpenOyaFolder.Text = "自身または親フォルダを開く";
            this.cm1OpenOyaFolder.Click += new System.EventHandler(this.cm1OpenOyaFolder_Click);
            // 
            // cm1Dell
            // 
            this.cm1Dell.Name = "cm1Dell";
            this.cm1Dell.Size = new System.Drawing.Size(232, 22);
            this.cm1Dell.Text = "登録抹消";
            this.cm1Dell.Click += new System.EventHandler(this.cm1Dell_Click);
            // 
            // cm1ToMacro
            // 
            this.cm1ToMacro.Name = "cm1ToMacro";
            this.cm1ToMacro.Size = new System.Drawing.Size(232, 22);
            this.cm1ToMacro.Text = "パス名のマクロ反転";
            this.cm1ToMacro.Click += new System.EventHandler(this.cm1ToMacro_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // btUpFill
            // 
            this.btUpFill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btUpFill.Image = ((System.Drawing.Image)(resources.GetObject("btUpFill.Image")));
            this.btUpFill.Location = new System.Drawing.Point(181, 226);
            this.btUpFill.Name = "btUpFill";
            this.btUpFill.Size = new System.Drawing.Size(23, 23);
            this.btUpFill.TabIndex = 25;
            this.btUpFill.UseVisualStyleBackColor = true;
            this.btUpFill.Click += new System.EventHandler(this.btUpFill_Click);
            // 
            // btDownFill
            // 
            this.btDownFill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDownFill.Image = ((System.Drawing.Image)(resources.GetObject("btDownFill.Image")));
            this.btDownFill.Location = new System.Drawing.Point(268, 226);
            this.btDownFill.Name = "btDownFill";
            this.btDownFill.Size = new System.Drawing.Size(23, 23);
            this.btDownFill.TabIndex = 26;
            this.btDownFill.UseVisualStyleBackColor = true;
            this.btDownFill.Click += new System.EventHandler(this.btDownFill_Click);
            // 
            // CramEditDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 382);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.MinimumSize = new System.Drawing.Size(400, 420);
            this.Name = "CramEditDlg";
            this.Text = "リンクの箱詰編集";
            this.Load += new System.EventHandler(this.CramEditDlg_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CramEditDlg_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txPathName;
        private System.Windows.Forms.TextBox txTitle;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.CheckBox ckEnd;
        private System.Windows.Forms.CheckBox ckStart;
        private System.Windows.Forms.ListView lvDocList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button btEdit;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Button btDell;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.Button btUpdate;
        private System.Windows.Forms.Button btUp;
        private System.Windows.Forms.Button btDown;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cm1Dell;
        private System.Windows.Forms.ToolStripMenuItem cm1OpenOyaFolder;
        private System.Windows.Forms.Button btSound;
        private System.Windows.Forms.CheckBox ckLinkCheck;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbMacroList;
        private System.Windows.Forms.Button btDocRef;
        private System.Windows.Forms.Button btMacroIns;
        private System.Windows.Forms.TextBox txMacroRealFolder;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button btToMacro;
        private System.Windows.Forms.ToolStripMenuItem cm1ToMacro;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbAction;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Button btDownFill;
        private System.Windows.Forms.Button btUpFill;
    }
}
