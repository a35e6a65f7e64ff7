/*
 * Drives Form1's first start with no settings file, answering the unregistered-use dialog directly
 * instead of through Ui.Start. A wrong number brings a warning and the dialog again, where
 * TypeShownNumber enters the shown number. Cancelling that dialog instead must dispose the form.
 */
using System.Linq;
using System.Windows.Forms;
using CramLinkCS;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartShowsUnregisteredDialogRefusesWrongNumberThenMainWindow()
    {
        // Without a settings file, the caption and the link buttons show their default texts.
        System.IO.File.Delete(System.IO.Path.Combine(Ui.Dir, "CramLinkCS.cfg"));
        Form1 Fm = new Form1();
        var Captions = Ui.Run(() =>
        {
            Fm.Show();
            Assert.True(Ui.PumpUntil(() => Ui.Get<bool>(Fm, "m_StartFlg")));
        },
        d =>
        {
            // A false return leaves this step queued, so only the unregistered-use dialog is
            // answered by it.
            if (!(d is nobNonRegistDlg.NonRegistDlg)) return false;
            Ui.Control<TextBox>(d, "txNumber").Text = "x";
            Ui.Click(d, "btOk");
            return true;
        },
        d => Ui.Answer(d, DialogResult.OK),
        Ui.TypeShownNumber);
        Assert.Equal("未登録での使用", Captions[0]);
        Assert.Equal("操作警告メッセージ", Captions[1]);
        Assert.StartsWith("リンクの箱詰 Ver.", Fm.Text);
        Assert.Equal("未設定:0", Ui.Control<Button>(Fm, "btLinkNum0").Text);
        Assert.Equal("未設定:3", Ui.Control<Button>(Fm, "btLinkNum3").Text);
        Assert.Equal("指定項目", Ui.Control<Button>(Fm, "btLinkNumN").Text);
        Ui.Stop(Fm);
    }

    [Fact]
    public void CancelOfTheUnregisteredDialogClosesTheProgram()
    {
        Form1 Fm = new Form1();
        Ui.Run(() =>
        {
            Fm.Show();
            // Cancel gives no further window; the start sequence itself closes and disposes the
            // form.
            Assert.True(Ui.PumpUntil(() => Fm.IsDisposed));
        }, d => { Ui.Click(d, "btCancel"); return true; });
    }
}
