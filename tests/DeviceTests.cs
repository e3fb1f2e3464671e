/*
 * Each test starts from a fresh settings file via App.IniForDevice, then starts the device program
 * on the serial port with Device, and then starts the application with App. A Device argument such
 * as "1:SU232" adds a unit with that hex ID, and one such as "FFFF=..." queues a message for that
 * unit. The tests drive menu items through Run, RunDialog or Click and read the results back from
 * the main form's private fields and list views. The using blocks dispose App before Device, so
 * the program ends while its port still exists. Nearly every job starts with Search, because the
 * commands act on detected units.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MultiReaderSystem.Tests
{
    /// <summary>The jobs that run over the line, against the reader system stand-in.</summary>
    public class DeviceTests
    {
        /// <summary>
        /// Gives the indices of the true flags, for example {false, true, false, true} gives {1,
        /// 3}.
        /// </summary>
        static int[] Where(bool[] flags) { return Enumerable.Range(0, flags.Length).Where(i => flags[i]).ToArray(); }

        [Fact]
        public void SearchMarksTheAnsweringUnitsWithTheirTypesAndVersions()
        {
            App.IniForDevice();
            using (new Device("1:SU232", "5:SUHID"))
            using (var app = new App())
            {
                // IDs 1 and 5 answer, and every other SU ID gets a timeout reply for a unit the
                // device does not hold, which shows as "無応答(SU)".
                app.Search();
                Assert.True(app.Mu.Exist);
                Assert.Equal(new[] { 1, 5 }, Where(Enumerable.Range(0, 32).Select(i => app.Su(i).Exist).ToArray()));
                Assert.Equal("SU232", app.Su(1).Type);
                Assert.Equal("SUHID", app.Su(5).Type);
                Assert.Equal("1.00", app.Su(5).Version);
                Assert.Equal("異常:無応答(SU)", app.Su(2).LastResult);
                var status = app.Status();
                Assert.Equal("MU232", status["型式"]);
                Assert.Equal("1.00", status["バージョン"]);
                // The device reports the used share of its 1024-byte message area and the message
                // count, shown here as 0% and (0).
                Assert.Equal("0%(0)", status["蓄積メッセージ"]);
                Assert.Equal("正常", status["通信状態"]);
            }
        }

        [Fact]
        public void MapRegistrationSetsTheMappedFlagsFromTheReply()
        {
            App.IniForDevice();
            using (new Device("1:SU232", "2:SU232", "5:SUHID"))
            using (var app = new App())
            {
                app.Search();
                // Search alone registers nothing, so the map stays empty until the registration
                // command's reply is taken in.
                Assert.Empty(Where(app.Map));
                app.Run("mnuDeviceMapSet");
                Assert.Equal(new[] { 1, 2, 5 }, Where(app.Map));
                // Item 2 is SU 2, whose icon key changes once the map holds it.
                Assert.Equal("SU232_eM", app.Do(() => ((ListView)App.Get(app.Main, "lvwSUs")).Items[2].ImageKey));
            }
        }

        [Fact]
        public void MapRegistrationWithoutADetectedMuIsRefused()
        {
            App.IniForDevice();
            using (new Device())
            using (var app = new App())
            {
                // Without Search the MU is not detected, and the refusal opens a message box, not
                // a command run, so Click is used instead of Run.
                app.Click("mnuDeviceMapSet");
                Assert.StartsWith("MUユニットが検出されていません", App.Answer());
            }
        }

        [Fact]
        public void RemovedSusAreDroppedAtTheNextMapRegistration()
        {
            App.IniForDevice();
            using (new Device("1:SU232", "2:SU232"))
            using (var app = new App())
            {
                app.Search();
                app.Run("mnuDeviceMapSet");
                // Removing SU 2 clears its Exist flag, so the next registration sends only ID 1,
                // and the reply lists only that ID.
                app.SelectSus(2);
                app.Do(app.Item("mnuSusRemoveDevice").PerformClick);
                Assert.False(app.Su(2).Exist);
                app.Run("mnuDeviceMapSet");
                Assert.Equal(new[] { 1 }, Where(app.Map));
            }
        }

        [Fact]
        public void MuParametersComeFromTheMuAndTheDialogsValuesGoBackToIt()
        {
            App.IniForDevice();
            using (new Device())
            using (var app = new App())
            {
                app.Search();
                var form = app.RunDialog<frmSettingMU232>("mnuMuParameterSet", "lvwMU");
                // 9600 and 180 are the MU232 factory values that the device starts with.
                Assert.Equal("9600", App.Ctl<ComboBox>(form, "cboBps").Text);
                Assert.Equal("180", App.Ctl<TextBox>(form, "txtBzrPcNonTim").Text);
                App.On(form, () =>
                {
                    App.Ctl<ComboBox>(form, "cboBps").Text = "38400";
                    App.Ctl<ComboBox>(form, "cboParity").Text = "Odd";
                    App.Ctl<RadioButton>(form, "rdoProcRcvCmd").Checked = true;
                    App.Ctl<TextBox>(form, "txtProcRcvReq").Text = @"\x05Q";
                    App.Ctl<TextBox>(form, "txtBzrPcNonTim").Text = "300";
                });
                App.Press(form, "btnSet");
                // Pressing btnSet starts the set command, and the dialog is then reopened to read
                // the values back from the device rather than from the form.
                app.WaitRun();

                form = app.RunDialog<frmSettingMU232>("mnuMuParameterSet", "lvwMU");
                Assert.Equal("38400", App.Ctl<ComboBox>(form, "cboBps").Text);
                Assert.Equal("Odd", App.Ctl<ComboBox>(form, "cboParity").Text);
                Assert.True(App.Ctl<RadioButton>(form, "rdoProcRcvCmd").Checked);
                // The query goes to the device as bytes and comes back in the same escape
                // notation.
                Assert.Equal(@"\x05Q", App.Ctl<TextBox>(form, "txtProcRcvReq").Text);
                Assert.Equal("300", App.Ctl<TextBox>(form, "txtBzrPcNonTim").Text);
                App.Press(form, "btnCancel");
            }
        }

        [Fact]
        public void Su232ParametersSetInBulkReachEverySelectedSu()
        {
            App.IniForDevice();
            using (new Device("1:SU232", "2:SU232"))
            using (var app = new App())
            {
                app.Search();
                app.SelectSus(1, 2);
                var form = app.RunDialog<frmSettingSU232>("mnuSusParameterSet");
                // The title lists the selected SU IDs as two-digit hex, "<01><02>".
                Assert.EndsWith("<01><02>", App.On(form, () => form.Text));
                App.On(form, () => App.Ctl<TextBox>(form, "txtBzrMuNonTim").Text = "300");
                App.Press(form, "btnSet");
                app.WaitRun();

                foreach (int id in new[] { 1, 2 })
                {
                    // Each SU is opened alone, so the value read back comes from that SU's own
                    // parameters.
                    app.SelectSus(id);
                    form = app.RunDialog<frmSettingSU232>("mnuSusParameterSet");
                    Assert.Equal("300", App.Ctl<TextBox>(form, "txtBzrMuNonTim").Text);
                    App.Press(form, "btnCancel");
                    App.WaitFor(() => !form.Visible);
                }
            }
        }

        [Fact]
        public void SuhidParametersGoBackToTheSu()
        {
            App.IniForDevice();
            using (new Device("5:SUHID"))
            using (var app = new App())
            {
                app.Search();
                app.SelectSus(5);
                var form = app.RunDialog<frmSettingSUHID>("mnuSusParameterSet");
                // The SUHID factory key_type of 0 shows as the rdoKeyJp choice.
                Assert.True(App.Ctl<RadioButton>(form, "rdoKeyJp").Checked);
                App.On(form, () => App.Ctl<RadioButton>(form, "rdoKeyUs").Checked = true);
                App.Press(form, "btnSet");
                app.WaitRun();

                form = app.RunDialog<frmSettingSUHID>("mnuSusParameterSet");
                Assert.True(App.Ctl<RadioButton>(form, "rdoKeyUs").Checked);
                App.Press(form, "btnCancel");
            }
        }

        [Fact]
        public void SuParametersRefuseAnEmptyAnUndetectedOrAMixedSelection()
        {
            App.IniForDevice();
            using (new Device("1:SU232", "5:SUHID"))
            using (var app = new App())
            {
                app.Search();
                // With no SU selected, the dialog is refused before any command is sent, and the
                // same happens for a selection that holds undetected ID 3 or that mixes an SU232
                // with an SUHID.
                app.SelectSus();
                app.Click("mnuSusParameterSet");
                Assert.Equal("SUデバイスが選択されていません。", App.Answer());
                app.SelectSus(1, 3);
                app.Click("mnuSusParameterSet");
                Assert.Equal("未検出のSUデバイスが選択されています。", App.Answer());
                app.SelectSus(1, 5);
                app.Click("mnuSusParameterSet");
                Assert.Equal("異なるSUデバイスが選択されています。", App.Answer());
            }
        }

        [Fact]
        public void MuRestartRestartsTheMu()
        {
            // This test and the following counter tests start with APL/Debug=True in the settings
            // file.
            App.IniForDevice("APL/Debug=True");
            using (new Device())
            using (var app = new App())
            {
                app.Search();
                // On a restart the device sets its counters back to zero.
                app.Run("mnuMuReset", "lvwMU");
                Assert.Equal("正常", app.Mu.LastResult);
                // A restarted unit counts from zero: only the status get itself.
                app.Run("mnuMuStatusGet", "lvwMU");
                // The device counts a command before it answers it, so the status get counts
                // itself and gives 1.
                Assert.Equal("1", app.Mu.Values["cmd_cnt"]);
            }
        }

        [Fact]
        public void MuStatusGetShowsTheCountersAndClearResetsThem()
        {
            App.IniForDevice("APL/Debug=True");
            using (new Device())
            using (var app = new App())
            {
                app.Search();
                app.Run("mnuMuStatusGet", "lvwMU");
                // The count includes the status get itself, so 3 means that two commands reached
                // the MU before it.
                Assert.Equal("3", app.Mu.Values["cmd_cnt"]);
                Assert.Equal("3", app.Status()["cmd_cnt"]);
                app.Run("mnuMuStatusClear", "lvwMU");
                app.Run("mnuMuStatusGet", "lvwMU");
                Assert.Equal("1", app.Mu.Values["cmd_cnt"]);
            }
        }

        [Fact]
        public void SuRestartReachesEverySelectedSu()
        {
            App.IniForDevice("APL/Debug=True");
            using (new Device("1:SU232", "2:SUHID"))
            using (var app = new App())
            {
                app.Search();
                app.SelectSus(1, 2);
                app.Run("mnuSusReset");
                foreach (int id in new[] { 1, 2 })
                {
                    app.SelectSus(id);
                    app.Run("mnuSusStatusGet");
                    // Both an SU232 and an SUHID show 1 after the restart, so the restart reached
                    // each selected SU.
                    Assert.Equal("1", app.Su(id).Values["cmd_cnt"]);
                }
            }
        }

        [Fact]
        public void SuStatusGetShowsTheCountersAndClearResetsThem()
        {
            App.IniForDevice("APL/Debug=True");
            using (new Device("1:SU232"))
            using (var app = new App())
            {
                app.Search();
                // Each run is given its selection afresh here.
                app.SelectSus(1);
                app.Run("mnuSusStatusGet");
                // One command from Search plus the status get gives 2.
                Assert.Equal("2", app.Su(1).Values["cmd_cnt"]);
                app.SelectSus(1);
                app.Run("mnuSusStatusClear");
                // The progress bar's text names the clear command that just ran.
                Assert.Equal("ステータスクリア", app.Do(() => ((Control)App.Get(app.Main, "pbarStatus")).Text));
                app.SelectSus(1);
                app.Run("mnuSusStatusGet");
                Assert.Equal("1", app.Su(1).Values["cmd_cnt"]);
            }
        }

        [Fact]
        public void MessageGetShowsTheMusOldestMessageThenThatThereIsNone()
        {
            App.IniForDevice("APL/Debug=True");
            using (new Device(@"FFFF=\x02A\x10B\\C\r"))
            using (var app = new App())
            {
                app.Search();
                // The queued message is 7 bytes, and 7 * 100 / 1024 gives 0, so the status shows
                // 0% with a count of 1.
                Assert.Equal("0%(1)", app.Status()["蓄積メッセージ"]);
                var form = app.RunDialog<frmMsgRcv>("mnuMuMessageGet", "lvwMU");
                // The message holds a DLE byte (0x10), which the line must double and the program
                // must undouble to show it intact.
                Assert.Equal("\u0002A\u0010B\\C\r", App.Ctl<TextBox>(form, "txtAsc").Text);
                // The escaped view writes CR as \x0d and doubles the backslash.
                Assert.Equal(@"\x02A\x10B\\C\x0d", App.Ctl<TextBox>(form, "txtEsc").Text);
                App.Press(form, "btnOk");
                App.WaitFor(() => !form.Visible);

                app.Run("mnuMuMessageGet", "lvwMU");
                // With an empty queue the reply carries the "no message" error code, which counts
                // as normal: the status shows "メッセージ無し" and no dialog opens.
                Assert.Equal("正常:メッセージ無し", app.Status()["通信状態"]);
                Assert.Null(App.OpenForm<frmMsgRcv>());
            }
        }
    }
}
