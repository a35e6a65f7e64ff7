/*
 * Exercises CsFunction01 from CsFun01DL only through its public calls. It covers folder macros,
 * which are built at setup, updated, resolved into real paths and turned back into macro paths. It
 * also covers macro files saved and read in XML and binary form, the macro editing dialog, folder
 * creation, path checks and listings. The rest is file and folder copying with overwrite modes,
 * numbered renaming, counters and progress or question dialogs. Every test works inside its own
 * m_Tmp folder; W, MakeFile and Setup build paths, files and a started library from it.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CsFun01DL;
using Xunit;

/// <summary>CsFun01DL through its public calls, as a caller uses them.</summary>
public class LibraryTests
{
    /// <summary>
    /// xUnit makes a new LibraryTests instance for each test, so each test gets its own Ui.NewTemp
    /// value here and files from one test never meet another.
    /// </summary>
    string m_Tmp = Ui.NewTemp();

    /// <summary>
    /// Joins Name onto m_Tmp and passes the result through Ui.Win. Paths handed to the library
    /// always go through W, while System.IO checks use Path.Combine directly.
    /// </summary>
    string W(string Name)
    {
        return Ui.Win(Path.Combine(m_Tmp, Name));
    }

    /// <summary>
    /// Creates the directory part of the combined path before writing Text, so nested names such as
    /// "made\\a.txt" can be written in one call; the return value is the W form of the same name.
    /// </summary>
    string MakeFile(string Name, string Text = "data")
    {
        Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(m_Tmp, Name)));
        File.WriteAllText(Path.Combine(m_Tmp, Name), Text);
        return W(Name);
    }

    /// <summary>A set-up library whose user macros come from the given file.</summary>
    CsFunction01 Setup(string MacroFile = null)
    {
        // With no macro file given, the library is pointed at none.Xml, a name that no test
        // writes, so only the built-in macros and those added by the test exist.
        CsFunction01 Fun = new CsFunction01(Ui.Dir, MacroFile ?? W("none.Xml"));
        // DllStartSetup has to run before any lookup; the first test shows it yields the system
        // macros followed by the user macros read from MacroFile.
        Fun.DllStartSetup();
        return Fun;
    }

    static usrFldMacro Macro(string Name, string Folder)
    {
        // Only MacroName and FolderName are set, which is all MacroListUpdate needs in these
        // tests.
        usrFldMacro M = new usrFldMacro();
        M.MacroName = Name;
        M.FolderName = Folder;
        return M;
    }

    [Fact]
    public void DllStartSetupBuildsSystemMacrosThenUserMacrosOfTheXmlFile()
    {
        // The element names are the ones the library reads, and the folder is written in W form so
        // it compares equal to W("work") later.
        File.WriteAllText(Path.Combine(m_Tmp, "FolderMacros.Xml"),
            "<?xml version=\"1.0\"?><フォルダマクロ定義ファイル><定義領域><マクロ名>:Work:</マクロ名>"
            + "<フォルダパス名>" + W("work") + "</フォルダパス名></定義領域></フォルダマクロ定義ファイル>");
        CsFunction01 Fun = Setup(W("FolderMacros.Xml"));

        // The three built-in system macros come first, in this order, and the user macro from the
        // file follows them.
        Assert.Equal(new[] { "::StartupFolder:", "::DeskTopFolder:", "::MyDocumentFolder:", ":Work:" },
            Fun.FolderMacros.Select(m => m.MacroName));
        Assert.Equal(Ui.Dir + "\\a.txt", Fun.GetRealPathName1st("::StartupFolder:\\a.txt"));
        // ":work:" resolves the macro defined as ":Work:", so the lookup ignores case, and the
        // rest of the path "\\b" is appended to the folder.
        Assert.Equal(W("work") + "\\b", Fun.GetRealPathName1st(":work:\\b"));

        // MacroListUpdate adds a new name and replaces an existing one (as Form1's ::CramFolder:)
        Fun.MacroListUpdate(Macro("::CramFolder:", W("a")));
        // The second update with the same name replaces the folder rather than adding an entry,
        // and it reports the replacement in OkMsg.
        Assert.Equal("修正しました", Fun.MacroListUpdate(Macro("::CramFolder:", W("b"))).OkMsg);
        Assert.Equal(W("b"), Fun.GetRealPathName1st("::CramFolder:"));
        // ::CramFolder: is counted with the system macros: 3 built-in plus it gives 4, while the
        // user list holds only :Work:.
        Assert.Equal(new[] { ":Work:" }, Fun.GetUsrMacroFromAll().Select(m => m.MacroName));
        Assert.Equal(4, Fun.GetSystemMacroFromAll().Count);
    }

    [Fact]
    public void PathConversionRulesResolveAndReverseMacros()
    {
        CsFunction01 Fun = Setup();
        Fun.MacroListUpdate(Macro(":Top:", W("t")));
        Fun.MacroListUpdate(Macro(":Deep:", W("t\\deep")));

        // an unknown macro: 1st returns it unchanged, 2nd empties it with -2
        Assert.Equal(":None:\\x", Fun.GetRealPathName1st(":None:\\x"));
        // For an unknown macro the 2nd form reports status -2 and an empty RetObject, where the
        // 1st form handed the text back unchanged.
        usrRetMsg Ret = Fun.GetRealPathName2nd(":None:\\x");
        Assert.Equal(-2, Ret.RetStatus);
        Assert.Equal("", (string)Ret.RetObject);
        // A path with no macro at its start passes through the 2nd form as it is.
        Assert.Equal("C:\\plain", (string)Fun.GetRealPathName2nd("C:\\plain").RetObject);

        // the longest folder wins when turning a real path back into a macro path
        Assert.Equal(":Deep:\\f.txt", Fun.GetMacroPathName1st(W("t\\deep\\f.txt")));
        Assert.Equal(":Top:\\g.txt", (string)Fun.GetMacroPathName2nd(W("t\\g.txt")).RetObject);
        // A path under no macro folder comes back unchanged.
        Assert.Equal("\\elsewhere\\h.txt", Fun.GetMacroPathName1st("\\elsewhere\\h.txt"));

        // parts of macro, drive and UNC paths
        string Path1 = "::DeskTopFolder:\\dir\\file.tar.gz";
        // Parts of "::DeskTopFolder:\\dir\\file.tar.gz": the media is the macro, the folder is
        // "\\dir", and the file stem stops at the last dot ("file.tar"). The extension is what
        // follows that last dot ("gz").
        Assert.Equal("::DeskTopFolder:", Fun.GetPartFromMacroPath(Fun.PT_MEDIA, Path1));
        Assert.Equal("\\dir", Fun.GetPartFromMacroPath(Fun.PT_FOLDER, Path1));
        Assert.Equal("::DeskTopFolder:\\dir", Fun.GetPartFromMacroPath(Fun.PT_FOLDERPATH, Path1));
        Assert.Equal("file.tar", Fun.GetPartFromMacroPath(Fun.PT_FILESHI, Path1));
        Assert.Equal("file.tar.gz", Fun.GetPartFromMacroPath(Fun.PT_FILENAME, Path1));
        Assert.Equal("gz", Fun.GetPartFromMacroPath(Fun.PT_EXT, Path1));
        Assert.Equal(":Top:", Fun.GetPartFromMacroPath(Fun.PT_MEDIA, ":Top:\\x"));
        Assert.Equal("C:", Fun.GetPartFromMacroPath(Fun.PT_MEDIA, "C:\\f.txt"));
        // With the extra true argument, a file at a drive root yields "\\" as its folder and
        // "C:\\" as its folder path.
        Assert.Equal("\\", Fun.GetPartFromMacroPath(Fun.PT_FOLDER, "C:\\f.txt", true));
        Assert.Equal("C:\\", Fun.GetPartFromMacroPath(Fun.PT_FOLDERPATH, "C:\\f.txt", true));
        // For a UNC path the media part is only the server, "\\\\srv", without the share.
        Assert.Equal("\\\\srv", Fun.GetPartFromMacroPath(Fun.PT_MEDIA, "\\\\srv\\share\\x.txt"));
        // A name ending in a dot has an empty extension.
        Assert.Equal("", Fun.GetPartFromMacroPath(Fun.PT_EXT, "C:\\name."));
    }

    [Fact]
    public void MacroFilesSaveAndReadBackInXmlAndBinaryForm()
    {
        foreach (string Name in new[] { "m.xml", "m.bin" })
        {
            CsFunction01 Fun = Setup(W(Name));
            Fun.MacroListUpdate(Macro(":W:", W("w")));
            Assert.Equal(0, Fun.MacroListSaving().RetStatus);

            usrRetMsg Ret = Name.EndsWith(".xml") ? Fun.ReadUsrMacroListXml() : Fun.ReadUsrMacroList();
            Assert.Equal(0, Ret.RetStatus);
            // only user macros are stored
            Assert.Equal(new[] { ":W:" }, ((List<usrFldMacro>)Ret.RetObject).Select(m => m.MacroName));
            // A fresh Setup on the same file resolves :W:, so a saved file is what DllStartSetup
            // loads next time.
            Assert.Equal(W("w"), Setup(W(Name)).GetRealPathName1st(":W:"));
        }

        File.WriteAllText(Path.Combine(m_Tmp, "other.xml"), "<?xml version=\"1.0\"?><other/>");
        CsFunction01 Wrong = new CsFunction01(Ui.Dir, W("other.xml"));
        // An XML file whose root element is not the macro file's root is rejected with -2, as is a
        // binary file that does not exist.
        Assert.Equal(-2, Wrong.ReadUsrMacroListXml().RetStatus);
        Assert.Equal(-2, new CsFunction01(Ui.Dir, W("missing.bin")).ReadUsrMacroList().RetStatus);
    }

    [Fact]
    public void MacroListEditAddsUserMacroRefusesBadInputAndSavesIt()
    {
        CsFunction01 Fun = Setup(W("edit.Xml"));
        usrRetMsg Ret = new usrRetMsg("");
        var Captions = Ui.Run(() => Ret = Fun.MacroListEdit(),
            Dlg =>
            {
                Ui.Control<TextBox>(Dlg, "txMacroName").Text = "New";
                Ui.Control<TextBox>(Dlg, "txFolderName").Text = W("new");
                Ui.Click(Dlg, "btAdd");
                return true;
            },
            Msg => Ui.Answer(Msg, DialogResult.OK),
            Dlg =>
            {
                ListView Lv = Ui.Control<ListView>(Dlg, "lvMacro");
                // 3 rows: the three built-in macros, since the refused "New" was not added and
                // edit.Xml does not exist yet.
                Assert.Equal(3, Lv.Items.Count);
                Lv.Items[0].Selected = true;
                Ui.Click(Dlg, "btDell");
                return true;
            },
            Msg => Ui.Answer(Msg, DialogResult.OK),
            Dlg =>
            {
                ListView Lv = Ui.Control<ListView>(Dlg, "lvMacro");
                // Still 3 rows after btDell on row 0, so the system macro selected there was not
                // deleted.
                Assert.Equal(3, Lv.Items.Count);
                Ui.Control<TextBox>(Dlg, "txMacroName").Text = ":New:";
                Ui.Control<TextBox>(Dlg, "txFolderName").Text = W("new");
                Ui.Click(Dlg, "btAdd");
                Ui.Click(Dlg, "btOk");
                return true;
            });
        Assert.Equal(new[] { "フォルダマクロ一覧＆編集", "操作警告メッセージ", "フォルダマクロ一覧＆編集", "操作警告メッセージ", "フォルダマクロ一覧＆編集" }, Captions);
        Assert.Equal(0, Ret.RetStatus);
        Assert.Equal(":New:", Fun.FolderMacros.Last().MacroName);
        // A new Setup on edit.Xml resolves :New:, so btOk saved the list to the macro file.
        Assert.Equal(W("new") + "\\x", Setup(W("edit.Xml")).GetRealPathName1st(":New:\\x"));

        // Cancel returns status 1 and leaves the list at 4 entries: 3 built-in plus :New:.
        Ui.Run(() => Ret = Fun.MacroListEdit(), Dlg => { Ui.Click(Dlg, "btCancel"); return true; });
        Assert.Equal(1, Ret.RetStatus);
        Assert.Equal(4, Fun.FolderMacros.Count);
    }

    [Fact]
    public void MakeFolderAndPathChecksAndListings()
    {
        CsFunction01 Fun = Setup();
        // :T: points at m_Tmp itself, so ":T:\\made\\sub" resolves inside the test folder.
        Fun.MacroListUpdate(Macro(":T:", Ui.Win(m_Tmp)));
        // Both missing levels, made and sub, are created by one call.
        Assert.Equal(0, Fun.MakeFolder2nd(":T:\\made\\sub").RetStatus);
        Assert.True(Directory.Exists(Path.Combine(m_Tmp, "made", "sub")));
        // A path with an unknown macro cannot be resolved and gives status 1 instead of creating
        // anything.
        Assert.Equal(1, Fun.MakeFolder2nd(":None:\\x").RetStatus);

        string FileA = MakeFile("made\\a.txt");
        MakeFile("made\\b.log");
        string Dir = W("made");
        string Missing = W("missing");
        // Each list check returns 1 when any entry fails its own rule. The system check fails on
        // the missing path, the file check on the folder Dir, and the folder check on the file
        // FileA.
        Assert.Equal(1, Fun.CheckListFileSystem(new List<string> { FileA, Dir, Missing }).RetStatus);
        Assert.Equal(1, Fun.CheckListFilePath(new List<string> { FileA, Dir }).RetStatus);
        Assert.Equal(1, Fun.CheckListFolderPath(new List<string> { Dir, FileA }).RetStatus);
        Assert.Equal(0, Fun.CheckListFolderPath(new List<string> { ":T:\\made" }).RetStatus);
        // RetAcc per entry: 1 for a folder, 2 for a file, -1 for a missing path; CheckPathName
        // gives the same 2 for a file named through a macro.
        Assert.Equal(new[] { 1, 2, -1 },
            Fun.CheckListPathName(new List<string> { Dir, FileA, Missing }).Select(a => a.RetAcc));
        Assert.Equal(2, Fun.CheckPathName(":T:\\made\\a.txt"));

        // The structure of made has two entries, the second being its subfolder sub; a missing
        // folder gives status 1.
        List<string> Folders = (List<string>)Fun.GetFolderStruct2nd(":T:\\made").RetObject;
        Assert.Equal(2, Folders.Count);
        Assert.Equal("sub", Folders[1]);
        Assert.Equal(1, Fun.GetFolderStruct2nd(Missing).RetStatus);
        // "*.txt" matches only a.txt, while an empty pattern lists both a.txt and b.log.
        Assert.Single((List<string>)Fun.GetFilesFromFolder2nd(Dir, "*.txt").RetObject);
        Assert.Equal(2, ((List<string>)Fun.GetFilesFromFolder2nd(Dir, "").RetObject).Count);
    }

    [Fact]
    public void CopyFileModesOverwriteRenameRefuseAndCount()
    {
        CsFunction01 Fun = Setup();
        string Src = MakeFile("src\\a.txt", "new");
        Directory.CreateDirectory(Path.Combine(m_Tmp, "dst"));
        string Dst = W("dst");
        string Target = Path.Combine(m_Tmp, "dst", "a.txt");
        Fun.ResetCopyPara();
        // With FlgOkMsg set, a successful copy writes its "OK:CopyTo" line into OkMsg.
        Fun.FlgOkMsg = true;

        usrRetMsg Ret = Fun.CopyFileSingle(Src, Dst, "", 9);
        Assert.Equal(0, Ret.RetStatus);
        Assert.Contains("OK:CopyTo", Ret.OkMsg);
        File.WriteAllText(Target, "old");

        // Mode 9 on an existing target refuses with status 1 and leaves "old" in place.
        Assert.Equal(1, Fun.CopyFileSingle(Src, Dst, "", 9).RetStatus);      // other: refuses the duplicate
        Assert.Equal("old", File.ReadAllText(Target));
        Assert.Equal(0, Fun.CopyFileNondlg(Src, Dst, "", 0).RetStatus);        // 0: overwrites
        Assert.Equal("new", File.ReadAllText(Target));
        // This overload takes the full target path; mode 2 keeps the existing a.txt and writes
        // a_%001.txt.
        Assert.Equal(0, Fun.CopyFileSingle(Src, Ui.Win(Target), 2).RetStatus);  // 2: renames
        // a missing destination is reported while the others are copied
        Assert.Equal(1, Fun.CopyFileSingle(Src, new List<string> { Dst, W("nodst") }, "", 2).RetStatus);
        Assert.True(File.Exists(Path.Combine(m_Tmp, "dst", "a_%001.txt")));
        Assert.True(File.Exists(Path.Combine(m_Tmp, "dst", "a_%002.txt")));
        Assert.Equal(4, Fun.GetCopyCounter());
        Fun.ResetCopyPara();
        Assert.Equal(0, Fun.GetCopyCounter());

        // a file list into one folder, with a missing source reported
        Ret = Fun.CopyFileGathering(new List<string> { Src, W("src\\none.txt") }, Dst, 2);
        Assert.Equal(1, Ret.RetStatus);
        Assert.Contains("転送元ファイルにアクセスできません", Ret.ErMsg);
        Assert.True(File.Exists(Path.Combine(m_Tmp, "dst", "a_%003.txt")));
    }

    [Fact]
    public void RenameContinuesNumberedNamesAndRollsOverAfter999()
    {
        CsFunction01 Fun = Setup();
        // The source already carries %998 and both a_%998 and a_%999 exist; the next number would
        // pass 999, so a new "_a_%001" suffix is appended to the whole stem.
        string Src = MakeFile("src\\a_%998.txt");
        MakeFile("dst\\a_%998.txt");
        MakeFile("dst\\a_%999.txt");
        Fun.CopyFileNondlg(Src, W("dst"), "", 2);
        Assert.True(File.Exists(Path.Combine(m_Tmp, "dst", "a_%998_a_%001.txt")));

        // Here b_%008 is free, so the existing number 007 is continued instead of a second suffix
        // being added.
        string Src2 = MakeFile("src\\b_%007.txt");
        MakeFile("dst\\b_%007.txt");
        Fun.CopyFileNondlg(Src2, W("dst"), "", 2);
        Assert.True(File.Exists(Path.Combine(m_Tmp, "dst", "b_%008.txt")));
    }

    /// <summary>ModeSw 1 on a duplicate asks; each answer of the overwrite dialog does its own thing.</summary>
    [Fact]
    public void OverwriteQuestionAnswerCodes()
    {
        CsFunction01 Fun = Setup();
        string Src = MakeFile("src\\a.txt", "new");
        string Target = Path.Combine(m_Tmp, "dst", "a.txt");
        Fun.ResetCopyPara();

        // Each round recreates an "old" target, so every answer meets a duplicate of its own.
        foreach (string Choice in new[] { "rbSkip", "rbOverWrite", "rbRename", "rbCancel", "rbRenameAll", "rbSkipAll", "rbOverWriteAll" })
        {
            MakeFile("dst\\a.txt", "old");
            usrRetMsg Ret = new usrRetMsg("");
            Ui.Run(() => Ret = Fun.CopyFileSingle(Src, W("dst"), "", 1), Dlg =>
            {
                // Only the OverWriteDlg is answered, by checking the radio button named in Choice.
                if (!(Dlg is OverWriteDlg)) return false;
                Ui.Control<RadioButton>(Dlg, Choice).Checked = true;
                if (Choice == "rbRename") Ui.Control<TextBox>(Dlg, "txNexDisFileName").Text = "typed.txt";
                Ui.Click(Dlg, "btOk");
                return true;
            });
            switch (Choice)
            {
                case "rbSkip":
                    Assert.Equal("old", File.ReadAllText(Target));
                    break;
                case "rbOverWrite":
                    Assert.Equal("new", File.ReadAllText(Target));
                    break;
                case "rbRename":
                    Assert.True(File.Exists(Path.Combine(m_Tmp, "dst", "typed.txt")));
                    break;
                case "rbCancel":
                    // Cancel ends the copy with status 9999.
                    Assert.Equal(9999, Ret.RetStatus);
                    break;
                case "rbRenameAll":
                    Assert.True(File.Exists(Path.Combine(m_Tmp, "dst", "a_%001.txt")));
                    // remembered: the next duplicate is renamed without asking
                    Fun.CopyFileSingle(Src, W("dst"), "", 1);
                    Assert.True(File.Exists(Path.Combine(m_Tmp, "dst", "a_%002.txt")));
                    Fun.ResetOverCode();
                    break;
                case "rbSkipAll":
                    File.WriteAllText(Target, "old");
                    // After "skip all" a later duplicate is skipped without asking, with status 0
                    // and the target still "old".
                    Assert.Equal(0, Fun.CopyFileSingle(Src, W("dst"), "", 1).RetStatus);
                    Assert.Equal("old", File.ReadAllText(Target));
                    Fun.ResetOverCode();
                    break;
                case "rbOverWriteAll":
                    File.WriteAllText(Target, "old");
                    Fun.CopyFileSingle(Src, W("dst"), "", 1);
                    Assert.Equal("new", File.ReadAllText(Target));
                    Fun.ResetCopyPara();
                    break;
            }
        }
    }

    [Fact]
    public void LargeFileCopiesThroughProgressDialog()
    {
        CsFunction01 Fun = Setup();
        string Src = MakeFile("src\\big.bin", new string('x', 300000));
        Directory.CreateDirectory(Path.Combine(m_Tmp, "dst"));
        // The third value, 100000, is below the 300000-byte source, which sends this copy through
        // CopyFileSingleDlg.
        Fun.ResetCopyPara(-1, -1, 100000);
        usrRetMsg Ret = new usrRetMsg("");
        Ui.Run(() => Ret = Fun.CopyFileSingle(Src, W("dst"), "", 0), Dlg => Dlg is CopyFileSingleDlg);
        Assert.Equal(0, Ret.RetStatus);
        Assert.Equal(300000, new FileInfo(Path.Combine(m_Tmp, "dst", "big.bin")).Length);
        Assert.Equal(1, Fun.GetCopyCounter());

        // a source gone when the dialog opens is an error that closes it and keeps the old target
        CopyFileSingleDlg Copy = new CopyFileSingleDlg();
        Copy.CsFun01 = Fun;
        Copy.SorFilePath = W("src\\gone.bin");
        Copy.DisFilePath = W("dst\\big.bin");
        Ui.Run(() => Copy.ShowDialog(), Dlg => Dlg is CopyFileSingleDlg);
        Assert.NotEqual(0, Copy.RetCodeDlg.RetStatus);
        Assert.Equal(300000, new FileInfo(Path.Combine(m_Tmp, "dst", "big.bin")).Length);
    }

    [Fact]
    public void CopyFolderStructurePatternTopFolderAndRefusalInsideSource()
    {
        CsFunction01 Fun = Setup();
        MakeFile("src\\a.txt");
        MakeFile("src\\b.log");
        MakeFile("src\\sub\\c.txt");
        Directory.CreateDirectory(Path.Combine(m_Tmp, "dst"));
        Fun.ResetCopyPara();

        // With true, the source folder itself is recreated under dst, so dst\\src holds the whole
        // tree including b.log.
        Assert.Equal(0, Fun.CopyFolderSingle(W("src"), W("dst"), true, 0).RetStatus);
        Assert.True(File.Exists(Path.Combine(m_Tmp, "dst", "src", "sub", "c.txt")));
        Assert.True(File.Exists(Path.Combine(m_Tmp, "dst", "src", "b.log")));

        // The pattern "*.txt" and top name "top2" copy sub\\c.txt into dst\\top2 but leave b.log
        // out.
        Assert.Equal(0, Fun.CopyFolderSingle(W("src"), new List<string> { W("dst") }, "*.txt", true, "top2", 0).RetStatus);
        Assert.True(File.Exists(Path.Combine(m_Tmp, "dst", "top2", "sub", "c.txt")));
        Assert.False(File.Exists(Path.Combine(m_Tmp, "dst", "top2", "b.log")));

        usrFLDPARA Para = new usrFLDPARA(true);
        // With FlgMakeTopFolder false the contents of src go straight into flat, giving
        // flat\\a.txt rather than flat\\src\\a.txt.
        Para.FlgMakeTopFolder = false;
        Directory.CreateDirectory(Path.Combine(m_Tmp, "flat"));
        Assert.Equal(0, Fun.CopyFolderSingle(W("src"), new List<string> { W("flat") }, Para).RetStatus);
        Assert.True(File.Exists(Path.Combine(m_Tmp, "flat", "a.txt")));

        // Copying src into its own subfolder is refused with a non-zero status and an error text.
        usrRetMsg Ret = Fun.CopyFolderSingle(W("src"), W("src\\sub"), true, 0);
        Assert.NotEqual(0, Ret.RetStatus);
        Assert.NotEqual("", Ret.ErMsg);

        // a source removed after the dialog checked it is refused
        Ui.Run(() => Ret = Fun.CopyFolderSingle(W("src"), W("dst"), true, 0), Dlg =>
        {
            // The callback waits until txSorFolder has been filled and then deletes src, so the
            // check that runs after the dialog finds the source gone.
            if (Ui.Control<TextBox>(Dlg, "txSorFolder").Text.Length == 0) return false;
            Directory.Delete(Path.Combine(m_Tmp, "src"), true);
            return true;
        });
        Assert.Contains("転送元・フォルダにアクセスできません", Ret.ErMsg);
    }

    [Fact]
    public void CopyGatheringMixesFilesFoldersAndRenamedSources()
    {
        CsFunction01 Fun = Setup();
        string File1 = MakeFile("src\\a.txt");
        MakeFile("src\\dir\\c.txt");
        Directory.CreateDirectory(Path.Combine(m_Tmp, "dst"));
        Fun.ResetCopyPara();
        Fun.MacroListUpdate(Macro(":S:", W("src")));

        // A plain file and a macro path to a folder are mixed in one call; the folder keeps its
        // name, dir, under dst.
        usrRetMsg Ret = Fun.CopyGathering(new List<string> { File1, ":S:\\dir" }, new List<string> { W("dst") }, true, 0);
        Assert.Equal(0, Ret.RetStatus);
        Assert.True(File.Exists(Path.Combine(m_Tmp, "dst", "a.txt")));
        Assert.True(File.Exists(Path.Combine(m_Tmp, "dst", "dir", "c.txt")));

        usrSENDSOR Sor = new usrSENDSOR("a.txt");
        Sor.OyaFolder = W("src");
        // DisDocName gives the name under the destination, so a.txt arrives as renamed.txt and the
        // folder dir as dir2.
        Sor.DisDocName = "renamed.txt";
        Sor.SwOverWrite = 2;
        usrSENDSOR Fld = new usrSENDSOR("dir");
        Fld.OyaFolder = W("src");
        Fld.DisDocName = "dir2";
        Assert.Equal(0, Fun.CopyGathering(new List<usrSENDSOR> { Sor, Fld }, new List<string> { W("dst") }).RetStatus);
        Assert.True(File.Exists(Path.Combine(m_Tmp, "dst", "renamed.txt")));
        Assert.True(File.Exists(Path.Combine(m_Tmp, "dst", "dir2", "c.txt")));
        Assert.Equal(0, Fun.CopyGathering(new List<usrSENDSOR> { Fld }, new List<string> { W("dst") }, 1).RetStatus);
        Assert.Equal(0, Fun.CopyGathering(new List<usrSENDSOR> { Sor }, new List<string> { W("dst") }, true).RetStatus);
        // Sor's SwOverWrite of 2 renames the second copy of renamed.txt to renamed_%001.txt.
        Assert.True(File.Exists(Path.Combine(m_Tmp, "dst", "renamed_%001.txt")));
    }

    [Fact]
    public void DoAccessCheckReportsMissingDestinationDuplicatesAndMissingName()
    {
        CsFunction01 Fun = Setup();
        MakeFile("src\\a.txt");
        MakeFile("dst\\a.txt");
        usrSENDSOR Sor = new usrSENDSOR("a.txt");
        Sor.OyaFolder = W("src");
        Sor.DisDocName = "a.txt";

        usrRetMsg Ret = Fun.DoAccessCheck(new List<usrSENDSOR> { Sor }, new List<string> { W("dst") });
        Assert.Equal(0, Ret.RetStatus);
        // With no problem found, the status is 0 and OkMsg names the destination checked.
        Assert.Contains(W("dst"), Ret.OkMsg);

        Sor.SwOverWrite = 9;
        Ret = Fun.DoAccessCheck(new List<usrSENDSOR> { Sor }, new List<string> { W("dst"), W("nodst") });
        Assert.Equal(1, Ret.RetStatus);
        // Mode 9 with an existing a.txt is reported as a duplicate message, and the missing nodst
        // is listed in ErMsg too, giving status 1.
        Assert.Contains("同一ファイル名あり(回避されます)", Ret.ErMsg);
        Assert.Contains(W("nodst"), Ret.ErMsg);

        Sor.DisDocName = "";
        Ret = Fun.DoAccessCheck(new List<usrSENDSOR> { Sor }, new List<string> { W("dst") });
        // An empty DisDocName is reported as an error message of its own.
        Assert.Contains("転送先ドキュメント名が空欄です", Ret.ErMsg);
    }
}
