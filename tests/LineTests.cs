/*
 * Drives the program's device search and later commands over a serial line whose replies each test
 * scripts by hand, to cover a reply that is missing or comes from another unit. AnswerSearch walks
 * the search packets in the order the program sends them: the MU first, then SU 00, then command
 * 49. Each test first writes settings, then opens the line and then the program, and it waits for
 * a run to end before checking what the run left behind.
 */
using System.Windows.Forms;
using Xunit;

namespace MultiReaderSystem.Tests
{
    /// <summary>Replies the stand-in never gives: none at all, or another command's.</summary>
    public class LineTests
    {
        /// <summary>
        /// The MU's reply body to command 0. The search must get it before it moves on to SU 00.
        /// </summary>
        const string MU_HELLO = "type:MU232,version:1.00,term:0,msg_area:0,msg_cnt:0,";

        /// <summary>A search of the MU and SU 00 (Max ID 0): the MU answers, SU 00 as given.</summary>
        static void AnswerSearch(Line line, System.Action<clsPacket> su00)
        {
            Assert.True(line.Next().MU);
            line.Reply(clsValues.MU_ID, 0, MU_HELLO);
            su00(line.Next());
            Assert.Equal(49, line.Next().CMD_NO);
            line.Reply(clsValues.MU_ID, 49, "");
        }

        [Fact]
        public void AnotherUnitsLateReplyIsNotTakenAsTheAnswer()
        {
            App.IniForDevice("APL/Max ID=0");
            using (var line = new Line())
            using (var app = new App())
            {
                app.Click("mnuDeviceSearch");
                // SU 00 stays silent while the MU's hello comes once more.
                AnswerSearch(line, hello => line.Reply(clsValues.MU_ID, 0, MU_HELLO));
                app.WaitRun();
                Assert.False(app.Su(0).Exist);
                Assert.Equal("異常:無応答(MU)", app.Su(0).LastResult);
                Assert.True(app.Mu.Exist);
            }
        }

        [Fact]
        public void ACommandWithoutReplyIsReportedWithItsUnitAndNumber()
        {
            App.IniForDevice("APL/Max ID=0");
            using (var line = new Line())
            using (var app = new App())
            {
                app.Click("mnuDeviceSearch");
                AnswerSearch(line, hello => { });
                app.WaitRun();
                // A silent SU during the search does not raise a message box. Only the later MU
                // command does.
                Assert.False(App.MessageBoxShown());

                // Resetting the MU from its list sends command 1, which is never answered. The
                // message then names the unit and the zero-padded command number.
                app.Click("mnuMuReset", "lvwMU");
                Assert.Equal(1, line.Next().CMD_NO);
                Assert.Equal("コマンド応答がありません。\r\nMU:Command01", App.Answer());
                app.WaitRun();
            }
        }

        [Fact]
        public void CancelEndsARunWithoutItsRemainingCommands()
        {
            App.IniForDevice();
            using (var line = new Line())
            using (var app = new App())
            {
                app.Click("mnuDeviceSearch");
                // With default settings the test answers only the MU. SU 00's packet is read but
                // left unanswered, so the run is still waiting when Cancel is pressed.
                Assert.True(line.Next().MU);
                line.Reply(clsValues.MU_ID, 0, MU_HELLO);
                Assert.Equal(0, line.Next().ID);
                var cancel = app.Field<Button>("btnCancel");
                App.WaitFor(() => app.Do(() => cancel.Visible));
                app.Do(cancel.PerformClick);
                // Well before the 3 s that SU 00's command waits for its reply.
                app.WaitRun(2);
                // No packet follows the cancel, so the run's remaining commands were dropped and
                // not just delayed.
                Assert.Null(line.Next(1));
                Assert.False(app.Do(() => cancel.Visible));
            }
        }
    }
}
