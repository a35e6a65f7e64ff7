// Stand-in for the maker's unregistered-use dialog (nobNonRegistDlg.NonRegistDlg), which cannot
// be had. It shows the program name, its note, a pointer to the read-me file and a random number
// of RandumKeta digits. Only typing that number closes it with RetCodeDlg 0; cancel or closing
// the window leaves -1.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace nobNonRegistDlg
{
    public class NonRegistDlg : Form
    {
        private int m_RandumKeta = 3;
        private string m_SoftName = "";
        private string m_ReadMeName = "";
        private string m_Discliption = "";
        private int m_LeftPos = -1;
        private int m_TopPos = -1;
        private int m_RetCodeDlg = -1;
        private string m_Number = "";

        private Label lbMessage = new Label();
        private TextBox txNumber = new TextBox();
        private Button btOk = new Button();
        private Button btCancel = new Button();

        public int RandumKeta { set { m_RandumKeta = value; } }
        public string SoftName { set { m_SoftName = value; } }
        public string ReadMeName { set { m_ReadMeName = value; } }
        public string Discliption { set { m_Discliption = value; } }
        public int LeftPos { set { m_LeftPos = value; } }
        public int TopPos { set { m_TopPos = value; } }
        public int RetCodeDlg { get { return m_RetCodeDlg; } }

        public NonRegistDlg()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Text = "未登録での使用";
            ClientSize = new Size(360, 170);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            lbMessage.Name = "lbMessage";
            txNumber.Name = "txNumber";
            btOk.Name = "btOk";
            btCancel.Name = "btCancel";
            lbMessage.Location = new Point(12, 12);
            lbMessage.Size = new Size(336, 100);
            txNumber.Location = new Point(12, 130);
            txNumber.Size = new Size(120, 19);
            btOk.Location = new Point(182, 128);
            btOk.Size = new Size(80, 23);
            btOk.Text = "OK";
            btOk.UseVisualStyleBackColor = true;
            btOk.Click += new EventHandler(btOk_Click);
            btCancel.Location = new Point(268, 128);
            btCancel.Size = new Size(80, 23);
            btCancel.Text = "キャンセル";
            btCancel.UseVisualStyleBackColor = true;
            btCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lbMessage, txNumber, btOk, btCancel });
            AcceptButton = btOk;
            CancelButton = btCancel;
            ResumeLayout(false);
            Load += new EventHandler(NonRegistDlg_Load);
        }

        private void NonRegistDlg_Load(object sender, EventArgs e)
        {
            Random rnd = new Random();
            m_Number = "";
            for (int i = 0; i < m_RandumKeta; i++)
            {
                m_Number += rnd.Next(10).ToString();
            }
            lbMessage.Text = string.Format("{0}\r\n{1}\r\n登録方法は「{2}」をご覧ください。\r\n\r\n未登録で使用するには次の数字を入力してください: {3}",
                m_SoftName, m_Discliption, m_ReadMeName, m_Number);
            if (m_LeftPos >= 0 && m_TopPos >= 0)
            {
                Left = m_LeftPos;
                Top = m_TopPos;
            }
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            if (txNumber.Text == m_Number)
            {
                m_RetCodeDlg = 0;
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show("入力された数字が違います。", "操作警告メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
