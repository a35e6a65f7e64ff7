/*
 * Exercises the program's settings through its main form and its dialogs. The settings dialog is
 * filled in and confirmed through Ui.Run steps. The resulting structCFG is read from the form's
 * m_Cfgs field by reflection, and a restart with the settings file kept checks that the values
 * come back. ReadCfg and WriteCfg are called directly, including on hand-written binary files, to
 * cover the header codes. The version dialog, the registration dialog and the password class's
 * ReadRgt are checked by their label texts and return codes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CramLinkCS;
using Xunit;

/// <summary>Settings (環境設定 and CramLinkCS.cfg), the version dialog and user registration.</summary>
public class SettingsTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own fresh folder.
    /// </summary>
    string m_Tmp = Ui.NewTemp();

    [Fact]
    public void SettingsDialogEditsCopiesAndTheyComeBackAtTheNextStart()
    {
        Form1 Fm = Ui.Start();
        string Label = null;
        Ui.Run(() => Ui.Menu(Fm, "meConfigEdit"), Dlg =>
        {
            // Win turns the folder into backslashes, and the assertions compare against the same
            // converted form.
            Ui.Control<TextBox>(Dlg, "txStdFolder").Text = Ui.Win(m_Tmp);
            Ui.Control<CheckBox>(Dlg, "ckFlgMiniHeight").Checked = true;
            Ui.Control<NumericUpDown>(Dlg, "nuDefX").Value = 40;
            Ui.Control<TextBox>(Dlg, "txFolderTool").Text = Ui.HostTool;
            Ui.Control<TextBox>(Dlg, "txWebPara").Text = "\"%\"";
            DataGridView InTools = Ui.Control<DataGridView>(Dlg, "dgInTools");
            InTools.Rows.Add(".TXT", "::StartupFolder:\\HostTool.exe", "\"%\"");
            Ui.Control<DataGridView>(Dlg, "dgUsrActTools").Rows.Add("myact", "", Ui.HostTool, "-u %");
            Ui.Click(Dlg, "btOk");
            return true;
        });
        structCFG Cfg = Ui.Get<structCFG>(Fm, "m_Cfgs");
        Assert.Equal(Ui.Win(m_Tmp), Cfg.StdFolder);
        Assert.True(Cfg.FlgMiniHeight);
        Assert.Equal(40, Cfg.DefPosition.X);
        Assert.Equal(new[] { "TXT", "::StartupFolder:\\HostTool.exe", "\"%\"" },
            new[] { Cfg.InTools[0].Ext, Cfg.InTools[0].ToolPathName, Cfg.InTools[0].ToolPara });
        Assert.Equal("myact", Cfg.UsrActTools.Single().Act);

        // Cancel keeps the settings, and the dialog never edits the form's own tool rows
        Ui.Run(() => Ui.Menu(Fm, "meConfigEdit"), Dlg =>
        {
            DataGridView InTools = Ui.Control<DataGridView>(Dlg, "dgInTools");
            InTools.CurrentCell = InTools.Rows[0].Cells[1];
            Label = Ui.Control<Label>(Dlg, "lbExtTool").Text;
            InTools.Rows[0].Cells[0].Value = "doc";
            Ui.Control<TextBox>(Dlg, "txStdFolder").Text = "changed";
            Ui.Click(Dlg, "btCancel");
            return true;
        });
        Assert.Contains(Ui.Dir + "\\HostTool.exe", Label);
        Assert.Equal(Ui.Win(m_Tmp), Ui.Get<structCFG>(Fm, "m_Cfgs").StdFolder);
        Assert.Equal("TXT", Ui.Get<structCFG>(Fm, "m_Cfgs").InTools[0].Ext);

        Fm.Left = 300;
        Fm.Top = 200;
        Ui.Stop(Fm);
        // KeepCfg true keeps the settings file, so this start reads the file the previous close
        // wrote.
        Fm = Ui.Start(null, true);
        Assert.Equal(new[] { 300, 200 }, new[] { Fm.Left, Fm.Top });
        Cfg = Ui.Get<structCFG>(Fm, "m_Cfgs");
        // FolderTool, WebTool and the user action's parameter are checked only here, after the
        // restart, so this also proves they are written to and read from the file.
        Assert.Equal(new object[] { Ui.Win(m_Tmp), true, 40, Ui.HostTool, "\"%\"", "-u %" },
            new object[] { Cfg.StdFolder, Cfg.FlgMiniHeight, Cfg.DefPosition.X, Cfg.FolderTool.ToolPathName, Cfg.WebTool.ToolPara, Cfg.UsrActTools[0].ToolPara });
        Ui.Stop(Fm);
    }

    /// <summary>ReadCfg: current header 0; an older code reads what it has and tells; a broken header is refused.</summary>
    [Fact]
    public void ReadCfgHeaderCodesAndWriteRoundTrip()
    {
        Form1 Fm = Ui.Start();
        string Path1 = Path.Combine(m_Tmp, "cur.cfg");
        structCFG Cfg = Ui.Get<structCFG>(Fm, "m_Cfgs");
        Cfg.StdFolder = "\\std";
        Cfg.ScreenPrmOnly = true;
        Cfg.DefPosition.Y = 77;
        Ui.Set(Fm, "m_Cfgs", Cfg);
        Assert.Equal(0, (int)Ui.Call(Fm, "WriteCfg", Path1));
        // The file is read into a freshly constructed structCFG, so the values asserted next can
        // only come from the file.
        Ui.Set(Fm, "m_Cfgs", new structCFG(100, 100, 0, 0));
        Assert.Equal(0, (int)Ui.Call(Fm, "ReadCfg", Path1));
        Assert.Equal(new object[] { "\\std", true, 77 },
            new object[] { Ui.Get<structCFG>(Fm, "m_Cfgs").StdFolder, Ui.Get<structCFG>(Fm, "m_Cfgs").ScreenPrmOnly, Ui.Get<structCFG>(Fm, "m_Cfgs").DefPosition.Y });

        // a code-1 file: geometry and folder only, the rest keeps its defaults
        string Old = Path.Combine(m_Tmp, "old.cfg");
        using (BinaryWriter W = new BinaryWriter(File.Create(Old)))
        {
            // BinaryWriter writes the header as a length-prefixed string, so the code part "001"
            // marks an older layout. In that layout the four ints come first (the first one is
            // read into left), then the folder, then two more ints, the second of which becomes
            // CramEditDlgHeight.
            W.Write("001:CramLinkCS");
            foreach (int i in new[] { 11, 12, 300, 400 }) W.Write(i);
            W.Write("\\old");
            W.Write(500);
            W.Write(600);
        }
        Ui.Set(Fm, "m_Cfgs", new structCFG(100, 100, 0, 0));
        // Ret starts at 9, so a call that never assigned it could not pass as 0.
        int Ret = 9;
        var Captions = Ui.Run(() => Ret = (int)Ui.Call(Fm, "ReadCfg", Old), Msg => Ui.Answer(Msg, DialogResult.OK));
        Assert.Equal(new[] { "バージョンアップ お知らせメッセージ" }, Captions);
        Assert.Equal(0, Ret);
        Cfg = Ui.Get<structCFG>(Fm, "m_Cfgs");
        Assert.Equal(new object[] { 11, "\\old", 600, false, 100 }, new object[] { Cfg.left, Cfg.StdFolder, Cfg.CramEditDlgHeight, Cfg.TopMost, Cfg.DefPosition.X });

        // A wrong program name after the colon gives -2 and a non-numeric code gives -1. Both show
        // the same read-error message and nothing else.
        foreach (var Bad in new[] { Tuple.Create("001:OtherProg", -2), Tuple.Create("abc:CramLinkCS", -1) })
        {
            // The file holds only the header, so the refusal has to happen before any field is
            // read.
            using (BinaryWriter W = new BinaryWriter(File.Create(Old))) W.Write(Bad.Item1);
            Captions = Ui.Run(() => Ret = (int)Ui.Call(Fm, "ReadCfg", Old), Msg => Ui.Answer(Msg, DialogResult.OK));
            Assert.Equal(new[] { "環境ファイル読み込みエラー" }, Captions);
            Assert.Equal(Bad.Item2, Ret);
        }
        Ui.Stop(Fm);
    }

    [Fact]
    public void VersionDialogShowsProgramPasswordAndLibraryVersions()
    {
        Form1 Fm = Ui.Start();
        string[] Texts = null;
        Ui.Run(() => Ui.Menu(Fm, "meVersion"), Dlg =>
        {
            // The labels are read while the dialog is still open, inside the step, before OK
            // closes it.
            Texts = new[] { "lbProjectName", "lbVersion", "lbPassVersion", "lbCsFun01DLVersion" }.Select(n => Ui.Control<Label>(Dlg, n).Text).ToArray();
            Ui.Click(Dlg, "btOk");
            return true;
        });
        Assert.StartsWith("リンクの箱詰", Texts[0]);
        // The version label repeats whatever follows "Ver." in the main window caption; for
        // example, a caption ending "Ver.1.2" gives "Version: 1.2".
        Assert.Equal("Version: " + Fm.Text.Substring(Fm.Text.IndexOf("Ver.") + 4), Texts[1]);
        Assert.Equal("PassWord Version: 1.02.0", Texts[2]);
        Assert.Equal("CsFun01DL Version: 1.00.0  0", Texts[3]);
        Ui.Stop(Fm);
    }

    /// <summary>The registration dialog refuses a short name and a wrong password, and writes nothing.</summary>
    [Fact]
    public void RegistrationRefusesShortNameAndWrongPassword()
    {
        Form1 Fm = Ui.Start();
        int[] Codes = new int[2];
        Form Reg = null;
        // The same registration dialog is answered three times, with each warning message in
        // between. Run accepts the same window again once the message has gone.
        var Captions = Ui.Run(() => Ui.Menu(Fm, "meUsrRgt"),
            Dlg =>
            {
                Reg = Dlg;
                Ui.Control<TextBox>(Dlg, "txUsr").Text = "ab";
                Ui.Click(Dlg, "btRgt");
                return true;
            },
            Msg => Ui.Answer(Msg, DialogResult.OK),
            Dlg =>
            {
                // RetCodeDlg is read when the dialog is shown again, so it holds the result of the
                // previous press: -3 for the two-letter name.
                Codes[0] = ((selnoFen.CUsrRgtDlg)Dlg).RetCodeDlg;
                Ui.Control<TextBox>(Dlg, "txUsr").Text = "someone";
                Ui.Control<TextBox>(Dlg, "txPassword").Text = "0000";
                Ui.Click(Dlg, "btRgt");
                return true;
            },
            Msg => Ui.Answer(Msg, DialogResult.OK),
            Dlg =>
            {
                Codes[1] = ((selnoFen.CUsrRgtDlg)Dlg).RetCodeDlg;
                Ui.Click(Dlg, "btClose");
                return true;
            });
        Assert.Equal(new[] { -3, -2 }, Codes);
        Assert.Equal("操作警告メッセージ", Captions[1]);
        Assert.Equal("操作警告メッセージ", Captions[3]);
        Assert.False(Fm.m_flgRgt);
        // After both refusals, nothing was written to the startup folder and the form's registered
        // flag stays false.
        Assert.False(File.Exists(Path.Combine(Ui.Dir, "CramLinkCS.rgt")));
        Ui.Stop(Fm);
    }

    /// <summary>ReadRgt refuses a missing file, a foreign file, a moved file and a wrong password.</summary>
    [Fact]
    public void RegistrationFileRefusals()
    {
        // CPassWord is reached by reflection from the dialog's assembly and built with a zeroed
        // int[3].
        Type PassType = typeof(selnoFen.CUsrRgtDlg).Assembly.GetType("selnoFen.CPassWord");
        object Pw = Activator.CreateInstance(PassType, new object[] { new int[3] });
        string Rgt = Path.Combine(m_Tmp, "a.rgt");
        object[] Args = { Rgt, "", "" };
        Func<int> Read = () => (int)PassType.GetMethod("ReadRgt").Invoke(Pw, Args);

        // Missing file gives -1, a foreign file 1, a correctly written file with password "0000"
        // gives 4, and the same file copied to another path gives 3.
        Assert.Equal(-1, Read());
        File.WriteAllText(Rgt, "garbage");
        Assert.Equal(1, Read());
        PassType.GetMethod("WriteRgt").Invoke(Pw, new object[] { Rgt, "someone", "0000" });
        Assert.Equal(4, Read());
        string Moved = Path.Combine(m_Tmp, "b.rgt");
        File.Copy(Rgt, Moved);
        Args[0] = Moved;
        Assert.Equal(3, Read());
        Assert.Equal("", Args[1]);
    }
}
