/*
 * Dialog that reports whether a valid registration file exists and, if not, lets the user register
 * with a name and the password CPassWord derives from it. On load it reads the file at the
 * configured path and disables registering if the record checks out. On register it recomputes the
 * password and writes the file only when the entered one matches. The outcome is left in
 * RetCodeDlg and flgUsrOn for the caller to read after the dialog closes.
 */
using System;
using System.Windows.Forms;

namespace selnoFen
{
    public partial class CUsrRgtDlg : Form
    {
        private string m_PathRgt="";
        private int[] m_PassMask = new int[3];
        private int m_LeftPos = -1;
        private int m_TopPos = -1;
        private bool m_flgUsrOn=false;
        /// <summary>
        /// Stays -10 if the file is not valid on load and no registration is attempted. Otherwise
        /// it is 0 when registered, -1 on write failure, -2 when name and password do not match,
        /// and -3 when the name is too short.
        /// </summary>
        private int m_RetCodeDlg = -10; 


        //外部よりセットする変数
        public string PathRgt { set { m_PathRgt = value; } }
        /// <summary>
        /// Stores the caller's array itself, unlike the constructor, which copies three elements
        /// into this dialog's own array.
        /// </summary>
        public int[] PassMask { set { m_PassMask = value; } }
        /// <summary>
        /// The dialog is moved on load only when both positions are zero or more; the -1 defaults
        /// keep the standard placement.
        /// </summary>
        public int LeftPos { set { m_LeftPos = value; } }
        public int TopPos { set { m_TopPos= value; } }


        //外部へ情報を返す変数
        public int RetCodeDlg { get { return m_RetCodeDlg; }}
        /// <summary>
        /// Setting this before showing makes a failed load prompt for re-registration instead of
        /// leaving the password box empty.
        /// </summary>
        public bool flgUsrOn { get { return m_flgUsrOn; } set { m_flgUsrOn = value; } }


        public CUsrRgtDlg(string Pathrgt,int []Passmask)
        {
            InitializeComponent();

            m_PathRgt = Pathrgt;
            for (int i = 0; i < 3; i++)
            {
                m_PassMask[i] = Passmask[i];
            }
        }


        private void btRgt_Click(object sender, EventArgs e)
        {
            string msg = "";

            if (txUsr.Text.Length >= 3)
            {
                // A new instance per click starts from the configured mask, so the same name
                // always yields the same expected password.
                CPassWord pw = new CPassWord(m_PassMask);
                string cc = "";
                int ret = pw.GetPassword(txUsr.Text, ref cc);
                if (ret > 0)
                {
                    if (txPassword.Text == cc)
                    {
                        ret = pw.WriteRgt(m_PathRgt, txUsr.Text, txPassword.Text);
                        if (ret == 0)
                        {
                            msg = "登録処理が完了しました。";
                            MessageBox.Show(msg, "登録ありがとうございます", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            m_flgUsrOn = true;
                            m_RetCodeDlg = 0;
                        }

                        else
                        {
                            msg = "登録ファイルへの書き込みエラーが生じました。"
                                + "\r\nなんらかの理由でディスクに登録ファイルが作れません";
                            MessageBox.Show(msg, "警告メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            m_RetCodeDlg = -1;
                        }

                    }
                    else
                    {
                        msg = "ユーザー名とパスワードが整合しません。"
                            + "\r\nもう一度ユーザ名とパスワードをご確認ください。";
                        MessageBox.Show(msg, "操作警告メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        m_RetCodeDlg = -2;
                    }

                }
            }
            else
            {
                msg = "ユーザー名は３文字以上です";
                MessageBox.Show(msg, "操作警告メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                m_RetCodeDlg = -3;
            }
        }

        private void CUsrRgtDlg_Load(object sender, EventArgs e)
        {
            string usr = "";
            string pass = "";

            //バージョン番号を書き出す
            int[] p;
            CPassWord pw;
            p = new int[3];
            pw = new CPassWord(m_PassMask);
            p = pw.Vernum;
            if (p.GetLength(0) == 3)
            {
                // d2 pads the middle number, so version {1, 2, 0} shows as 1.02.0.
                label3.Text = string.Format("PassWord Version: {0:d}.{1:d2}.{2:d}",p[0],p[1],p[2]);
            }

            // Any nonzero code from ReadRgt counts as unregistered, and m_RetCodeDlg keeps its
            // previous value in that case.
            int ret=pw.ReadRgt(m_PathRgt, ref usr, ref pass);
            if(ret==0)
            {
		        txUsr.Text = usr;
                txPassword.Text = "(すでに登録済です)";
                btRgt.Enabled = false;
                m_flgUsrOn = true;
                m_RetCodeDlg = 0;
            }
            else
            {
                txUsr.Text = "";
                if (m_flgUsrOn)
                {
                    txPassword.Text = "(再登録してください)";
                }
                else
                {
                    txPassword.Text = "";
                }
                btRgt.Enabled = true;
            }


            //場所の指定があれば、その場所にダイアログボックスを移動させる
            if (m_LeftPos >= 0 && m_TopPos >= 0)
            {
                this.Left = m_LeftPos;
                this.Top = m_TopPos;
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }


    }
}
