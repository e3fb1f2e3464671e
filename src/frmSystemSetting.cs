/*
 * Dialog that edits the highest ID to search and the COM port, stored in the INI file under
 * "APL"/"Max ID" and "COM SETTING"/"Com". The constructor sets the built-in default and fills the
 * port list, then overlays saved values, so a saved setting wins. Set writes both values, sets
 * clsCommon.ForceClose and closes with OK. Cancel closes without writing.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace MultiReaderSystem
{
    public partial class frmSystemSetting : Form
    {
        private bool _reset;

        public frmSystemSetting(bool reset)
        {
            InitializeComponent();
            _reset = reset;

            // 初期値設定
            numIds.Value = clsValues.MAX_SU_ID;

            // アイテム設定
            _vfnItemsSetting();

            // 設定の読み込み
            _vfnReadIniFile();
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            // The restart question is asked only when the form was opened with reset true;
            // answering No saves nothing and leaves the dialog open.
            if (_reset && MessageBox.Show("この操作には、アプリケーションの再起動が必要です。よろしいですか？",
            Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            _vfnWriteIniFile();

            DialogResult = DialogResult.OK;
            clsCommon.ForceClose = true;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void _vfnItemsSetting()
        {
            string[] portNames = SerialPort.GetPortNames();
            if (portNames.Length == 0)
            {
                // Throwing here aborts the constructor, so the dialog is never created when no
                // serial port exists and the caller receives this exception.
                throw new Exception("COMポートが実装されていません。");
            }

            foreach (string portName in portNames)
            {
                cboCom.Items.Add(portName);
            }

            // The first port is preselected so a port is chosen even with no saved value.
            cboCom.SelectedIndex = 0;
        }

        private void _vfnReadIniFile()
        {
            string strTemp;

            try
            {
                strTemp = clsIniFile.Read("APL", "Max ID");
                if (strTemp != "")
                {
                    // A value that fails decimal.Parse, or falls outside numIds' range of 0 to 31,
                    // throws and falls back to the default in the catch.
                    numIds.Value = decimal.Parse(strTemp);
                }
            }
            catch
            {
                numIds.Value = clsValues.MAX_SU_ID;
            }

            strTemp = clsIniFile.Read("COM SETTING", "Com");
            if (strTemp != "")
            {
                cboCom.Text = strTemp;
            }
        }

        private void _vfnWriteIniFile()
        {
            // Hexadecimal affects only the display, so a shown "1E" is written as "30", the
            // decimal form the read path parses back.
            clsIniFile.Write("APL", "Max ID", numIds.Value.ToString());
            clsIniFile.Write("COM SETTING", "Com", cboCom.Text);
        }
    }
}
