/*
 * xUnit tests for the list edit dialog that Form1's meCramLinkEdit menu item opens. Each test
 * lists the windows it expects in order, each with the action taken in it: clicks, typed text,
 * drops or a message-box answer. The tests then check the dialog's rows and Form1's list, buttons
 * and saved file. The tests cover adding rows with OK, the Cancel confirmation, row moves and
 * macro paths, and drops, browsing, the sound button, the link check and opening a parent folder.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CramLinkCS;
using Xunit;

/// <summary>The list edit dialog (CramEditDlg), opened from the program's menu.</summary>
public class EditDlgTests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so this folder is not shared between tests.
    /// </summary>
    string m_Tmp = Ui.NewTemp();

    /// <summary>
    /// The assertions show six columns in this order: start mark, end mark, title, action, path,
    /// and a last column that stays empty in these tests.
    /// </summary>
    static string[] Row(ListView Lv, int i)
    {
        return Lv.Items[i].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
    }

    [Fact]
    public void AddRowAndOkAppliesAndResavesTheList()
    {
        string Cram = Ui.WriteCram(m_Tmp, "edit", "|A|open|\\tmp\\a.txt");
        File.WriteAllText(Path.Combine(m_Tmp, "doc.txt"), "x");
        string Doc = Ui.Win(Path.Combine(m_Tmp, "doc.txt"));
        Form1 Fm = Ui.StartWith(Cram);
        Ui.UseHostTool(Fm);
        Ui.Run(() => Ui.Menu(Fm, "meCramLinkEdit"), Dlg =>
        {
            Ui.Control<CheckBox>(Dlg, "ckStart").Checked = true;
            Ui.Control<TextBox>(Dlg, "txTitle").Text = "Doc";
            Ui.Control<TextBox>(Dlg, "txPathName").Text = Doc;
            Ui.Control<ComboBox>(Dlg, "cbAction").SelectedItem = "myact";
            Ui.Click(Dlg, "btAdd");
            Ui.Click(Dlg, "btOk");
            return true;
        });
        CFileDocList List = Ui.Get<CFileDocList>(Fm, "m_DocList");
        // After OK, Form1's list holds four entries with the new row at index 1, and its DocName
        // is the file name taken from the typed path.
        Assert.Equal(4, List.Count);
        Assert.Equal(new object[] { "Doc", "doc.txt", "myact", true },
            new object[] { List.Select(1).TitleName, List.Select(1).DocName, List.Select(1).ActionName, List.Select(1).FlgStart });
        // The checked ckStart shows as ☆ on the form's button.
        Assert.Equal("☆ Doc", Ui.Control<Button>(Fm, "btLinkNum1").Text);
        Assert.Contains("<TitleName>Doc</TitleName>", File.ReadAllText(Cram));
        // OK saves the list back to the .cram file, so the form has no unsaved change.
        Assert.False(Ui.Get<bool>(Fm, "m_ExitFlg"));
        Ui.Stop(Fm);
    }

    [Fact]
    public void CancelAsksWhenRowsChangedAndKeepsTheList()
    {
        Form1 Fm = Ui.StartWith(Ui.WriteCram(m_Tmp, "keep", "|A|open|\\tmp\\a.txt"));
        // The first Cancel comes after a row was added, so it asks; the answer No is followed by
        // the edit dialog again. The second Cancel asks again and Yes closes it, so the form keeps
        // its single entry.
        var Captions = Ui.Run(() => Ui.Menu(Fm, "meCramLinkEdit"),
            Dlg => { Ui.Click(Dlg, "btAdd"); Ui.Click(Dlg, "btCancel"); return true; },
            Msg => Ui.Answer(Msg, DialogResult.No),
            Dlg => { Ui.Click(Dlg, "btCancel"); return true; },
            Msg => Ui.Answer(Msg, DialogResult.Yes));
        // Captions that begin with the dialog title are folded into one value, so any text the
        // title carries after that start does not matter.
        Assert.Equal(new[] { "リンクの箱詰編集", "確認", "リンクの箱詰編集", "確認" }, Captions.Select(c => c.StartsWith("リンクの箱詰") ? "リンクの箱詰編集" : c));
        Assert.Equal(1, Ui.Get<CFileDocList>(Fm, "m_DocList").Count);
        Ui.Stop(Fm);
    }

    /// <summary>Row moves, delete, macro toggles, macro insert, flags, edit and update.</summary>
    [Fact]
    public void RowOperationsMoveDeleteToggleMacrosAndEdit()
    {
        string InStart = Ui.Dir + "\\x.txt";
        // Only C carries a start mark and a path under the startup folder, which lets the macro
        // steps below be traced on that row.
        Form1 Fm = Ui.StartWith(Ui.WriteCram(m_Tmp, "rows", "|A|open|\\a", "|B|open|\\b", "☆|C|web|" + InStart, "|D|open|\\d"));
        string[] Titles = null;
        string[] Paths = null;
        Ui.Run(() => Ui.Menu(Fm, "meCramLinkEdit"), Dlg =>
        {
            ListView Lv = Ui.Control<ListView>(Dlg, "lvDocList");
            Lv.Items[2].Selected = true;
            Ui.Control<Button>(Dlg, "btUpFill").PerformClick();     // C A B D
            // Moving to the top also moves the selection, which is now on row 0.
            Assert.Equal(new[] { 0 }, Lv.SelectedIndices.Cast<int>());
            Lv.Items[0].Selected = true;
            Ui.Control<Button>(Dlg, "btDown").PerformClick();       // A C B D
            // Each step clears the selection before selecting one row, because the selection
            // follows moved rows.
            Lv.SelectedItems.Cast<ListViewItem>().ToList().ForEach(i => i.Selected = false);
            Lv.Items[0].Selected = true;
            Ui.Control<Button>(Dlg, "btDownFill").PerformClick();   // C B D A
            // Moving to the bottom leaves the selection on the last row, 3.
            Assert.Equal(new[] { 3 }, Lv.SelectedIndices.Cast<int>());
            Lv.SelectedItems.Cast<ListViewItem>().ToList().ForEach(i => i.Selected = false);
            Lv.Items[3].Selected = true;
            Ui.Control<Button>(Dlg, "btUp").PerformClick();         // C B A D
            Lv.SelectedItems.Cast<ListViewItem>().ToList().ForEach(i => i.Selected = false);
            Lv.Items[1].Selected = true;
            Ui.Control<Button>(Dlg, "btDell").PerformClick();       // C A D
            Lv.SelectedItems.Cast<ListViewItem>().ToList().ForEach(i => i.Selected = false);
            Lv.Items[0].Selected = true;
            Ui.Control<Button>(Dlg, "btToMacro").PerformClick();    // real path to macro path
            // The startup-folder part of C's path is replaced by the ::StartupFolder: macro.
            Assert.Equal("::StartupFolder:\\x.txt", Row(Lv, 0)[4]);

            Lv.SelectedItems.Cast<ListViewItem>().ToList().ForEach(i => i.Selected = false);
            Lv.Items[0].Selected = true;
            Ui.Control<Button>(Dlg, "btEdit").PerformClick();
            // btEdit loads the selected row into the edit fields, including its ☆ flag and its web
            // action.
            Assert.True(Ui.Control<CheckBox>(Dlg, "ckStart").Checked);
            Assert.Equal("web", Ui.Control<ComboBox>(Dlg, "cbAction").Text);
            TextBox Path = Ui.Control<TextBox>(Dlg, "txPathName");
            // Double-clicking the path box turns the macro path back into the real path.
            Ui.Call(Path, "OnDoubleClick", System.EventArgs.Empty);     // macro path back to real
            Assert.Equal(InStart, Path.Text);
            Path.Text = "\\y.txt";
            ComboBox Macros = Ui.Control<ComboBox>(Dlg, "cbMacroList");
            Macros.SelectedIndex = 0;
            // Picking the first macro shows its real folder, the same folder that InStart was
            // built from.
            Assert.Equal(Ui.Dir, Ui.Control<TextBox>(Dlg, "txMacroRealFolder").Text);
            // Inserting the macro puts ::StartupFolder: in front of "\y.txt", as the row check
            // below shows.
            Ui.Control<Button>(Dlg, "btMacroIns").PerformClick();
            Ui.Control<CheckBox>(Dlg, "ckEnd").Checked = true;
            Ui.Control<Button>(Dlg, "btUpdate").PerformClick();
            // Update writes the edit fields into the selected row, so ckEnd now shows as ★ and the
            // new path is stored in macro form.
            Assert.Equal(new[] { "☆", "★", "C", "web", "::StartupFolder:\\y.txt", "" }, Row(Lv, 0));
            Titles = Lv.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text).ToArray();
            Ui.Click(Dlg, "btOk");
            return true;
        });
        Assert.Equal(new[] { "C", "A", "D" }, Titles);
        Paths = Enumerable.Range(0, 3).Select(i => Ui.Get<CFileDocList>(Fm, "m_DocList").Select(i).DocPathName).ToArray();
        // Form1 keeps the paths as the dialog holds them, so the macro path is not expanded.
        Assert.Equal(new[] { "::StartupFolder:\\y.txt", "\\a", "\\d" }, Paths);
        Assert.Equal("☆ C ★", Ui.Control<Button>(Fm, "btLinkNum0").Text);
        Ui.Stop(Fm);
    }

    [Fact]
    public void DropBrowseSoundsLinkCheckAndOpenFolder()
    {
        string Log = Ui.NewLog();
        File.WriteAllText(Path.Combine(m_Tmp, "doc.txt"), "x");
        string Doc = Ui.Win(Path.Combine(m_Tmp, "doc.txt"));
        Form1 Fm = Ui.Start();
        Ui.UseHostTool(Fm);
        string SoundText = null;
        var Captions = Ui.Run(() => Ui.Menu(Fm, "meCramLinkEdit"),
            Dlg =>
            {
                ListView Lv = Ui.Control<ListView>(Dlg, "lvDocList");
                Ui.Drop(Lv, Doc, "\\tmp\\gone\\lost.txt");
                // A dropped file gets "-" for both marks, its file name as title and the action
                // open; the second path, which does not exist, becomes row 1.
                Assert.Equal(new[] { "-", "-", "doc.txt", "open", Doc, "" }, Row(Lv, 0));

                // the sample button plays and flips; link check plays OK or Dame without a box
                Ui.Control<Button>(Dlg, "btSound").PerformClick();
                // One click on the sound button changes its text, which is asserted below.
                SoundText = Ui.Control<Button>(Dlg, "btSound").Text;
                Ui.Control<CheckBox>(Dlg, "ckLinkCheck").Checked = true;
                // With the link check on, clicking rows 0 and 1 opens no window, as the caption
                // count of four confirms.
                foreach (int i in new[] { 0, 1 })
                {
                    Lv.SelectedItems.Cast<ListViewItem>().ToList().ForEach(it => it.Selected = false);
                    Lv.Items[i].Selected = true;
                    Ui.Call(Lv, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                }
                Lv.SelectedItems.Cast<ListViewItem>().ToList().ForEach(it => it.Selected = false);
                Lv.Items[0].Selected = true;
                // Opening the parent folder of row 0 starts the host tool with the temp folder as
                // its only argument, which is the log line asserted below.
                Ui.Get<ToolStripMenuItem>(Dlg, "cm1OpenOyaFolder").PerformClick();
                // Browsing opens a file dialog; the chosen name then fills txPathName, and '/' is
                // mapped to '\' before comparing.
                Ui.Click(Dlg, "btDocRef");
                return true;
            },
            Dlg => Ui.TypeFileName(Dlg, Path.Combine(m_Tmp, "doc.txt")),
            Dlg =>
            {
                Assert.Equal(Ui.Win(Path.Combine(m_Tmp, "doc.txt")), Ui.Control<TextBox>(Dlg, "txPathName").Text.Replace('/', '\\'));
                Ui.Click(Dlg, "btOk");
                return true;
            },
            Msg => Ui.Answer(Msg, DialogResult.Yes));
        // Four windows appear in all: the edit dialog, the file dialog, the edit dialog again and
        // one message box answered Yes.
        Assert.Equal(4, Captions.Count);
        Assert.Equal("ダメ 音", SoundText);
        Assert.Equal(new[] { "[" + Ui.Win(m_Tmp) + "]" }, Ui.WaitLog(Log, 1));
        Ui.Stop(Fm);
    }
}
