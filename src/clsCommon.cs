/*
 * Converts between user-typed text with backslash escapes and a hex-digit string of bytes, and
 * provides small form helpers. ExchangeExcape decodes escaped text into bytes and renders them as
 * lowercase hex. HexsToString turns such hex back into escaped text, so a value shown by one can
 * be edited and passed to the other. Input errors are shown to the user in a message box and
 * signalled by a false return, not by an exception. ShowHelpEscapeTextBox describes the same
 * escape set that ExchangeExcape accepts.
 */
using System;
using System.Windows.Forms;

namespace MultiReaderSystem
{
    internal class clsCommon
    {
        public static bool ForceClose = false;

        /// <summary>
        /// Returns true and sets ret to the decoded bytes as lowercase hex. On a bad escape, an
        /// unfinished escape or more than max_size bytes, it shows an error box titled with title
        /// and returns false, leaving ret untouched. Example: the text \x02ab decodes to bytes 02
        /// 61 62, which is three bytes, so ret becomes 026162 when max_size is at least 3.
        /// </summary>
        public static bool ExchangeExcape(string org, ref string ret, int max_size,string title)
        {
            int length = org.Length;
            char c;
            // Each character decodes to at most one byte, so the buffer takes the input's length;
            // max_size is checked only after decoding.
            byte[] buf = new byte[length];
            // bEscape is set from a backslash until its sequence completes. b16Char marks a \x
            // sequence whose hex digits are being gathered in hex_char. src_pos keeps the
            // backslash's index for the error messages.
            bool bEscape = false;
            bool b16Char = false;
            int src_pos=0;
            string hex_char = "";
            int dst_pos = 0;

            for (int i = 0; i < length; i++)
            {
                c = org[i];
                if (!bEscape)
                {
                    if (c == '\\')
                    {
                        bEscape = true;
                        b16Char = false;
                        src_pos = i;
                    }
                    else
                    {
                        buf[dst_pos++] = (byte)c;
                    }
                }
                else
                {
                    if (!b16Char)
                    {
                        switch (c)
                        {
                            case 'b': c = '\b'; break;
                            case 'n': c = '\n'; break;
                            case 'r': c = '\r'; break;
                            case 't': c = '\t'; break;
                            // After \x no byte is written yet; the loop stays in escape mode until
                            // two hex digits have been read.
                            case 'x': c = '\0'; b16Char = true; hex_char = ""; break;
                            case '\\': break;
                            default:
                                string s = string.Format("エスケープシーケンス入力エラー\r\n先頭から{0}バイト目：\\{1}", src_pos.ToString(), c.ToString());
                                MessageBox.Show(s, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;

                        }

                        if (!b16Char)
                        {
                            buf[dst_pos++] = (byte)c;
                            bEscape = false;
                        }
                    }
                    else
                    {
                        if (b16Char)
                        {
                            if ('0' <= c && c <= '9'||'a'<=c&&c<='f'||'A'<=c&&c<='F')
                            {
                                hex_char += c.ToString();

                                // The byte is written only once exactly two digits are gathered,
                                // so a \x4 at the end of input is caught below as an unfinished
                                // escape.
                                if (hex_char.Length == 2)
                                {
                                    buf[dst_pos++] = Convert.ToByte(hex_char, 16);
                                    bEscape = false;
                                }
                            }
                            else
                            {
                                string s = string.Format("エスケープシーケンス入力エラー\r\n先頭から{0}バイト目：\\{1}", src_pos.ToString(), hex_char);
                                MessageBox.Show(s, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                        }
                    }
                }
            }

            // Input that ends inside a sequence, such as a trailing backslash or \x with fewer
            // than two digits, is rejected here.
            if (bEscape)
            {
                string s = string.Format("エスケープシーケンス入力エラー\r\n先頭から{0}バイト目：\\{1}", src_pos.ToString(), hex_char);
                MessageBox.Show(s, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The limit counts decoded bytes, not typed characters: \x41 is four characters but
            // counts as one byte.
            if (max_size < dst_pos)
            {
                string s = string.Format("文字数が上限を超えています。\r\n最大文字数:{0}", max_size);
                MessageBox.Show(s, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            ret = "";
            for (int i = 0; i < dst_pos; i++)
            {
                ret += buf[i].ToString("x2");
            }
            return true;
        }

        /// <summary>
        /// Turns a hex-digit string back into escaped text. Bytes 0x00 to 0x20 and 0x7f to 0xff
        /// become \xhh, a backslash byte becomes a doubled backslash, and any other byte becomes
        /// its character. For example, hex 5c41 gives a doubled backslash followed by A. A pair
        /// that is not valid hex, or a lone last digit from an odd length, makes the whole result
        /// empty.
        /// </summary>
        public static string HexsToString(string hexs)
        {
            byte t;
            string s="";
            for (int i = 0;i<hexs.Length;i+=2)
            {
                try
                {
                    t = Convert.ToByte(hexs.Substring(i, 2), 16);

                    if (0x00 <= t && t <= 0x20 || 0x7f <= t && t <= 0xff)
                    {
                        s += string.Format("\\x{0}", t.ToString("x2"));
                    }
                    else if (t == 0x5c)
                    {
                        s += string.Format("\\\\");
                    }
                    else
                    {
                        s += (char)t;
                    }
                }
                catch
                {
                    return "";
                }
            }
            return s;
        }

        /// <summary>
        /// Manual start position keeps the form from replacing Left and Top when it is shown.
        /// Example: a parent at Left 100 with Width 400 and a child of Width 200 puts the child at
        /// Left 200, centred on the parent.
        /// </summary>
        public static void SetParentCenterPosition(Form parent, Form child)
        {
            child.StartPosition = FormStartPosition.Manual;
            child.Left = parent.Left + parent.Width / 2 - child.Width / 2;
            child.Top = parent.Top + parent.Height / 2 - child.Height / 2;
        }

        /// <summary>
        /// Shows a message box listing the escapes ExchangeExcape accepts; one_byte swaps the
        /// closing example for a single-byte one.
        /// </summary>
        public static void ShowHelpEscapeTextBox(String title, bool one_byte = false)
        {
            string hlp;

            hlp = "エスケープシーケンスを使用することで特殊な文字を設定することができます。\r\n";
            hlp += "エスケープシーケンスは次のようなものが定義されています。\r\n\r\n";
            hlp += "『\\b』 → 0x08(BS:バックスペース)\r\n";
            hlp += "『\\t』 → 0x09(HT:水平タブ)\r\n";
            hlp += "『\\n』 → 0x0a(LF:改行)\r\n";
            hlp += "『\\r』 → 0x0d(CR:復帰)\r\n";
            hlp += "『\\\\』 → \\文字\r\n";
            hlp += "『\\xhh』(hh:00～ff) → 0x00～0xff(16進数2桁の文字コードがあらわす文字)\r\n\r\n";
            if (one_byte)
            {
                hlp += "【例】\u3000『\\x02』 → (STX:0x02)\r\n";
            }
            else
            {
                hlp += "【例】\u3000『\\x02abc\\x03』 → (STX:0x02)abc(ETX:0x03)\r\n";
            }
            MessageBox.Show(hlp, title + "の入力について", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
