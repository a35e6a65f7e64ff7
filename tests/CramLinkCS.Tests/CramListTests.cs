/*
 * xUnit tests that drive CramLinkCS's Form1 against .cram list files written into a fresh
 * temporary folder. Each test opens a form and works it through menu items, file drops and
 * dialogs. It then checks button texts and colours, private fields read by name, the text of the
 * written file and the captions of the windows that appeared. The tests cover reading, overwrite
 * and save-as, dropping files onto fixed and added buttons, SplitPath, and the exit prompt.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CramLinkCS;
using Xunit;

/// <summary>Reading, saving, dropping onto and closing with a .cram list.</summary>
public class CramListTests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so every test gets its own folder.
    /// </summary>
    string m_Tmp = Ui.NewTemp();

    /// <summary>
    /// Each string reads marks|title|action|path, as the check on entry E shows: "☆★" sets both the
    /// start and end flags. The first four entries land on the fixed buttons, and E and F land on
    /// the added ones.
    /// </summary>
    string Six()
    {
        return Ui.WriteCram(m_Tmp, "six",
            "☆|A|open|\\tmp\\a.txt", "★|B|web|http://example.invalid/", "|C|clipon|text",
            "|D|myact|\\tmp\\d.txt", "☆★|E|open|\\tmp\\e.txt", "|F|clipclear|");
    }

    [Fact]
    public void ReadListSetsButtonsMarksColoursCreatedButtonsAndGeometry()
    {
        Form1 Fm = Ui.StartWith(Six());
        // The open list's name appears in brackets in the window title.
        Assert.Equal("リンクの箱詰 [six]", Fm.Text);
        Assert.Equal("☆ A", Ui.Control<Button>(Fm, "btLinkNum0").Text);
        // ☆ goes before the title and ★ after it. The colours follow the action: open is black,
        // web red and clipon blue.
        Assert.Equal("B ★", Ui.Control<Button>(Fm, "btLinkNum1").Text);
        Assert.Equal(Color.Black, Ui.Control<Button>(Fm, "btLinkNum0").ForeColor);
        Assert.Equal(Color.Red, Ui.Control<Button>(Fm, "btLinkNum1").ForeColor);
        Assert.Equal(Color.Blue, Ui.Control<Button>(Fm, "btLinkNum2").ForeColor);
        // an action that is not a system action falls back to the extra colour
        Assert.Equal(Color.Green, Ui.Control<Button>(Fm, "btLinkNum3").ForeColor);
        Button[] Adds = Ui.Get<Button[]>(Fm, "m_ButtonAdds");
        Assert.Equal(new[] { "☆ E ★", "F" }, Adds.Select(b => b.Text));
        // The added buttons are stacked 30 pixels apart and are listed in the combo box in the
        // same order.
        Assert.Equal(new[] { 190, 220 }, Adds.Select(b => b.Top));
        Assert.Equal(new object[] { "☆ E ★", "F" }, Ui.Control<ComboBox>(Fm, "cbLinkNumN").Items.Cast<object>());
        Assert.Equal(new[] { 130, 120, 300 }, new[] { Fm.Left, Fm.Top, Fm.Width });

        // with an unsaved change, reading asks first; Cancel keeps the list
        Ui.Drop(Ui.Control<Button>(Fm, "btLinkNum0"), "\\tmp\\x\\dropped.txt");
        var Captions = Ui.Run(() => Ui.Menu(Fm, "meCramLinkRead"), Msg => Ui.Answer(Msg, DialogResult.Cancel));
        Assert.Equal(new[] { "保存確認" }, Captions);
        // Cancel on the save prompt stops the read, so the dropped name stays on button 0.
        Assert.Equal("dropped.txt", Ui.Control<Button>(Fm, "btLinkNum0").Text);
        Ui.Stop(Fm);
    }

    [Fact]
    public void ReadFromTheMenuWithTheFileDialog()
    {
        string Cram = Six();
        Form1 Fm = Ui.Start();
        var Captions = Ui.Run(() => Ui.Menu(Fm, "meCramLinkRead"), Dlg => Ui.TypeFileName(Dlg, Cram));
        // Only the open-file dialog is expected to appear, and after it all six entries are
        // loaded.
        Assert.Equal(new[] { "リンクの箱詰ファイルを開く" }, Captions);
        Assert.Equal("☆ A", Ui.Control<Button>(Fm, "btLinkNum0").Text);
        Assert.Equal(6, Ui.Get<CFileDocList>(Fm, "m_DocList").Count);
        Ui.Stop(Fm);
    }

    /// <summary>Return codes: 0 complete, 1 another root, -1 a cut-off file or a broken number.</summary>
    [Fact]
    public void ReadCramLinkReturnCodesAndWriteRoundTrip()
    {
        Form1 Fm = Ui.StartWith(Six());
        string Copy = Path.Combine(m_Tmp, "copy.cram");
        Fm.Left = 140;
        Assert.Equal(0, (int)Ui.Call(Fm, "WriteCramLink", Copy, "copy", Ui.Get<structCFG>(Fm, "m_Cfgs")));
        Assert.Equal(0, (int)Ui.Call(Fm, "ReadCramLink", Copy));
        CFileDoc Doc = Ui.Get<CFileDocList>(Fm, "m_DocList").Select(4);
        Assert.Equal(new object[] { "E", "open", "\\tmp\\e.txt", true, true },
            new object[] { Doc.TitleName, Doc.ActionName, Doc.DocPathName, Doc.FlgStart, Doc.FlgEnd });
        Assert.Equal("copy", Ui.Get<string>(Fm, "m_DocListName"));

        string Text = File.ReadAllText(Copy);
        // Cutting the text just before the closing root tag leaves the file incomplete, which
        // gives -1.
        File.WriteAllText(Path.Combine(m_Tmp, "open.cram"), Text.Substring(0, Text.IndexOf("</ドキュメント管理>")));
        Assert.Equal(-1, (int)Ui.Call(Fm, "ReadCramLink", Path.Combine(m_Tmp, "open.cram")));
        // A well-formed file with a different root element gives 1.
        File.WriteAllText(Path.Combine(m_Tmp, "other.cram"), "<?xml version=\"1.0\"?><other><TopPos>1</TopPos></other>");
        // The good copy is read again so that the failed reads below start from a known list of
        // six.
        Ui.Call(Fm, "ReadCramLink", Copy);
        Assert.Equal(1, (int)Ui.Call(Fm, "ReadCramLink", Path.Combine(m_Tmp, "other.cram")));
        Assert.Equal(6, Ui.Get<CFileDocList>(Fm, "m_DocList").Count);
        // Prefixing "x" makes TopPos non-numeric, so the read fails part way.
        File.WriteAllText(Path.Combine(m_Tmp, "bad.cram"), Text.Replace("<TopPos>", "<TopPos>x"));
        Assert.Equal(-1, (int)Ui.Call(Fm, "ReadCramLink", Path.Combine(m_Tmp, "bad.cram")));
        // a file that fails part way leaves the open list as it was
        Assert.Equal(6, Ui.Get<CFileDocList>(Fm, "m_DocList").Count);
        // The remembered path is still the copy, not bad.cram.
        Assert.Equal(Copy, Ui.Get<string>(Fm, "m_DocListPathName"));
        Ui.Stop(Fm);
    }

    [Fact]
    public void SaveOverwritesTheOpenListAndSaveAsWritesANewOne()
    {
        string Cram = Six();
        Form1 Fm = Ui.StartWith(Cram);
        Ui.Drop(Ui.Control<Button>(Fm, "btLinkNum2"), "\\tmp\\x\\new.txt");
        Ui.Menu(Fm, "meCramLinkSaveOver");
        // Overwrite writes the dropped title back into the file that was read.
        Assert.Contains("<TitleName>new.txt</TitleName>", File.ReadAllText(Cram));
        // m_ExitFlg is set by a change (see the drop test) and is cleared by saving.
        Assert.False(Ui.Get<bool>(Fm, "m_ExitFlg"));
        Ui.Stop(Fm);

        // without an open file, overwrite falls back to save-as
        Fm = Ui.Start();
        string Saved = Path.Combine(m_Tmp, "saved.cram");
        var Captions = Ui.Run(() => Ui.Menu(Fm, "meCramLinkSaveOver"), Dlg => Ui.TypeFileName(Dlg, Saved));
        Assert.Equal(new[] { "リンクの箱詰ファイルの保存" }, Captions);
        Assert.True(File.Exists(Saved));
        Assert.Equal(Saved, Ui.Get<string>(Fm, "m_DocListPathName"));
        // The saved file carries the form's current width.
        Assert.Contains("<WidthSize>" + Fm.Width + "</WidthSize>", File.ReadAllText(Saved));
        Ui.Stop(Fm);
    }

    [Fact]
    public void DropReplacesAFixedEntryAndAppendsOnTheSelectedItemButton()
    {
        Form1 Fm = Ui.Start();
        // Two paths are dropped on one fixed button; only the first is stored, with the action
        // open.
        Ui.Drop(Ui.Control<Button>(Fm, "btLinkNum1"), "\\tmp\\x\\one.txt", "\\tmp\\x\\two.txt");
        CFileDocList List = Ui.Get<CFileDocList>(Fm, "m_DocList");
        Assert.Equal("\\tmp\\x\\one.txt", List.Select(1).DocPathName);
        Assert.Equal("open", List.Select(1).ActionName);
        Assert.Equal("one.txt", Ui.Control<Button>(Fm, "btLinkNum1").Text);
        // The drop marks the list as unsaved.
        Assert.True(Ui.Get<bool>(Fm, "m_ExitFlg"));

        Ui.Drop(Ui.Control<Button>(Fm, "btLinkNumN"), "\\tmp\\x\\three.txt", "\\tmp\\x\\folder");
        // Dropping on the item button appends both paths, raising the count from four to six; a
        // folder gets its last path part as its title.
        Assert.Equal(6, List.Count);
        Assert.Equal("folder", List.Select(5).TitleName);
        ComboBox Cb = Ui.Control<ComboBox>(Fm, "cbLinkNumN");
        // The combo box selects the last appended entry.
        Assert.Equal(1, Cb.SelectedIndex);
        Assert.Equal(new[] { "three.txt", "folder" }, Ui.Get<Button[]>(Fm, "m_ButtonAdds").Select(b => b.Text));
        Ui.Stop(Fm);
    }

    /// <summary>SplitPath: UNC media, the last dot only, a dot-only name, a bare drive.</summary>
    [Fact]
    public void SplitPathParts()
    {
        Form1 Fm = Ui.Start();
        string[] Parts(string P)
        {
            structSPLITPATH Sp = new structSPLITPATH(P);
            Fm.SptSplitPath(ref Sp);
            return new[] { Sp.Media, Sp.Folder, Sp.FileShi, Sp.Ext, Sp.Kind.ToString() };
        }
        // A UNC path keeps \\srv as its media; only the last dot splits off the extension, so
        // file.tar.gz gives file.tar and gz.
        Assert.Equal(new[] { "\\\\srv", "\\share", "x", "txt", "-1" }, Parts("\\\\srv\\share\\x.txt"));
        Assert.Equal(new[] { "C:", "\\a\\b", "file.tar", "gz", "-1" }, Parts("C:\\a\\b\\file.tar.gz"));
        // A name that is only a dot part stays whole as the file part, with an empty extension.
        Assert.Equal(new[] { "C:", "", ".hoge", "", "-1" }, Parts("C:\\.hoge"));
        // A bare drive gives every part empty, including the media.
        Assert.Equal(new[] { "", "", "", "", "-1" }, Parts("C:"));
        // Kind is -1 for the four made-up paths above, 1 for the host-tool path and 0 for the temp
        // folder.
        Assert.Equal("1", Parts(Ui.Win(Ui.HostTool))[4]);
        Assert.Equal("0", Parts(Ui.Win(m_Tmp))[4]);
        Ui.Stop(Fm);
    }

    [Fact]
    public void ExitAsksWhenUnsavedThenWritesSettingsAndList()
    {
        string Cram = Six();
        string Cfg = Path.Combine(Ui.Dir, "CramLinkCS.cfg");
        Form1 Fm = Ui.StartWith(Cram);
        Ui.Drop(Ui.Control<Button>(Fm, "btLinkNum3"), "\\tmp\\x\\last.txt");
        // Cancel on the prompt from closing keeps the form open, and no settings file is written.
        Ui.Run(() => Fm.Close(), Msg => Ui.Answer(Msg, DialogResult.Cancel));
        Assert.False(Fm.IsDisposed);
        Assert.False(File.Exists(Cfg));

        // Exiting with OK on the prompt closes the form and writes both the settings file and the
        // list.
        var Captions = Ui.Run(() => { Ui.Menu(Fm, "meExit"); Ui.PumpUntil(() => Fm.IsDisposed); }, Msg => Ui.Answer(Msg, DialogResult.OK));
        Assert.Equal(new[] { "保存確認" }, Captions);
        Assert.True(Fm.IsDisposed);
        Assert.True(File.Exists(Cfg));
        Assert.Contains("<TitleName>last.txt</TitleName>", File.ReadAllText(Cram));
    }
}
