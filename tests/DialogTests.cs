/*
 * The tests open each parameter dialog on a UI thread of its own with App.Open, feeding it a
 * key:value set parsed from the device's factory values. They change its controls on that thread
 * through Set, press buttons, and read any message boxes with Answer. PressLater is used where a
 * handler shows a modal box, because Press waits on an Invoke that would not return until the box
 * closed. The last test swaps the generated resources' manager by reflection, so that the drawn
 * bitmaps can be told apart.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Xunit;

namespace MultiReaderSystem.Tests
{
    /// <summary>The rules the parameter dialogs and the device icons hold to.</summary>
    public class DialogTests
    {
        /// <summary>
        /// Splits "key:value," text into a dictionary: "cmd_str:," gives an empty value, and a
        /// repeated key keeps its last value.
        /// </summary>
        static Dictionary<string, string> Values(string pairs)
        {
            var values = new Dictionary<string, string>();
            foreach (string pair in pairs.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                values[pair.Split(':')[0]] = pair.Split(':')[1];
            return values;
        }

        /// <summary>
        /// Equal to the device program's MU232 and SU232 factory tables, so the dialogs start from
        /// the same values the device gives.
        /// </summary>
        const string MU232 = "spd:9600,d_len:8,s_bit:1,pty:0,flw:0,ena_cmd_prc:0,cmd_str:,ena_id:0,bgn_str:,end_str:,"
            + "ena_bzr_su:1,ena_bzr_pc:1,ena_bzr_pc_no:1,tm_pc_no:180,";
        const string SU232 = "spd:9600,d_len:8,s_bit:1,pty:0,flw:0,ena_cmd_prc:0,tm_sep:10,cmd_str:,cmd_int:1,"
            + "ena_ful_snd:0,ena_buf_ow:0,ena_bzr_oth:1,ena_bzr_mu_no:0,ena_bzr_mu:1,tm_mu_no:180,";

        /// <summary>
        /// Changes the named control on the form's own thread and waits until the change is done.
        /// </summary>
        static void Set<T>(Form form, string name, Action<T> change) where T : Control
        {
            App.On(form, () => change(App.Ctl<T>(form, name)));
        }

        [Fact]
        public void MuSettingsRefuseABadTimerABadOrEmptyQueryAndSevenBitsWithoutParity()
        {
            App.Ini();
            var form = App.Open(() => new frmSettingMU232(Values(MU232)));
            Set<RadioButton>(form, "rdoProcRcvCmd", c => c.Checked = true);
            // 601 is out of range, while the 600 used below is accepted, and turning on query
            // processing with an empty query marks the query box as well.
            Set<TextBox>(form, "txtBzrPcNonTim", c => c.Text = "601");
            App.PressLater(form, "btnSet");
            Assert.Equal("入力値に誤りがあります。", App.Answer());
            Assert.Equal(Color.Red, App.Ctl<TextBox>(form, "txtBzrPcNonTim").BackColor);
            Assert.Equal(Color.Red, App.Ctl<TextBox>(form, "txtProcRcvReq").BackColor);

            Set<TextBox>(form, "txtBzrPcNonTim", c => c.Text = "600");
            Set<TextBox>(form, "txtProcRcvReq", c => c.Text = @"Q\q");
            App.PressLater(form, "btnSet");
            // A bad escape first gets its own box and then the general error box, so two answers
            // are taken in order.
            Assert.Equal("エスケープシーケンス入力エラー\r\n先頭から1バイト目：\\q", App.Answer());
            Assert.Equal("入力値に誤りがあります。", App.Answer());

            Set<TextBox>(form, "txtProcRcvReq", c => c.Text = @"\x05Q");
            Set<ComboBox>(form, "cboDataLen", c => c.Text = "7");
            App.PressLater(form, "btnSet");
            Assert.Equal("データビット:『7』 パリティ:『None』は設定できません。", App.Answer());
            Assert.Equal("入力値に誤りがあります。", App.Answer());

            Set<ComboBox>(form, "cboParity", c => c.Text = "Even");
            App.Press(form, "btnSet");
            App.WaitFor(() => !form.Visible);
            Assert.Equal(DialogResult.OK, form.DialogResult);
            // The query \x05Q is stored as hex, with 0x05 and 'Q' (0x51) giving 0551, and the
            // parity Even gives pty:1.
            Assert.Contains("d_len:7,s_bit:1,pty:1,flw:0,ena_cmd_prc:1,cmd_str:0551,", form.Values);
            Assert.EndsWith("tm_pc_no:600,", form.Values);
        }

        [Fact]
        public void MuFactoryValuesComeBackAndTheQueryLabelExplainsEscapes()
        {
            App.Ini();
            // The form starts from non-factory values, so that the defaults button has something
            // to undo.
            var form = App.Open(() => new frmSettingMU232(Values(MU232.Replace("spd:9600", "spd:38400")
                .Replace("ena_cmd_prc:0", "ena_cmd_prc:1").Replace("tm_pc_no:180", "tm_pc_no:300"))));
            App.Press(form, "btnDefaultValues");
            Assert.Equal("9600", App.Ctl<ComboBox>(form, "cboBps").Text);
            Assert.True(App.Ctl<RadioButton>(form, "rdoProcRcvNon").Checked);
            Assert.Equal("180", App.Ctl<TextBox>(form, "txtBzrPcNonTim").Text);

            // Clicking the query label opens a help box, which is why PressLater is used.
            App.PressLater(form, "lblProcRcvReq");
            Assert.StartsWith("エスケープシーケンスを使用することで", App.Answer());
            App.Press(form, "btnCancel");
        }

        [Fact]
        public void Su232SettingsRefuseOutOfRangeTimes()
        {
            App.Ini();
            var form = App.Open(() => new frmSettingSU232(new List<int> { 1 }, Values(SU232)));
            // 301 for the separation time and 0 for the no-answer time are each refused, and both
            // boxes turn red.
            Set<TextBox>(form, "txtProcRcvSepTim", c => c.Text = "301");
            Set<TextBox>(form, "txtBzrMuNonTim", c => c.Text = "0");
            App.PressLater(form, "btnSet");
            Assert.Equal("入力値に誤りがあります。", App.Answer());
            Assert.Equal(Color.Red, App.Ctl<TextBox>(form, "txtProcRcvSepTim").BackColor);
            Assert.Equal(Color.Red, App.Ctl<TextBox>(form, "txtBzrMuNonTim").BackColor);
            App.Press(form, "btnCancel");
        }

        [Fact]
        public void Su232PresetsAreKeptInTheSettingsFile()
        {
            App.Ini();
            var form = App.Open(() => new frmSettingSU232(new List<int> { 1 }, Values(SU232)));
            Set<ComboBox>(form, "cboBps", c => c.Text = "19200");
            Set<TextBox>(form, "txtBzrMuNonTim", c => c.Text = "240");
            // The preset is written to the "SU Specified values" section of the settings file.
            App.Press(form, "btnSetSpecifiedValues");
            Assert.Equal("19200", clsIniFile.Read("SU Specified values", "spd"));

            App.Press(form, "btnDefaultValues");
            Assert.Equal("180", App.Ctl<TextBox>(form, "txtBzrMuNonTim").Text);
            // After the factory reset, the preset button brings back both saved values.
            App.Press(form, "btnToSpecified");
            Assert.Equal("19200", App.Ctl<ComboBox>(form, "cboBps").Text);
            Assert.Equal("240", App.Ctl<TextBox>(form, "txtBzrMuNonTim").Text);
            App.Press(form, "btnCancel");
        }

        /// <summary>Every bitmap a colour of its own name, so that a key shows which one it got.</summary>
        class NamedBitmaps : ResourceManager
        {
            /// <summary>
            /// Keeps the low 24 bits of the name's hash and forces alpha to 0xFF, so the colour is
            /// opaque: a hash of 0x12345678 gives 0xFF345678.
            /// </summary>
            public static int ColorOf(string name) { return (name.GetHashCode() & 0xFFFFFF) | unchecked((int)0xFF000000); }

            public override object GetObject(string name, CultureInfo culture)
            {
                // Each requested name gets a new bitmap filled with that name's colour, so any
                // pixel shows which name was asked for.
                var bitmap = new Bitmap(32, 32);
                using (var g = Graphics.FromImage(bitmap)) g.Clear(Color.FromArgb(ColorOf(name)));
                return bitmap;
            }
        }

        [Fact]
        public void AnSuWithAnErrorIsDrawnWithTheErrorBitmaps()
        {
            // The generated Properties.Resources class caches its manager in this static field, so
            // setting it makes every bitmap lookup go through NamedBitmaps.
            var manager = typeof(Properties.Resources).GetField("resourceMan", BindingFlags.NonPublic | BindingFlags.Static);
            manager.SetValue(null, new NamedBitmaps());
            try
            {
                var list = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(32, 32) };
                clsDevice.SetImageList(list);
                foreach (string type in new[] { "SU232", "SUHID" })
                {
                    // An SU that timed out carries the timeout error code, so it must get an error
                    // icon.
                    var su = new clsDevice(false) { Exist = true, Type = type, LastError = clsProtocol.CMD_ERR_SU_TMO };
                    string key = su.GetImageName(false);
                    Assert.Equal(type + "_eE", key);
                    // The centre pixel proves that the bitmap stored under the key is the resource
                    // of that same name.
                    Assert.Equal(NamedBitmaps.ColorOf(key), ((Bitmap)list.Images[key]).GetPixel(16, 16).ToArgb());
                }
            }
            finally
            {
                // Clearing the field lets the generated Resources class build its own manager
                // again on the next lookup.
                manager.SetValue(null, null);
            }
        }
    }
}
