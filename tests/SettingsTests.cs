/*
 * Checks the settings store and the system settings dialog. It first reads and writes sections and
 * keys directly, then checks that values set in the dialog come back when it opens again. Last, it
 * follows the menu path, where pressing Set asks about a restart: Yes saves the setting and ends
 * the program's thread, while No saves nothing and leaves both the dialog and the program running.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MultiReaderSystem.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void AWrittenValueIsReadBackASecondWriteReplacesItAndWhatIsMissingReadsEmpty()
        {
            App.Ini();
            // With no arguments, App.Ini leaves no settings file, so the first read below runs
            // against a missing file and returns empty.
            Assert.False(File.Exists(clsIniFile.Name));
            Assert.Equal("", clsIniFile.Read("APL", "Max ID"));
            clsIniFile.Write("APL", "Max ID", "7");
            clsIniFile.Write("COM SETTING", "Com", "/dev/ttyS0");
            Assert.Equal("7", clsIniFile.Read("APL", "Max ID"));
            // Writing a key a second time replaces its value and leaves the other section's key
            // unchanged.
            clsIniFile.Write("APL", "Max ID", "12");
            Assert.Equal("12", clsIniFile.Read("APL", "Max ID"));
            Assert.Equal("/dev/ttyS0", clsIniFile.Read("COM SETTING", "Com"));
            Assert.Equal("", clsIniFile.Read("APL", "Debug"));
            // A key name that exists only in APL reads empty under another section, so each key is
            // looked up within its own section.
            Assert.Equal("", clsIniFile.Read("Window Location", "Max ID"));
        }

        [Fact]
        public void SystemSettingsSaveThePortAndHighestIdThatTheNextDialogShows()
        {
            App.Ini();
            // The line's link puts the stand-in's port in the list beside the machine's own.
            using (new Line())
            {
                var form = App.Open(() => new frmSystemSetting(false));
                App.On(form, () =>
                {
                    App.Ctl<ComboBox>(form, "cboCom").Text = App.PORT;
                    App.Ctl<NumericUpDown>(form, "numIds").Value = 9;
                });
                App.Press(form, "btnSet");
                // Set hides the dialog once it has saved. The second dialog is opened only after
                // that, so it reads the saved values.
                App.WaitFor(() => !form.Visible);

                form = App.Open(() => new frmSystemSetting(false));
                Assert.Equal(App.PORT, App.Ctl<ComboBox>(form, "cboCom").Text);
                Assert.Equal(9, App.Ctl<NumericUpDown>(form, "numIds").Value);
                App.Press(form, "btnCancel");
            }
        }

        /// <summary>File > システム設定..., highest ID 5, Set: the restart question comes up.</summary>
        static frmSystemSetting SetHighestIdFromTheMenu(App app)
        {
            app.Click("mnuSystemSetting");
            var form = App.WaitFor(() => App.OpenForm<frmSystemSetting>());
            App.On(form, () => App.Ctl<NumericUpDown>(form, "numIds").Value = 5);
            // PressLater is used because Set raises the restart question. That question has to be
            // answered by the caller and not inside this call.
            App.PressLater(form, "btnSet");
            return form;
        }

        [Fact]
        public void SystemSettingsFromTheMenuSaveOnYesAndCloseTheMainWindow()
        {
            App.IniForDevice("APL/Max ID=31");
            using (new Device())
            using (var app = new App())
            {
                SetHighestIdFromTheMenu(app);
                Assert.Equal("この操作には、アプリケーションの再起動が必要です。よろしいですか？", App.Answer(DialogResult.Yes));
                // Yes closes the main window, so the program's thread ends. Only after that is the
                // new highest ID checked in the file.
                Assert.True(app.Thread.Join(10000));
                Assert.Equal("5", clsIniFile.Read("APL", "Max ID"));
            }
        }

        [Fact]
        public void NoToTheRestartQuestionKeepsTheDialogOpenAndSavesNothing()
        {
            App.IniForDevice("APL/Max ID=31");
            using (new Device())
            using (var app = new App())
            {
                var form = SetHighestIdFromTheMenu(app);
                App.Answer(DialogResult.No);
                // An empty action run on the program's thread makes sure the No has been handled
                // before the dialog's visibility is read.
                app.Do(() => { });
                Assert.True(App.On(form, () => form.Visible));
                Assert.Equal("31", clsIniFile.Read("APL", "Max ID"));
                App.Press(form, "btnCancel");
                App.WaitFor(() => !form.Visible);
                // Cancel closes only the dialog. The program keeps running.
                Assert.True(app.Thread.IsAlive);
            }
        }
    }
}
