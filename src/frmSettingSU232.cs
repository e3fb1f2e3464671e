/*
 * Edits the serial-port and message-receive settings of one or more units and hands the result
 * back as a single text string. The constructor first fills the five combo boxes from item lists
 * in the SU232 section of the INI file, falling back to the built-in defaults, and then loads the
 * passed dictionary into the controls. This order is required because parity and flow are restored
 * by index into those lists. The Set button validates with _bfnCheckValues and serializes the
 * controls with _vfnControlsToValues into Values, then closes with OK. The other buttons reset the
 * controls to factory values, or save and reload them under the "SU Specified values" INI section.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace MultiReaderSystem
{
    public partial class frmSettingSU232 : Form
    {

        #region Constructor

        /// <summary>
        /// The values dictionary must hold every key that _vfnValuesToControls reads (spd, d_len,
        /// s_bit, pty, flw, ena_cmd_prc, tm_sep, cmd_str, cmd_int, ena_ful_snd, ena_buf_ow,
        /// ena_bzr_oth, ena_bzr_mu_no, ena_bzr_mu, tm_mu_no); a missing key makes the Dictionary
        /// indexer throw KeyNotFoundException.
        /// </summary>
        public frmSettingSU232(List<int> ids, Dictionary<string, string> values)
        {
            // Only the reference is kept here; it is first read in _vfnValuesToControls, after the
            // combo items exist.
            _read_values = values;
            InitializeComponent();

            // アイテムのセッティングを行います
            _vfnItemsSetting();
            // 各コントロールに値を格納します
            _vfnValuesToControls();

            // ユニット番号を挿入します
            foreach(int id in ids)
            {
                // Each id is shown as two uppercase hex digits, so ids {1, 26} give the title
                // "MRS-SU232設定<01><1A>".
                this.Text += string.Format("<{0}>", id.ToString("X2"));
            }
        }

        #endregion

        #region public variables & definitions

        /// <summary>
        /// These comma lists are used when the INI keys are empty. For parity and flow the order
        /// defines the index written as pty and flw: None=0, Even=1, Odd=2.
        /// </summary>
        public const string _DEFAULT_BAUDRATE_ITEMS = "2400,4800,9600,19200,38400,57600";
        public const string _DEFAULT_DATALENGTH_ITEMS = "8,7";
        public const string _DEFAULT_STOPBITS_ITEMS = "1,2";
        public const string _DEFAULT_PARITY_ITEMS = "None,Even,Odd";
        public const string _DEFAULT_FLOW_ITEMS = "None,CtsRts";

        /// <summary>
        /// Stays "" unless Set passes validation, so a cancelled dialog returns an empty string.
        /// </summary>
        public string Values { get { return _write_values; } }

        #endregion
        #region private variables & definitions

        private Dictionary<string, string> _read_values
            = new Dictionary<string, string>();

        private string _write_values = "";

        #endregion

        #region Methods

        /// <summary>
        /// For each combo, an empty INI value selects the default list, and the regex matches add
        /// one item per entry in the order found. SelectedIndex -1 leaves every box unselected
        /// until _vfnValuesToControls runs.
        /// </summary>
        private void _vfnItemsSetting()
        {
            string LoadedString = clsIniFile.Read("SU232", "Baudrate_Items");
            if (LoadedString == "")
            {
                LoadedString = _DEFAULT_BAUDRATE_ITEMS;
            }
            // Each match skips any leading commas and captures a run of digits. "2400,4800" yields
            // "2400" and "4800", and other characters between numbers are simply skipped.
            foreach(Match M in new Regex(@",*(?<item>\d+)")
                .Matches(LoadedString))
            {
                cboBps.Items.Add(M.Groups["item"].Value);
            }
            cboBps.SelectedIndex = -1;

            LoadedString = clsIniFile.Read("SU232", "DataLength_Items");
            if (LoadedString == "")
            {
                LoadedString = _DEFAULT_DATALENGTH_ITEMS;
            }
            foreach (Match M in new Regex(@",*(?<item>\d+)")
                .Matches(LoadedString))
            {
                cboDataLen.Items.Add(M.Groups["item"].Value);
            }
            cboDataLen.SelectedIndex = -1;

            LoadedString = clsIniFile.Read("SU232", "Stopbits_Items");
            if (LoadedString == "")
            {
                LoadedString = _DEFAULT_STOPBITS_ITEMS;
            }
            foreach (Match M in new Regex(@",*(?<item>\d+)")
                .Matches(LoadedString))
            {
                cboStopB.Items.Add(M.Groups["item"].Value);
            }
            cboStopB.SelectedIndex = -1;

            LoadedString = clsIniFile.Read("SU232", "Parity_Items");
            if (LoadedString == "")
            {
                LoadedString = _DEFAULT_PARITY_ITEMS;
            }
            // \w+ captures words such as "Even", so parity and flow can hold names, while the
            // other three lists take digits only.
            foreach (Match M in new Regex(@",*(?<item>\w+)")
                .Matches(LoadedString))
            {
                cboParity.Items.Add(M.Groups["item"].Value);
            }
            cboParity.SelectedIndex = -1;

            LoadedString = clsIniFile.Read("SU232", "Flow_Items");
            if (LoadedString == "")
            {
                LoadedString = _DEFAULT_FLOW_ITEMS;
            }
            foreach (Match M in new Regex(@",*(?<item>\w+)")
                .Matches(LoadedString))
            {
                cboFlow.Items.Add(M.Groups["item"].Value);
            }
            cboFlow.SelectedIndex = -1;
        }

        /// <summary>
        /// 規定値で各項目に値を設定します
        /// </summary>
        private void _vfnDefaultValueToControls()
        {
            // These are the factory values; the designer's initial text of "10" and "1" in the two
            // time boxes matches them.
            cboBps.Text = "9600";
            cboDataLen.Text = "8";
            cboStopB.Text = "1";
            cboParity.Text = "None";
            cboFlow.Text = "None";
            // Changing rdoProcRcvNon.Checked raises rdoProcRcvNon_CheckedChanged, which enables
            // the no-procedure group and disables the command group.
            rdoProcRcvNon.Checked = true;
            rdoProcRcvCmd.Checked = false;
            txtProcRcvSepTim.Text = "10";
            txtProcRcvReq.Text = "";
            txtProcRcvCmdSpn.Text = "1";
            chkReqBufFull.Checked = false;
            chkOverWrite.Checked = false;
            chkBzrOuErr.Checked = true;
            chkBzrMuErr.Checked = true;
            chkBzrMuNon.Checked = false;
            txtBzrMuNonTim.Text = "180";
        }

        /// <summary>
        /// 読込んだ値で各項目に値を設定します
        /// </summary>
        private void _vfnValuesToControls()
        {
            // An empty value falls back to the factory value, so "" for spd shows 9600.
            cboBps.Text = _read_values["spd"] == "" ? "9600" : _read_values["spd"];
            cboDataLen.Text = _read_values["d_len"] == "" ? "8" : _read_values["d_len"];
            cboStopB.Text = _read_values["s_bit"] == "" ? "1" : _read_values["s_bit"];
            try
            {
                // pty holds the item index: "1" selects Even with the default list. An empty or
                // non-numeric value or an out-of-range index throws, and the catch shows None
                // instead.
                cboParity.SelectedIndex = int.Parse(_read_values["pty"]);
            }
            catch
            {
                cboParity.Text = "None";
            }
            try
            {
                cboFlow.SelectedIndex = int.Parse(_read_values["flw"]);
            }
            catch
            {
                cboFlow.Text = "None";
            }
            // Empty or "0" selects no-procedure mode, and any other text, e.g. "1", selects
            // query/response mode.
            rdoProcRcvNon.Checked = _read_values["ena_cmd_prc"] == ""
                || _read_values["ena_cmd_prc"] == "0";
            rdoProcRcvCmd.Checked = !rdoProcRcvNon.Checked;
            txtProcRcvSepTim.Text = _read_values["tm_sep"];
            // cmd_str arrives as hex and is turned into displayable text by
            // clsCommon.HexsToString.
            txtProcRcvReq.Text = clsCommon.HexsToString(_read_values["cmd_str"]);
            txtProcRcvCmdSpn.Text = _read_values["cmd_int"];
            // For these two flags an empty value or "0" leaves the box unchecked, and anything
            // else checks it.
            chkReqBufFull.Checked = (_read_values["ena_ful_snd"] == ""
                || _read_values["ena_ful_snd"] == "0") ? false : true;
            chkOverWrite.Checked = (_read_values["ena_buf_ow"] == ""
                || _read_values["ena_buf_ow"] == "0") ? false : true;
            // The buzzer flags default the other way: an empty value checks the box, and only "0"
            // clears it.
            chkBzrOuErr.Checked = _read_values["ena_bzr_oth"] == ""
                || _read_values["ena_bzr_oth"] != "0";
            chkBzrMuNon.Checked = _read_values["ena_bzr_mu_no"] == ""
                || _read_values["ena_bzr_mu_no"] != "0";
            chkBzrMuErr.Checked = _read_values["ena_bzr_mu"] == ""
                || _read_values["ena_bzr_mu"] != "0";
            txtBzrMuNonTim.Text = _read_values["tm_mu_no"];
        }

        /// <summary>
        /// 入力値が正しいかチェックします
        /// </summary>
        private bool _bfnCheckValues()
        {
            // Each failing field is painted red, and checking continues, so all errors are marked
            // in one pass. The result is false if any check failed.
            bool bfnResult = true;

            int intValue;
            string excape_str = "";

            // メッセージ終了判別時間
            if (rdoProcRcvNon.Checked)
            {
                if (!int.TryParse(txtProcRcvSepTim.Text, out intValue))
                {
                    txtProcRcvSepTim.BackColor = Color.Red;
                    bfnResult = false;
                }
                else if (intValue < 1 || 300 < intValue)
                {
                    txtProcRcvSepTim.BackColor = Color.Red;
                    bfnResult = false;
                }
                // In no-procedure mode the query fields are reset to their defaults, so the values
                // written out for the inactive mode are fixed. Setting the text also fires
                // txt_TextChanged, which clears any red on those boxes.
                txtProcRcvCmdSpn.Text = "1";
                txtProcRcvReq.Text = "";
                txtProcRcvReq.Tag = "";
                chkReqBufFull.Checked = false;
            }
            else
            {
                // The query text is escape-converted by clsCommon.ExchangeExcape with the limit
                // argument 32 and the window title. A failed conversion and an empty result are
                // both rejected, so query mode needs a non-empty query string.
                if (!clsCommon.ExchangeExcape(txtProcRcvReq.Text
                    , ref excape_str, 32, this.Text))
                {
                    txtProcRcvReq.BackColor = Color.Red;
                    bfnResult = false;
                }
                else if (excape_str == "")
                {
                    txtProcRcvReq.BackColor = Color.Red;
                    bfnResult = false;
                }
                else
                {
                    // The converted string is kept in Tag, and Tag is cleared above when
                    // no-procedure mode is chosen.
                    txtProcRcvReq.Tag = excape_str; //エスケープ変換文字列を渡す
                }
                if (!int.TryParse(txtProcRcvCmdSpn.Text, out intValue))
                {
                    txtProcRcvCmdSpn.BackColor = Color.Red;
                    bfnResult = false;
                }
                else if (intValue < 1 || 600 < intValue)
                {
                    txtProcRcvCmdSpn.BackColor = Color.Red;
                    bfnResult = false;
                }
                // In query mode the separation time is forced back to its factory value of 10.
                txtProcRcvSepTim.Text = "10";
            }

            // 通信異常通報間隔
            if (!int.TryParse(txtBzrMuNonTim.Text, out intValue))
            {
                txtBzrMuNonTim.BackColor = Color.Red;
                bfnResult = false;
            }
            else if (intValue < 1 || 600 < intValue)
            {
                txtBzrMuNonTim.BackColor = Color.Red;
                bfnResult = false;
            }

            // Seven data bits with no parity is refused with its own message, which appears before
            // the caller's generic error box.
            if (cboDataLen.Text == "7" && cboParity.Text == "None")
            {
                MessageBox.Show("データビット:『7』 パリティ:『None』は設定できません。"
                    , Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                bfnResult = false;
            }

            return bfnResult;
        }
        /// <summary>
        /// 各項目の値を取得します
        /// </summary>
        private void _vfnControlsToValues()
        {
            // Builds e.g.
            // "spd:9600,d_len:8,s_bit:1,pty:0,flw:0,ena_cmd_prc:0,tm_sep:10,cmd_str:,cmd_int:1,...,tm_mu_no:180,",
            // with a comma after every pair including the last. Parity and flow are written as
            // indexes and flags as 1 or 0.
            string excape_str = "";

            _write_values = "";
            _write_values += string.Format("spd:{0},", cboBps.Text);
            _write_values += string.Format("d_len:{0},", cboDataLen.Text);
            _write_values += string.Format("s_bit:{0},", cboStopB.Text);
            _write_values += string.Format("pty:{0},", cboParity.SelectedIndex);
            _write_values += string.Format("flw:{0},", cboFlow.SelectedIndex);
            _write_values += string.Format("ena_cmd_prc:{0},",
                rdoProcRcvCmd.Checked ? "1" : "0");
            _write_values += string.Format("tm_sep:{0},", txtProcRcvSepTim.Text);
            // The conversion is repeated here and its result is not checked, because btnSet_Click
            // runs _bfnCheckValues first.
            clsCommon.ExchangeExcape(txtProcRcvReq.Text, ref excape_str,
                32, this.Text);
            _write_values += string.Format("cmd_str:{0},", excape_str);
            _write_values += string.Format("cmd_int:{0},", txtProcRcvCmdSpn.Text);
            _write_values += string.Format("ena_ful_snd:{0},",
                chkReqBufFull.Checked ? "1" : "0");
            _write_values += string.Format("ena_buf_ow:{0},",
                chkOverWrite.Checked ? "1" : "0");
            _write_values += string.Format("ena_bzr_oth:{0},",
                chkBzrOuErr.Checked ? "1" : "0");
            _write_values += string.Format("ena_bzr_mu:{0},",
                chkBzrMuErr.Checked ? "1" : "0");
            _write_values += string.Format("ena_bzr_mu_no:{0},",
                chkBzrMuNon.Checked ? "1" : "0");
            _write_values += string.Format("tm_mu_no:{0},", txtBzrMuNonTim.Text);
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// テキスト変更時に背景色を戻します
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            // The cast assumes the handler is wired only to TextBoxes, as it is for the four boxes
            // in the designer.
            TextBox txt = (TextBox)sender;
            txt.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// この設定を規定値にする　ボタンクリック時処理
        /// </summary>
        private void btnSetSpecifiedValues_Click(object sender, EventArgs e)
        {
            if (!_bfnCheckValues())
            {
                MessageBox.Show("入力値に誤りがあります。", Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The stored format differs from Values: parity and flow are stored as item text,
            // flags as "True" or "False", and the query string as raw typed text.
            // btnToSpecified_Click reads them back in the same form.
            clsIniFile.Write("SU Specified values", "spd", cboBps.Text);
            clsIniFile.Write("SU Specified values", "d_len", cboDataLen.Text);
            clsIniFile.Write("SU Specified values", "s_bit", cboStopB.Text);
            clsIniFile.Write("SU Specified values", "pty", cboParity.Text);
            clsIniFile.Write("SU Specified values", "flw", cboFlow.Text);
            clsIniFile.Write("SU Specified values", "ena_cmd_prc", rdoProcRcvCmd.Checked.ToString());
            clsIniFile.Write("SU Specified values", "tm_sep", txtProcRcvSepTim.Text);
            clsIniFile.Write("SU Specified values", "cmd_str", txtProcRcvReq.Text);
            clsIniFile.Write("SU Specified values", "cmd_int", txtProcRcvCmdSpn.Text);
            clsIniFile.Write("SU Specified values", "ena_ful_snd", chkReqBufFull.Checked.ToString());
            clsIniFile.Write("SU Specified values", "ena_buf_ow", chkOverWrite.Checked.ToString());
            clsIniFile.Write("SU Specified values", "ena_bzr_oth", chkBzrOuErr.Checked.ToString());
            clsIniFile.Write("SU Specified values", "ena_bzr_mu", chkBzrMuErr.Checked.ToString());
            clsIniFile.Write("SU Specified values", "ena_bzr_mu_no", chkBzrMuNon.Checked.ToString());
            clsIniFile.Write("SU Specified values", "tm_mu_no", txtBzrMuNonTim.Text);
        }

        /// <summary>
        /// 規定値に戻す　ボタンクリック時処理
        /// </summary>
        private void btnDefaultValues_Click(object sender, EventArgs e)
        {
            _vfnDefaultValueToControls();
        }

        /// <summary>
        /// 規定値に設定　ボタンクリック時処理
        /// </summary>
        private void btnToSpecified_Click(object sender, EventArgs e)
        {
            // まずは工場出荷値を設定
            _vfnDefaultValueToControls();

            // Factory values are applied first, so any key that is empty in the INI file keeps its
            // factory setting.
            string read_str;

            // 規定値がファイルにセットされていれば、その設定する
            if ((read_str = clsIniFile.Read("SU Specified values", "spd")) != "")
            {
                cboBps.Text = read_str;
            }

            if ((read_str = clsIniFile.Read("SU Specified values", "d_len")) != "")
            {
                cboDataLen.Text = read_str;
            }

            if ((read_str = clsIniFile.Read("SU Specified values", "s_bit")) != "")
            {
                cboStopB.Text = read_str;
            }

            if ((read_str = clsIniFile.Read("SU Specified values", "pty")) != "")
            {
                cboParity.Text = read_str;
            }

            if ((read_str = clsIniFile.Read("SU Specified values", "flw")) != "")
            {
                cboFlow.Text = read_str;
            }

            if ((read_str = clsIniFile.Read("SU Specified values", "ena_cmd_prc")) != "")
            {
                // bool.Parse accepts the "True" or "False" written by btnSetSpecifiedValues_Click,
                // and any other text throws FormatException. Checking rdoProcRcvCmd unchecks
                // rdoProcRcvNon in the same group, which switches the enabled group boxes.
                rdoProcRcvCmd.Checked = bool.Parse( read_str );
            }
            if ((read_str = clsIniFile.Read("SU Specified values", "tm_sep")) != "")
            {
                txtProcRcvSepTim.Text = read_str;
            }
            if ((read_str = clsIniFile.Read("SU Specified values", "cmd_str")) != "")
            {
                txtProcRcvReq.Text = read_str;
            }
            if ((read_str = clsIniFile.Read("SU Specified values", "cmd_int")) != "")
            {
                txtProcRcvCmdSpn.Text = read_str;
            }
            if ((read_str = clsIniFile.Read("SU Specified values", "ena_ful_snd")) != "")
            {
                chkReqBufFull.Checked = bool.Parse(read_str);
            }
            if ((read_str = clsIniFile.Read("SU Specified values", "ena_buf_ow")) != "")
            {
                chkOverWrite.Checked = bool.Parse(read_str);
            }
            if ((read_str = clsIniFile.Read("SU Specified values", "ena_bzr_oth")) != "")
            {
                chkBzrOuErr.Checked = bool.Parse(read_str);
            }
            if ((read_str = clsIniFile.Read("SU Specified values", "ena_bzr_mu")) != "")
            {
                chkBzrMuErr.Checked = bool.Parse(read_str);
            }
            if ((read_str = clsIniFile.Read("SU Specified values", "ena_bzr_mu_no")) != "")
            {
                chkBzrMuNon.Checked = bool.Parse(read_str);
            }
            if ((read_str = clsIniFile.Read("SU Specified values", "tm_mu_no")) != "")
            {
                txtBzrMuNonTim.Text = read_str;
            }

        }

        /// <summary>
        /// 設定　ボタンクリック時処理
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // Values is only filled after validation succeeds, so a failed check leaves the dialog
            // open with the bad fields painted red.
            if (!_bfnCheckValues())
            {
                MessageBox.Show("入力値に誤りがあります。", Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            _vfnControlsToValues();

            // DialogResult is set before Close so that ShowDialog returns OK to the caller.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// キャンセル　ボタンクリック時処理
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // 何もしないで画面を閉じる
            this.Close();
        }

        /// <summary>
        /// 問合わせ文字列の表示クリックイベント
        /// </summary>
        private void lblProcRcvReq_Click(object sender, EventArgs e)
        {
            // Shows the escape-sequence help from clsCommon, using the label text as its title
            // argument.
            clsCommon.ShowHelpEscapeTextBox(lblProcRcvReq.Text, false);
        }

        /// <summary>
        /// rdoProcRcvNone値変更時
        /// </summary>
        private void rdoProcRcvNon_CheckedChanged(object sender, EventArgs e)
        {
            // Both groups are toggled from this single handler. It also runs when checking
            // rdoProcRcvCmd unchecks rdoProcRcvNon, so one group stays usable at a time.
            grpRcvMethod_Non.Enabled = rdoProcRcvNon.Checked;
            grpMethod_Cmd.Enabled = rdoProcRcvCmd.Checked;
        }

        #endregion

    }

}
