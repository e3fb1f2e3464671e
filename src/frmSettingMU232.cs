/*
 * Edits a serial-port and messaging settings set in a modal dialog. The constructor fills the
 * combo boxes from ini lists or built-in defaults, loads the caller's key/value dictionary into
 * the controls, then syncs which controls are enabled. The Set button validates the inputs,
 * marking bad text boxes red, and may reset fields the chosen receive mode doesn't use. It then
 * flattens the controls into a "key:value," string exposed by Values. Escaped strings travel from
 * validation to output through each text box's Tag, so validation must run before the output
 * string is built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace MultiReaderSystem
{
    /// <summary>
    /// MU232設定用フォーム
    /// </summary>
    public class frmSettingMU232 : Form
    {
        /// <summary>
        /// 設定値
        /// </summary>
        private Dictionary<string, string> _read_values = new Dictionary<string, string>();

        /// <summary>
        /// MU232設定用フォーム(Constructor)
        /// </summary>
        /// <param name="values">MU232設定値</param>
        public frmSettingMU232(Dictionary<string, string> values)
        {
            // Stores the caller's dictionary reference. Every key read in _vfnValuesToControls
            // must be present, or the indexer throws while the form is being built.
            _read_values = values;
            InitializeComponent();
            
            // Items must exist before _vfnValuesToControls picks entries by text or by
            // SelectedIndex.
            _vfnItemsSetting();

            _vfnValuesToControls();
            // Called directly so the enabled states match the loaded values even if no
            // CheckedChanged event fired while loading.
            _vfnMmiEnable();
        }

        /// <summary>
        /// 設定値(出力用)
        /// </summary>
        private string _write_values = "";
        public string Values
        {
            // Stays "" until Set passes validation, so a cancelled dialog yields an empty string.
            get { return _write_values; }
        }

        /// <summary>
        /// 受信メッセージ方式 無手順道順の切替え
        /// </summary>
        private void rdoProcRcvNon_CheckedChanged(object sender, EventArgs e)
        {
            // Only this radio button is wired. Checking either button of the pair unchecks this
            // one, so every mode switch comes through here.
            _vfnMmiEnable();
        }

        /// <summary>
        /// 待受中無通信時ブザー動作ありチェックボックス切り替え
        /// </summary>
        private void chkBzrPcNon_CheckedChanged(object sender, EventArgs e)
        {
            // Only while command mode is selected does the timer group follow this checkbox.
            // Otherwise _vfnMmiEnable sets the group's state.
            if (rdoProcRcvCmd.Checked)
            {
                grpBzrPcNon.Enabled = chkBzrPcNon.Checked;
            }
        }

        /// <summary>
        /// txt テキスト変更イベント
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            TextBox temp = (TextBox)sender;

            // Undoes the red marking from _bfnCheckValues as soon as the user edits the box.
            // Validation's own Text assignments also reach here.
            temp.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// 工場出荷時の状態に戻すボタン
        /// </summary>
        private void btnDefaultValues_Click(object sender, EventArgs e)
        {
            // Writes the defaults into the controls only. Tags and Values are untouched until Set
            // validates again.
            this._vfnDefaultValueToControls();
        }

        /// <summary>
        /// 設定処理
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // クリックイベント
            if (!_bfnCheckValues())
            {
                // The form stays open with the bad boxes still red. Nothing is written to Values.
                MessageBox.Show("入力値に誤りがあります。", this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Must follow a successful check, because the check stores the converted strings in
            // the text boxes' Tags, which this method writes out.
            _vfnControlsToValues();

            DialogResult = DialogResult.OK;
            // Cancel sets no DialogResult in code; the designer gives btnCancel
            // DialogResult.Cancel.
            Close();
        }

        /// <summary>
        /// キャンセル
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 使用可能状態の切替え(従属が多いので...)
        /// </summary>
        private void _vfnMmiEnable()
        {
            // This line is followed by assignments that depend on the receive mode; the timer
            // group also keeps following the checkbox.
            grpBzrPcNon.Enabled = chkBzrPcNon.Checked;

            // Example: in command mode with the checkbox ticked, the timer group is enabled. If
            // the checkbox is cleared, or the no-procedure mode is chosen, the group is disabled.
            chkBzrPcNon.Enabled = rdoProcRcvCmd.Checked;
            grpBzrPcNon.Enabled = rdoProcRcvCmd.Checked && chkBzrPcNon.Checked;
            chkBzrPcErr.Enabled = rdoProcRcvCmd.Checked;
            grpMethod_Cmd.Enabled = rdoProcRcvCmd.Checked;
        }

        /// <summary>
        /// アイテムの準備
        /// </summary>
        private void _vfnItemsSetting()
        {
            string temp;

            #region "通信速度"

            // An empty value from the ini key falls back to the built-in list. The list must yield
            // at least one match, since index 0 is selected right after.
            temp = clsIniFile.Read("MU232", "Baudrate_Items");
            if (temp == "")
            {
                temp = _DEFAULT_BAUDRATE_ITEMS;
            }

            // Each run of digits becomes one item, with leading commas skipped. "9600,19200" gives
            // "9600" and "19200".
            foreach (Match match01 in new Regex(@",*(?<item>\d+)").Matches(temp))
            {
                cboBps.Items.Add(match01.Groups["item"].Value);
            }
            cboBps.SelectedIndex = 0;

            #endregion

            #region "データビット長"

            temp = clsIniFile.Read("MU232", "DataLength_Items");
            if (temp == "")
            {
                temp = _DEFAULT_DATALENGTH_ITEMS;
            }

            foreach (Match match01 in new Regex(@",*(?<item>\d+)").Matches(temp))
            {
                cboDataLen.Items.Add(match01.Groups["item"].Value);
            }
            cboDataLen.SelectedIndex = 0;

            #endregion

            #region "ストップビット"

            temp = clsIniFile.Read("MU232", "Stopbits_Items");
            if (temp == "")
            {
                temp = _DEFAULT_STOPBITS_ITEMS;
            }

            foreach (Match match01 in new Regex(@",*(?<item>\d+)").Matches(temp))
            {
                cboStopB.Items.Add(match01.Groups["item"].Value);
            }
            cboStopB.SelectedIndex = 0;

            #endregion

            #region "パリティ"

            temp = clsIniFile.Read("MU232", "Parity_Items");
            if (temp == "")
            {
                temp = _DEFAULT_PARITY_ITEMS;
            }


            // Parity and flow use \w+ because their items are words. The default "None,Even,Odd"
            // gives three items in that order.
            foreach (Match match01 in new Regex(@",*(?<item>\w+)").Matches(temp))
            {
                cboParity.Items.Add(match01.Groups["item"].Value);
            }
            cboParity.SelectedIndex = 0;

            #endregion

            #region "フロー制御"

            temp = clsIniFile.Read("MU232", "Flow_Items");
            if (temp == "")
            {
                temp = _DEFAULT_FLOW_ITEMS;
            }

            foreach (Match match01 in new Regex(@",*(?<item>\w+)").Matches(temp))
            {
                cboFlow.Items.Add(match01.Groups["item"].Value);
            }
            // Item order matters for parity and flow: their selected index, not the text, is what
            // gets loaded and saved.
            cboFlow.SelectedIndex = 0;

            #endregion
        }
        /// <summary>
        /// 初期値を設定
        /// </summary>
        private void _vfnDefaultValueToControls()
        {
            #region "通信設定"

            // Assigning Text selects the matching item in these drop-down lists. The values come
            // from the built-in lists, so ini lists without them will not match.
            cboBps.Text = "9600";     // 通信速度
            cboDataLen.Text = "8";    // データビット
            cboStopB.Text = "1";      // ストップビット
            cboParity.Text = "None";  // パリティ
            cboFlow.Text = "None";    // フロー制御

            #endregion

            #region "通信制御詳細"

            // Setting these fires rdoProcRcvNon_CheckedChanged when the state changes, which
            // re-runs _vfnMmiEnable.
            rdoProcRcvNon.Checked = true;   // 受信メッセージ処理 無手順
            rdoProcRcvCmd.Checked = false;  // 受信メッセージ処理 問合せ/応答

            #region "受信メッセージ処理設定"

            txtProcRcvReq.Text = "";
            chkRcvId.Checked = false;
            txtProcRcvMsgBgn.Text = "";
            txtProcRcvMsgEnd.Text = "";

            #endregion

            #endregion

            #region "ブザー"

            chkBzrSuErr.Checked = true;
            chkBzrPcErr.Checked = true;

            chkBzrPcNon.Checked = true;
            // 180 is the same timer value the validation restores when the timer isn't used.
            txtBzrPcNonTim.Text = "180";

            #endregion
        }

        /// <summary>
        /// コントロールの値を、値に代入
        /// </summary>
        private void _vfnValuesToControls()
        {
            #region "通信設定"

            cboBps.Text = _read_values["spd"];
            cboDataLen.Text = _read_values["d_len"];
            cboStopB.Text = _read_values["s_bit"];
            // pty and flw are stored as indexes into the item lists. With the default list, pty
            // "1" selects "Even". A non-numeric value makes Int32.Parse throw.
            cboParity.SelectedIndex = Int32.Parse(_read_values["pty"]);
            cboFlow.SelectedIndex = Int32.Parse(_read_values["flw"]);

            #endregion

            #region "通信詳細"

            #region "受信メッセージ方式"

            // Any value other than "0" or "1" leaves both buttons unchecked, which _vfnMmiEnable
            // treats like no-procedure mode.
            rdoProcRcvNon.Checked = (_read_values["ena_cmd_prc"] == "0");
            rdoProcRcvCmd.Checked = (_read_values["ena_cmd_prc"] == "1");

            #endregion

            #region "受信メッセージ設定"

            // These keys hold encoded text that clsCommon.HexsToString turns back into editable
            // strings. The reverse conversion happens through ExchangeExcape during validation.
            txtProcRcvReq.Text = clsCommon.HexsToString(_read_values["cmd_str"]);
            chkRcvId.Checked = (_read_values["ena_id"] == "1");

            txtProcRcvMsgBgn.Text = clsCommon.HexsToString(_read_values["bgn_str"]);
            txtProcRcvMsgEnd.Text = clsCommon.HexsToString(_read_values["end_str"]);

            #endregion

            #endregion

            #region "ブザー"

            chkBzrSuErr.Checked = (_read_values["ena_bzr_su"] == "1");
            chkBzrPcErr.Checked = (_read_values["ena_bzr_pc"] == "1");

            chkBzrPcNon.Checked = (_read_values["ena_bzr_pc_no"] == "1");
            txtBzrPcNonTim.Text = _read_values["tm_pc_no"];

            #endregion
        }

        /// <summary>
        /// 入力した値が正しいか確認する
        /// </summary>
        /// <returns></returns>
        private bool _bfnCheckValues()
        {
            // Checks continue after a failure, so every bad field is marked red in one pass before
            // the single result is returned.
            bool blnResult = true;

            int wintTry;
            string wstrTemp = "";

            #region "ブザー制御"

            // Only command mode validates the timer and request string. The other mode overwrites
            // them with fixed values instead.
            if (rdoProcRcvCmd.Checked)
            {
                // 問合せ/応答 詳細設定 が有効
                if (chkBzrPcNon.Checked)
                {
                    // 通信タイマ
                    if (!int.TryParse(txtBzrPcNonTim.Text, out wintTry))  // 数値以外
                    {
                        txtBzrPcNonTim.BackColor = System.Drawing.Color.Red;
                        blnResult = false;
                    }
                    else if ((wintTry < 0x1) || (0x258 /* 600 */ < wintTry))
                    {
                        txtBzrPcNonTim.BackColor = System.Drawing.Color.Red;
                        blnResult = false;
                    }


                }
                else
                {
                    // 鳴動しない場合は、初期値に設定(保存しない)
                    txtBzrPcNonTim.Text = "180";
                }

                #region "問合せ文字列"

                // On success the converted string lands in wstrTemp and is kept in Tag for output.
                // A request string that converts to empty is also rejected.
                if (!clsCommon.ExchangeExcape(
                        txtProcRcvReq.Text, ref wstrTemp, 32, this.Text))
                {
                    txtProcRcvReq.BackColor = System.Drawing.Color.Red;
                    blnResult = false;
                }
                else if (wstrTemp == "")
                {
                    txtProcRcvReq.BackColor = System.Drawing.Color.Red;
                    blnResult = false;
                }
                else
                {
                    txtProcRcvReq.Tag = wstrTemp;
                }

                #endregion
            }
            else
            {
                // In no-procedure mode the request is blanked and the buzzer settings are forced
                // to their defaults before saving.
                txtProcRcvReq.Text = "";
                txtProcRcvReq.Tag = "";

                // ブザー制御
                chkBzrPcErr.Checked = true;
                chkBzrPcNon.Checked = true;
                txtBzrPcNonTim.Text = "180";
            }

            #endregion

            #region "受信メッセージ書式"

            // 開始文字列
            if (!clsCommon.ExchangeExcape(
                    txtProcRcvMsgBgn.Text, ref wstrTemp, 1, this.Text))
            {
                txtProcRcvMsgBgn.BackColor = System.Drawing.Color.Red;
                blnResult = false;
            }
            else
            {
                txtProcRcvMsgBgn.Tag = wstrTemp;
            }

            // 終結文字列
            if (!clsCommon.ExchangeExcape(
                txtProcRcvMsgEnd.Text, ref wstrTemp, 1, this.Text))
            {
                txtProcRcvMsgEnd.BackColor = System.Drawing.Color.Red;
                blnResult = false;
            }
            else
            {
                txtProcRcvMsgEnd.Tag = wstrTemp;
            }

            #endregion

            #region "７bit／パリティなし"
            // Compared by item text, so this depends on the combo lists containing "7" and "None".
            // This is the only check that shows its own message, before btnSet shows the general
            // one.
            if (cboDataLen.Text == "7" && cboParity.Text == "None")
            {
                MessageBox.Show("データビット:『7』 パリティ:『None』は設定できません。",
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnResult = false;
            }
            #endregion


            return blnResult;
        }

        private void _vfnControlsToValues()
        {
            // Produces one flat string with a trailing comma, for example
            // "spd:9600,d_len:8,...,tm_pc_no:180,". Key names match those read in
            // _vfnValuesToControls.
            _write_values = "";

            _write_values += string.Format("spd:{0},", cboBps.Text);
            _write_values += string.Format("d_len:{0},", cboDataLen.Text);
            _write_values += string.Format("s_bit:{0},", cboStopB.Text);
            // Index, not text, so the value round-trips through Int32.Parse on the next load.
            _write_values += string.Format("pty:{0},", cboParity.SelectedIndex.ToString());
            _write_values += string.Format("flw:{0},", cboFlow.SelectedIndex.ToString());         
            _write_values += string.Format("ena_cmd_prc:{0},", (rdoProcRcvCmd.Checked ? "1" : "0"));
           
            // Tag, not Text: the converted strings from validation are written, not the raw input.
            _write_values += string.Format("cmd_str:{0},", txtProcRcvReq.Tag);
            _write_values += string.Format("ena_id:{0},", (chkRcvId.Checked ? "1" : "0"));
            _write_values += string.Format("bgn_str:{0},", txtProcRcvMsgBgn.Tag);
            _write_values += string.Format("end_str:{0},", txtProcRcvMsgEnd.Tag);

            _write_values += string.Format("ena_bzr_su:{0},", (chkBzrSuErr.Checked ? "1" : "0"));
            _write_values += string.Format("ena_bzr_pc:{0},", (chkBzrPcErr.Checked ? "1" : "0"));
            _write_values += string.Format("ena_bzr_pc_no:{0},", (chkBzrPcNon.Checked ? "1" : "0"));
            _write_values += string.Format("tm_pc_no:{0},", txtBzrPcNonTim.Text);
        }

        /// <summary>
        /// Lableクリックで説明文を表示するイベント
        /// </summary>
        private void lblxxx_Click(object sender, EventArgs e)
        {
            if (sender.Equals(lblProcRcvReq))
            {
                clsCommon.ShowHelpEscapeTextBox(lblProcRcvReq.Text, false);
            }
            else
            {
                // The request-string label passes false; the start and end character labels pass
                // true.
                clsCommon.ShowHelpEscapeTextBox(((Label)sender).Text,true );
            }
        }

        #region プロパティ

        /// <summary>
        /// Fallback item lists used when the matching ini key is empty. They are comma-separated,
        /// and their order fixes the saved indexes for parity and flow.
        /// </summary>
        private const string _DEFAULT_BAUDRATE_ITEMS = "9600,19200,38400,57600,115200";
        private const string _DEFAULT_DATALENGTH_ITEMS = "8,7";
        private const string _DEFAULT_STOPBITS_ITEMS = "1,2";
        private const string _DEFAULT_PARITY_ITEMS = "None,Even,Odd";
        private const string _DEFAULT_FLOW_ITEMS = "None,CtsRts";

        #endregion

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal: only the component container is released here, before
            // the base Form cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region INIT

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSettingMU232));
            this.pnlBack = new System.Windows.Forms.TableLayoutPanel();
            this.pnlParameter = new System.Windows.Forms.Panel();
            this.grpBuzzer = new System.Windows.Forms.GroupBox();
            this.chkBzrPcNon = new System.Windows.Forms.CheckBox();
            this.grpBzrPcNon = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtBzrPcNonTim = new System.Windows.Forms.TextBox();
            this.chkBzrSuErr = new System.Windows.Forms.CheckBox();
            this.chkBzrPcErr = new System.Windows.Forms.CheckBox();
            this.grpProc = new System.Windows.Forms.GroupBox();
            this.grpProcRcvFormat = new System.Windows.Forms.GroupBox();
            this.chkRcvId = new System.Windows.Forms.CheckBox();
            this.txtProcRcvMsgEnd = new System.Windows.Forms.TextBox();
            this.lblLabel11 = new System.Windows.Forms.Label();
            this.txtProcRcvMsgBgn = new System.Windows.Forms.TextBox();
            this.lblLabel10 = new System.Windows.Forms.Label();
            this.grpProcRcv = new System.Windows.Forms.GroupBox();
            this.rdoProcRcvCmd = new System.Windows.Forms.RadioButton();
            this.rdoProcRcvNon = new System.Windows.Forms.RadioButton();
            this.grpMethod_Cmd = new System.Windows.Forms.GroupBox();
            this.txtProcRcvReq = new System.Windows.Forms.TextBox();
            this.lblProcRcvReq = new System.Windows.Forms.Label();
            this.grpCom = new System.Windows.Forms.GroupBox();
            this.cboFlow = new System.Windows.Forms.ComboBox();
            this.lblLabel6 = new System.Windows.Forms.Label();
            this.cboParity = new System.Windows.Forms.ComboBox();
            this.lblLabel5 = new System.Windows.Forms.Label();
            this.cboStopB = new System.Windows.Forms.ComboBox();
            this.lblLabel4 = new System.Windows.Forms.Label();
            this.cboDataLen = new System.Windows.Forms.ComboBox();
            this.lblLabel3 = new System.Windows.Forms.Label();
            this.cboBps = new System.Windows.Forms.ComboBox();
            this.lblLabel2 = new System.Windows.Forms.Label();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnDefaultValues = new System.Windows.Forms.Button();
            this.pnlBack.SuspendLayout();
            this.pnlParameter.SuspendLayout();
            this.grpBuzzer.SuspendLayout();
            this.grpBzrPcNon.SuspendLayout();
            this.grpProc.SuspendLayout();
            this.grpProcRcvFormat.SuspendLayout();
            this.grpProcRcv.SuspendLayout();
            this.grpMethod_Cmd.SuspendLayout();
            this.grpCom.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBack
            // 
            this.pnlBack.ColumnCount = 1;
            this.pnlBack.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlBack.Controls.Add(this.pnlParameter, 0, 0);
            this.pnlBack.Controls.Add(this.pnlButtons, 0, 1);
            this.pnlBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBack.Location = new System.Drawing.Point(0, 0);
            this.pnlBack.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBack.Name = "pnlBack";
            this.pnlBack.RowCount = 2;
            this.pnlBack.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlBack.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.pnlBack.Size = new System.Drawing.Size(562, 466);
            this.pnlBack.TabIndex = 0;
            // 
            // pnlParameter
            // 
            this.pnlParameter.Controls.Add(this.grpBuzzer);
            this.pnlParameter.Controls.Add(this.grpProc);
            this.pnlParameter.Controls.Add(this.grpCom);
            this.pnlParameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlParameter.Location = new System.Drawing.Point(0, 0);
            this.pnlParameter.Margin = new System.Windows.Forms.Padding(0);
            this.pnlParameter.Name = "pnlParameter";
            this.pnlParameter.Size = new System.Drawing.Size(562, 435);
            this.pnlParameter.TabIndex = 0;
            // 
            // grpBuzzer
            // 
            this.grpBuzzer.Controls.Add(this.chkBzrPcNon);
            this.grpBuzzer.Controls.Add(this.grpBzrPcNon);
            this.grpBuzzer.Controls.Add(this.chkBzrSuErr);
            this.grpBuzzer.Controls.Add(this.chkBzrPcErr);
            this.grpBuzzer.Location = new System.Drawing.Point(199, 266);
            this.grpBuzzer.Name = "grpBuzzer";
            this.grpBuzzer.Size = new System.Drawing.Size(360, 140);
            this.grpBuzzer.TabIndex = 2;
            this.grpBuzzer.TabStop = false;
            this.grpBuzzer.Text = "ブザー";
            // 
            // chkBzrPcNon
            // 
            this.chkBzrPcNon.AutoSize = true;
            this.chkBzrPcNon.Location = new System.Drawing.Point(12, 52);
            this.chkBzrPcNon.Name = "chkBzrPcNon";
            this.chkBzrPcNon.Size = new System.Drawing.Size(339, 22);
            this.chkBzrPcNon.TabIndex = 6;
            this.chkBzrPcNon.Text = "受信機器から設定時間以上、『問合せ』がない時に鳴らす";
            this.chkBzrPcNon.UseVisualStyleBackColor = true;
            this.chkBzrPcNon.CheckedChanged += new System.EventHandler(this.chkBzrPcNon_CheckedChanged);
            // 
            // grpBzrPcNon
            // 
            this.grpBzrPcNon.Controls.Add(this.label1);
            this.grpBzrPcNon.Controls.Add(this.txtBzrPcNonTim);
            this.grpBzrPcNon.Location = new System.Drawing.Point(18, 53);
            this.grpBzrPcNon.Name = "grpBzrPcNon";
            this.grpBzrPcNon.Size = new System.Drawing.Size(336, 53);
            this.grpBzrPcNon.TabIndex = 7;
            this.grpBzrPcNon.TabStop = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(261, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 22);
            this.label1.TabIndex = 15;
            this.label1.Text = "[1～600秒]";
            // 
            // txtBzrPcNonTim
            // 
            this.txtBzrPcNonTim.Location = new System.Drawing.Point(205, 22);
            this.txtBzrPcNonTim.Name = "txtBzrPcNonTim";
            this.txtBzrPcNonTim.Size = new System.Drawing.Size(50, 25);
            this.txtBzrPcNonTim.TabIndex = 14;
            this.txtBzrPcNonTim.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBzrPcNonTim.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // chkBzrSuErr
            // 
            this.chkBzrSuErr.AutoSize = true;
            this.chkBzrSuErr.Location = new System.Drawing.Point(12, 112);
            this.chkBzrSuErr.Name = "chkBzrSuErr";
            this.chkBzrSuErr.Size = new System.Drawing.Size(207, 22);
            this.chkBzrSuErr.TabIndex = 5;
            this.chkBzrSuErr.Text = "SS-BUS48通信エラー時に鳴らす";
            this.chkBzrSuErr.UseVisualStyleBackColor = true;
            // 
            // chkBzrPcErr
            // 
            this.chkBzrPcErr.AutoSize = true;
            this.chkBzrPcErr.Location = new System.Drawing.Point(12, 24);
            this.chkBzrPcErr.Name = "chkBzrPcErr";
            this.chkBzrPcErr.Size = new System.Drawing.Size(227, 22);
            this.chkBzrPcErr.TabIndex = 4;
            this.chkBzrPcErr.Text = "RS-232C/USB通信エラー時に鳴らす";
            this.chkBzrPcErr.UseVisualStyleBackColor = true;
            // 
            // grpProc
            // 
            this.grpProc.Controls.Add(this.grpProcRcvFormat);
            this.grpProc.Controls.Add(this.grpProcRcv);
            this.grpProc.Location = new System.Drawing.Point(199, 4);
            this.grpProc.Name = "grpProc";
            this.grpProc.Size = new System.Drawing.Size(360, 256);
            this.grpProc.TabIndex = 1;
            this.grpProc.TabStop = false;
            this.grpProc.Text = "通信詳細";
            // 
            // grpProcRcvFormat
            // 
            this.grpProcRcvFormat.Controls.Add(this.chkRcvId);
            this.grpProcRcvFormat.Controls.Add(this.txtProcRcvMsgEnd);
            this.grpProcRcvFormat.Controls.Add(this.lblLabel11);
            this.grpProcRcvFormat.Controls.Add(this.txtProcRcvMsgBgn);
            this.grpProcRcvFormat.Controls.Add(this.lblLabel10);
            this.grpProcRcvFormat.Location = new System.Drawing.Point(6, 142);
            this.grpProcRcvFormat.Name = "grpProcRcvFormat";
            this.grpProcRcvFormat.Size = new System.Drawing.Size(348, 104);
            this.grpProcRcvFormat.TabIndex = 2;
            this.grpProcRcvFormat.TabStop = false;
            this.grpProcRcvFormat.Text = "受取りメッセージ書式";
            // 
            // chkRcvId
            // 
            this.chkRcvId.AutoSize = true;
            this.chkRcvId.Location = new System.Drawing.Point(21, 76);
            this.chkRcvId.Name = "chkRcvId";
            this.chkRcvId.Size = new System.Drawing.Size(118, 22);
            this.chkRcvId.TabIndex = 20;
            this.chkRcvId.Text = "SUIDを付加する";
            this.chkRcvId.UseVisualStyleBackColor = true;
            // 
            // txtProcRcvMsgEnd
            // 
            this.txtProcRcvMsgEnd.Location = new System.Drawing.Point(271, 48);
            this.txtProcRcvMsgEnd.Name = "txtProcRcvMsgEnd";
            this.txtProcRcvMsgEnd.Size = new System.Drawing.Size(63, 25);
            this.txtProcRcvMsgEnd.TabIndex = 18;
            this.txtProcRcvMsgEnd.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblLabel11
            // 
            this.lblLabel11.Image = ((System.Drawing.Image)(resources.GetObject("lblLabel11.Image")));
            this.lblLabel11.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLabel11.Location = new System.Drawing.Point(18, 47);
            this.lblLabel11.Name = "lblLabel11";
            this.lblLabel11.Size = new System.Drawing.Size(75, 26);
            this.lblLabel11.TabIndex = 17;
            this.lblLabel11.Text = "終結文字";
            this.lblLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLabel11.Click += new System.EventHandler(this.lblxxx_Click);
            // 
            // txtProcRcvMsgBgn
            // 
            this.txtProcRcvMsgBgn.Location = new System.Drawing.Point(271, 22);
            this.txtProcRcvMsgBgn.Name = "txtProcRcvMsgBgn";
            this.txtProcRcvMsgBgn.Size = new System.Drawing.Size(63, 25);
            this.txtProcRcvMsgBgn.TabIndex = 16;
            this.txtProcRcvMsgBgn.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblLabel10
            // 
            this.lblLabel10.Image = ((System.Drawing.Image)(resources.GetObject("lblLabel10.Image")));
            this.lblLabel10.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLabel10.Location = new System.Drawing.Point(18, 21);
            this.lblLabel10.Name = "lblLabel10";
            this.lblLabel10.Size = new System.Drawing.Size(75, 26);
            this.lblLabel10.TabIndex = 15;
            this.lblLabel10.Text = "開始文字";
            this.lblLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLabel10.Click += new System.EventHandler(this.lblxxx_Click);
            // 
            // grpProcRcv
            // 
            this.grpProcRcv.Controls.Add(this.rdoProcRcvCmd);
            this.grpProcRcv.Controls.Add(this.rdoProcRcvNon);
            this.grpProcRcv.Controls.Add(this.grpMethod_Cmd);
            this.grpProcRcv.Location = new System.Drawing.Point(6, 24);
            this.grpProcRcv.Name = "grpProcRcv";
            this.grpProcRcv.Size = new System.Drawing.Size(348, 112);
            this.grpProcRcv.TabIndex = 1;
            this.grpProcRcv.TabStop = false;
            this.grpProcRcv.Text = "メッセージ受取り方式";
            // 
            // rdoProcRcvCmd
            // 
            this.rdoProcRcvCmd.AutoSize = true;
            this.rdoProcRcvCmd.Location = new System.Drawing.Point(6, 52);
            this.rdoProcRcvCmd.Name = "rdoProcRcvCmd";
            this.rdoProcRcvCmd.Size = new System.Drawing.Size(91, 22);
            this.rdoProcRcvCmd.TabIndex = 1;
            this.rdoProcRcvCmd.TabStop = true;
            this.rdoProcRcvCmd.Text = "問合せ/応答";
            this.rdoProcRcvCmd.UseVisualStyleBackColor = true;
            // 
            // rdoProcRcvNon
            // 
            this.rdoProcRcvNon.AutoSize = true;
            this.rdoProcRcvNon.Location = new System.Drawing.Point(6, 24);
            this.rdoProcRcvNon.Name = "rdoProcRcvNon";
            this.rdoProcRcvNon.Size = new System.Drawing.Size(62, 22);
            this.rdoProcRcvNon.TabIndex = 0;
            this.rdoProcRcvNon.TabStop = true;
            this.rdoProcRcvNon.Text = "無手順";
            this.rdoProcRcvNon.UseVisualStyleBackColor = true;
            this.rdoProcRcvNon.CheckedChanged += new System.EventHandler(this.rdoProcRcvNon_CheckedChanged);
            // 
            // grpMethod_Cmd
            // 
            this.grpMethod_Cmd.Controls.Add(this.txtProcRcvReq);
            this.grpMethod_Cmd.Controls.Add(this.lblProcRcvReq);
            this.grpMethod_Cmd.Location = new System.Drawing.Point(12, 52);
            this.grpMethod_Cmd.Name = "grpMethod_Cmd";
            this.grpMethod_Cmd.Size = new System.Drawing.Size(330, 53);
            this.grpMethod_Cmd.TabIndex = 3;
            this.grpMethod_Cmd.TabStop = false;
            // 
            // txtProcRcvReq
            // 
            this.txtProcRcvReq.Location = new System.Drawing.Point(134, 23);
            this.txtProcRcvReq.Name = "txtProcRcvReq";
            this.txtProcRcvReq.Size = new System.Drawing.Size(188, 25);
            this.txtProcRcvReq.TabIndex = 15;
            this.txtProcRcvReq.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblProcRcvReq
            // 
            this.lblProcRcvReq.Image = ((System.Drawing.Image)(resources.GetObject("lblProcRcvReq.Image")));
            this.lblProcRcvReq.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblProcRcvReq.Location = new System.Drawing.Point(6, 22);
            this.lblProcRcvReq.Name = "lblProcRcvReq";
            this.lblProcRcvReq.Size = new System.Drawing.Size(122, 26);
            this.lblProcRcvReq.TabIndex = 14;
            this.lblProcRcvReq.Text = "問合せ文字列";
            this.lblProcRcvReq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblProcRcvReq.Click += new System.EventHandler(this.lblxxx_Click);
            // 
            // grpCom
            // 
            this.grpCom.Controls.Add(this.cboFlow);
            this.grpCom.Controls.Add(this.lblLabel6);
            this.grpCom.Controls.Add(this.cboParity);
            this.grpCom.Controls.Add(this.lblLabel5);
            this.grpCom.Controls.Add(this.cboStopB);
            this.grpCom.Controls.Add(this.lblLabel4);
            this.grpCom.Controls.Add(this.cboDataLen);
            this.grpCom.Controls.Add(this.lblLabel3);
            this.grpCom.Controls.Add(this.cboBps);
            this.grpCom.Controls.Add(this.lblLabel2);
            this.grpCom.Location = new System.Drawing.Point(3, 4);
            this.grpCom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpCom.Name = "grpCom";
            this.grpCom.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpCom.Size = new System.Drawing.Size(190, 193);
            this.grpCom.TabIndex = 0;
            this.grpCom.TabStop = false;
            this.grpCom.Text = "通信設定";
            // 
            // cboFlow
            // 
            this.cboFlow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFlow.FormattingEnabled = true;
            this.cboFlow.Location = new System.Drawing.Point(112, 159);
            this.cboFlow.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboFlow.Name = "cboFlow";
            this.cboFlow.Size = new System.Drawing.Size(70, 26);
            this.cboFlow.TabIndex = 23;
            // 
            // lblLabel6
            // 
            this.lblLabel6.Location = new System.Drawing.Point(6, 158);
            this.lblLabel6.Name = "lblLabel6";
            this.lblLabel6.Size = new System.Drawing.Size(100, 26);
            this.lblLabel6.TabIndex = 17;
            this.lblLabel6.Text = "フロー制御";
            this.lblLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboParity
            // 
            this.cboParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboParity.FormattingEnabled = true;
            this.cboParity.Location = new System.Drawing.Point(112, 125);
            this.cboParity.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboParity.Name = "cboParity";
            this.cboParity.Size = new System.Drawing.Size(70, 26);
            this.cboParity.TabIndex = 22;
            // 
            // lblLabel5
            // 
            this.lblLabel5.Location = new System.Drawing.Point(6, 124);
            this.lblLabel5.Name = "lblLabel5";
            this.lblLabel5.Size = new System.Drawing.Size(100, 26);
            this.lblLabel5.TabIndex = 16;
            this.lblLabel5.Text = "パリティ";
            this.lblLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboStopB
            // 
            this.cboStopB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStopB.FormattingEnabled = true;
            this.cboStopB.Location = new System.Drawing.Point(112, 91);
            this.cboStopB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboStopB.Name = "cboStopB";
            this.cboStopB.Size = new System.Drawing.Size(70, 26);
            this.cboStopB.TabIndex = 21;
            // 
            // lblLabel4
            // 
            this.lblLabel4.Location = new System.Drawing.Point(6, 90);
            this.lblLabel4.Name = "lblLabel4";
            this.lblLabel4.Size = new System.Drawing.Size(100, 26);
            this.lblLabel4.TabIndex = 15;
            this.lblLabel4.Text = "ストップビット";
            this.lblLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboDataLen
            // 
            this.cboDataLen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDataLen.FormattingEnabled = true;
            this.cboDataLen.Location = new System.Drawing.Point(112, 57);
            this.cboDataLen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboDataLen.Name = "cboDataLen";
            this.cboDataLen.Size = new System.Drawing.Size(70, 26);
            this.cboDataLen.TabIndex = 20;
            // 
            // lblLabel3
            // 
            this.lblLabel3.Location = new System.Drawing.Point(6, 56);
            this.lblLabel3.Name = "lblLabel3";
            this.lblLabel3.Size = new System.Drawing.Size(100, 26);
            this.lblLabel3.TabIndex = 14;
            this.lblLabel3.Text = "データビット";
            this.lblLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboBps
            // 
            this.cboBps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBps.FormattingEnabled = true;
            this.cboBps.Location = new System.Drawing.Point(112, 23);
            this.cboBps.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboBps.Name = "cboBps";
            this.cboBps.Size = new System.Drawing.Size(70, 26);
            this.cboBps.TabIndex = 19;
            // 
            // lblLabel2
            // 
            this.lblLabel2.Location = new System.Drawing.Point(6, 22);
            this.lblLabel2.Name = "lblLabel2";
            this.lblLabel2.Size = new System.Drawing.Size(100, 26);
            this.lblLabel2.TabIndex = 13;
            this.lblLabel2.Text = "通信速度";
            this.lblLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnSet);
            this.pnlButtons.Controls.Add(this.btnDefaultValues);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlButtons.Location = new System.Drawing.Point(0, 435);
            this.pnlButtons.Margin = new System.Windows.Forms.Padding(0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(562, 31);
            this.pnlButtons.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(459, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 25);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "キャンセル(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(353, 3);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(100, 25);
            this.btnSet.TabIndex = 0;
            this.btnSet.Text = "設定(&S)";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnDefaultValues
            // 
            this.btnDefaultValues.Location = new System.Drawing.Point(3, 3);
            this.btnDefaultValues.Name = "btnDefaultValues";
            this.btnDefaultValues.Size = new System.Drawing.Size(120, 25);
            this.btnDefaultValues.TabIndex = 2;
            this.btnDefaultValues.Text = "工場出荷値に戻す";
            this.btnDefaultValues.UseVisualStyleBackColor = true;
            this.btnDefaultValues.Click += new System.EventHandler(this.btnDefaultValues_Click);
            // 
            // frmSettingMU232
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(562, 466);
            this.Controls.Add(this.pnlBack);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmSettingMU232";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MU232設定";
            this.TopMost = true;
            this.pnlBack.ResumeLayout(false);
            this.pnlParameter.ResumeLayout(false);
            this.grpBuzzer.ResumeLayout(false);
            this.grpBuzzer.PerformLayout();
            this.grpBzrPcNon.ResumeLayout(false);
            this.grpBzrPcNon.PerformLayout();
            this.grpProc.ResumeLayout(false);
            this.grpProcRcvFormat.ResumeLayout(false);
            this.grpProcRcvFormat.PerformLayout();
            this.grpProcRcv.ResumeLayout(false);
            this.grpProcRcv.PerformLayout();
            this.grpMethod_Cmd.ResumeLayout(false);
            this.grpMethod_Cmd.PerformLayout();
            this.grpCom.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region "OBJ"

        // 基本領域
        private System.Windows.Forms.TableLayoutPanel pnlBack;
        private System.Windows.Forms.Panel pnlParameter;
        private System.Windows.Forms.GroupBox grpCom;
        private System.Windows.Forms.GroupBox grpBuzzer;
        /// <summary>
        /// Its checked state drives both the timer group's enabled state and whether the timer text
        /// is validated.
        /// </summary>
        private System.Windows.Forms.CheckBox chkBzrPcNon;
        private System.Windows.Forms.GroupBox grpBzrPcNon;
        /// <summary>
        /// Its text is saved as tm_pc_no. It must parse to 1 through 600 when checked in command
        /// mode.
        /// </summary>
        private System.Windows.Forms.TextBox txtBzrPcNonTim;
        private System.Windows.Forms.CheckBox chkBzrSuErr;
        private System.Windows.Forms.CheckBox chkBzrPcErr;

        private System.Windows.Forms.GroupBox grpProc;
        private System.Windows.Forms.GroupBox grpProcRcvFormat;
        private System.Windows.Forms.CheckBox chkRcvId;
        private System.Windows.Forms.TextBox txtProcRcvMsgEnd;
        private System.Windows.Forms.Label lblLabel11;
        private System.Windows.Forms.TextBox txtProcRcvMsgBgn;
        private System.Windows.Forms.Label lblLabel10;
        private System.Windows.Forms.GroupBox grpProcRcv;
        /// <summary>
        /// The only radio button read when saving: checked saves ena_cmd_prc as 1, otherwise 0.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoProcRcvCmd;
        private System.Windows.Forms.RadioButton rdoProcRcvNon;
        private System.Windows.Forms.GroupBox grpMethod_Cmd;
        /// <summary>
        /// Its Tag, set during validation, holds the converted request string that is saved as
        /// cmd_str.
        /// </summary>
        private System.Windows.Forms.TextBox txtProcRcvReq;
        private System.Windows.Forms.Label lblProcRcvReq;
        private System.Windows.Forms.ComboBox cboFlow;
        private System.Windows.Forms.Label lblLabel6;
        /// <summary>
        /// Its SelectedIndex, not its text, is what is loaded from and saved to pty.
        /// </summary>
        private System.Windows.Forms.ComboBox cboParity;
        private System.Windows.Forms.Label lblLabel5;
        private System.Windows.Forms.ComboBox cboStopB;
        private System.Windows.Forms.Label lblLabel4;
        private System.Windows.Forms.ComboBox cboDataLen;
        private System.Windows.Forms.Label lblLabel3;
        private System.Windows.Forms.ComboBox cboBps;
        private System.Windows.Forms.Label lblLabel2;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnDefaultValues;
        /// <summary>
        /// Shows the 1 to 600 second range that _bfnCheckValues enforces on txtBzrPcNonTim.
        /// </summary>
        private System.Windows.Forms.Label label1;
        #endregion
    }
}
