/*
 * Dialog that edits one settings record for the devices whose ids are passed in. The values arrive
 * as a dictionary keyed "key_type", "tm_sep", "ena_buf_ow" and "ena_bzr_oth" and are copied into
 * the controls at construction. Set validates the separation time, serializes the controls into
 * the string exposed by Values and closes with OK. Cancel closes and leaves Values as "".
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MultiReaderSystem
{
    public partial class frmSettingSUHID : Form
    {
        private Dictionary<string, string> _read_values = new Dictionary<string, string>(); 
        private string _write_values = "";

        public frmSettingSUHID(List<int> ids, Dictionary<string, string> values)
        {
            // The passed dictionary must hold all four keys, or _vfnValuesToControls throws
            // KeyNotFoundException.
            _read_values = values;

            InitializeComponent();

            _vfnValuesToControls();

            foreach (var id in ids)
            {
                // Each id is appended as two uppercase hex digits; ids {1, 26} give
                // "MRS-SUHID設定<01><1A>".
                Text += string.Format("<{0}>", id.ToString("X2"));
            }
        }

        public string Values
        {
            get { return _write_values; }
        }

        /// <summary>
        /// Editing the box clears the red highlight that _bfnCheckValues sets.
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            var ctrl = (TextBox)sender;
            ctrl.BackColor = SystemColors.Window;
        }

        private void _vfnDefaultValueToControls()
        {
            txtProcRcvSepTim.Text = "10";

            rdoKeyJp.Checked = true;
            chkOverWrite.Checked = false;

            chkBzrOuErr.Checked = true;
        }

        private void _vfnValuesToControls()
        {
            // An empty value or "0" selects Japanese, and any other value selects English.
            rdoKeyJp.Checked = _read_values["key_type"] == "" || _read_values["key_type"] == "0";
            rdoKeyUs.Checked = ! rdoKeyJp.Checked;

            txtProcRcvSepTim.Text = _read_values["tm_sep"];

            // Overwrite is checked only for a non-empty value other than "0".
            chkOverWrite.Checked = _read_values["ena_buf_ow"] != "" && _read_values["ena_buf_ow"] != "0";

            // The buzzer is checked for anything except "0", so an empty value turns it on.
            chkBzrOuErr.Checked = _read_values["ena_bzr_oth"] == "" || _read_values["ena_bzr_oth"] != "0";
        }

        private bool _bfnCheckValues()
        {
            var ret = true;
            int lngTemp;

            // Only integers from 1 to 300 pass; "0", "301" or "abc" turn the box red and return
            // false.
            if (!int.TryParse(txtProcRcvSepTim.Text, out lngTemp))
            {
                txtProcRcvSepTim.BackColor = Color.Red;
                ret = false;
            }
            else if (lngTemp < 1 || 300 < lngTemp)
            {
                txtProcRcvSepTim.BackColor = Color.Red;
                ret = false;
            }

            return ret;
        }

        private void _vfnControlsToValues()
        {
            _write_values = "";

            // Each pair ends with a comma. Japanese, 10, overwrite off and buzzer on give
            // "key_type:0,tm_sep:10,ena_buf_ow:0,ena_bzr_oth:1,".
            _write_values += string.Format("key_type:{0},", rdoKeyJp.Checked ? "0" : "1");
            _write_values += string.Format("tm_sep:{0},", txtProcRcvSepTim.Text);
            _write_values += string.Format("ena_buf_ow:{0},", chkOverWrite.Checked ? "1" : "0");
            _write_values += string.Format("ena_bzr_oth:{0},", chkBzrOuErr.Checked ? "1" : "0");
        }

        private void btnDefaultValues_Click(object sender, EventArgs e)
        {
            _vfnDefaultValueToControls();
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            if (!_bfnCheckValues())
            {
                MessageBox.Show("入力値に誤りがあります。", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            _vfnControlsToValues();

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
