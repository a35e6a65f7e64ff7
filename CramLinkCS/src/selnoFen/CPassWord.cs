/*
 * Derives a hexadecimal password from a user name, and writes or checks a registration record on
 * disk. GetPassword mixes the UTF-16 bytes of the name with a fixed mask built from a byte
 * checksum and with a running start mask. Each call advances the instance's start mask, so only
 * the first call on a fresh instance gives a repeatable result for a given mask. WriteRgt writes
 * the key, path, user and password as tab-separated Shift-JIS text under a rolling XOR. ReadRgt
 * undoes that XOR, splits the fields and recomputes the password from the stored user to accept
 * the record.
 */
using System;
using System.Text;
using System.IO;

namespace selnoFen
{
    class CPassWord
    {
        /// <summary>
        /// Returns the field itself, so a caller that changes this array changes the version every
        /// later reader sees.
        /// </summary>
        public int[] Vernum
        {
            get { return m_iVernum; }
        }
        public int[] Fxmask
        {
            get { return m_iFxmask; }
        }
        /// <summary>
        /// Running mask with one slot per byte position modulo 3; GetPassword adds to it on every
        /// byte and never resets it.
        /// </summary>
        int[] m_iStmask = new int[3];
        /// <summary>
        /// Filled only by GetPassword; before the first call it is all zero.
        /// </summary>
        int[] m_iFxmask = new int[3];
        int[] m_iVernum = { 1, 2, 0 };	//バージョン番号　X.XX.X
        string m_key = "CramLinkCS_Ver100";	//秘密の文字列

        /// <summary>
        /// Copies the first three elements, so Passmask needs at least three entries and later
        /// changes to the caller's array have no effect here.
        /// </summary>
        public CPassWord(int[] Passmask) 
        {
            m_iStmask[0] = Passmask[0];
            m_iStmask[1] = Passmask[1];
            m_iStmask[2] = Passmask[2];
        }

        public int GetPassword(string usr, ref string pass)
        {
            int i,j;
            int data;

            byte tmp;
            byte next;
            byte[] p = System.Text.Encoding.Unicode.GetBytes(usr);
            // Unicode here is UTF-16 little-endian with two bytes per char, so a 3-char name gives
            // length 6.
            int length = System.Text.Encoding.Unicode.GetByteCount(usr);

            pass = "";

            if (length <= 0)
            {
                return 0;
            }

            //固定マスクを作成する
            for (i = 0,data = 0; i < length; i++)
            {
                data += p[i];
            }
            // Half the byte count (the char count) and the byte sum feed each fixed mask, each
            // reduced by a different modulus.
            m_iFxmask[0] = (int)(length / 2 + data % 31);
            m_iFxmask[1] = (int)(length / 2 + data % 19);
            m_iFxmask[2] = (int)(length / 2 + data % 41);

            next = 0;
            for (i = 0,j=0; i < length; i++)
            {
                m_iStmask[j] += m_iFxmask[j];
                // A single subtraction keeps the slot below 256 only while the added fixed mask is
                // below 256; the byte cast below keeps just the low eight bits anyway.
                if (m_iStmask[j] >= 256)
                {
                    m_iStmask[j] -= 256;
                }

                p[i] ^= (byte)m_iStmask[j];
                // Each XORed byte is shifted right by one and takes the previous byte's low bit as
                // its top bit, so the buffer is rotated right by one bit overall.
                tmp = (byte)(p[i] & 1);
                p[i] >>= 1;
                p[i] |= next;
                next = 0;
                if (tmp != 0)
                {
                    next |= 0x80;
                }
                j++;
                if (j >= 3)
                {
                    j = 0;
                }
            }
            // The last byte's low bit wraps into the first byte, closing the rotation.
            p[0] |= next;


            // From 5 chars (10 bytes) up, only every third byte is emitted: 10 bytes give indices
            // 0, 3, 6 and 9, so 8 hex digits. Shorter names emit every byte, so 3 chars give 12
            // hex digits.
            if (length >= 10)
            {
                for (i = 0; i < length; i += 3)
                {
                    pass += string.Format("{0:X2}", p[i]);
                }
            }
            else
            {
                for (i = 0; i < length; i++)
                {
                    pass += string.Format("{0:X2}", p[i]);
                }
            }
            // Returns the digit count, which is 0 only for an empty name.
            return pass.Length;
        }


        /// <summary>
        /// Returns -1 if the file cannot be opened or read, 1 unless the text splits into exactly
        /// four tab-separated fields, 2 if the first field is not m_key, 3 if the stored path
        /// differs from path as passed, 4 if the stored password differs from the one recomputed
        /// from the stored user, and 0 on success, the only case that sets usr and pass.
        /// </summary>
        public int ReadRgt(string path,ref string usr,ref string pass)
        {
            int ret=0;
            int i,n=0;
            byte da = 0x50;

            string ss="";
            string cc="";
            byte []rp=null;
            string[] man=null;

            FileStream fs=null;
            FileInfo fi = null;
            BinaryReader br;

            //一時配列へ読み込み
            try
            {
                fs = new FileStream(path, FileMode.Open);
                fi = new FileInfo(path);
                n = (int)fi.Length;

                br = new BinaryReader(fs);
                rp = br.ReadBytes(n);
            }
            catch (System.Exception ex)
            {
                ret = -1;
            }

            if (ret == 0)
            {
                //複号化
                for (i = 0; i < n; i++)
                {
                    // The key starts at 0x50, rises by one per byte and jumps to 0x11 on reaching
                    // 0xFF, so 0xFF is never used. WriteRgt uses the same sequence, and XOR
                    // applied twice restores the bytes.
                    rp[i] ^= da;
                    da++;
                    if (da >= 0xff)
                    {
                        da = 0x11;
                    }
                }

                //コード変換
                ss = System.Text.Encoding.GetEncoding("shift-jis").GetString(rp, 0, n);
                //コード分離
                man = ss.Split('\t');
                if (man.Length == 4)
                {
                    if (man[0] == m_key)
                    {
                        // Comparing the exact path string ties the record to where it was written;
                        // the same file reached through another spelling of the path is rejected.
                        if (man[1] == path)
                        {
                            // Uses this instance's start mask, so the result matches only when
                            // this is the instance's first GetPassword call with the mask used at
                            // registration.
                            GetPassword(man[2], ref cc);
                            if (man[3] == cc)
                            {
                                usr = man[2];
                                pass = man[3];
                                ret = 0;
                            }
                            else
                            {
                                ret = 4;
                            }
                        }
                        else
                        {
                            ret = 3;
                        }
                    }
                    else
                    {
                        ret = 2;
                    }
                }
                else
                {
                    ret = 1;
                }
            }

            if (fs != null)
            {
                fs.Close();//ファイルを閉じる
            }

            return ret;
        }
        

        /// <summary>
        /// Creates or overwrites the file and returns 0, or -1 if it cannot be created or written.
        /// A tab inside usr or pass would give ReadRgt more than four fields.
        /// </summary>
        public int WriteRgt(string path, string usr, string pass)
        {
            int i,n;
            int ret = 0;
            byte da = 0x50;

            FileStream fs=null;
            string sw = string.Format("{0}\t{1}\t{2}\t{3}", m_key, path, usr, pass);
            byte[] rp = System.Text.Encoding.GetEncoding("shift-jis").GetBytes(sw);

            n = rp.GetLength(0);

            //暗号化
            for (i = 0; i < n; i++)
            {
                rp[i] ^= da;
                da++;
                if (da >= 0xff)
                {
                    da = 0x11;
                }
            }

            try
            {
                fs = new FileStream(path, FileMode.Create);
                BinaryWriter bw = new BinaryWriter(fs);
                bw.Write(rp);
            }
            catch (System.Exception ex)
            {
                ret = -1;
            }

            if (fs != null)
            {
                fs.Close();//ファイルを閉じる
            }

            return ret;
        }
    }
}
