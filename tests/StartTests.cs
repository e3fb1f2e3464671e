/*
 * Starts the program against a device on the configured port and checks what it shows first. The
 * splash comes before the main window, unit rows past the highest ID are greyed out, and a port
 * that fails to open leads to the settings dialog. It also checks that the window rectangle is
 * saved on exit and restored on the next start, and what the About box shows. Settings are written
 * before each start, since the program reads them while starting.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MultiReaderSystem.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheSplashThenTheMainWindowOnThePortOfTheSettings()
        {
            App.IniForDevice("APL/Max ID=7");
            using (new Device())
            {
                var thread = App.StartProgram();
                var splash = App.WaitFor(() => App.OpenForm<frmAbout>());
                Assert.Equal(FormBorderStyle.None, App.On(splash, () => splash.FormBorderStyle));
                using (var app = new App(thread))
                {
                    Assert.Equal(App.PORT, app.Do(() => ((Label)App.Get(app.Main, "lblCom")).Text));
                    var items = app.Do(() => ((ListView)App.Get(app.Main, "lvwSUs")).Items.Cast<ListViewItem>().ToArray());
                    Assert.Equal(32, items.Length);
                    // With Max ID 7 the list still has 32 rows. Only rows 8 through 31 (Range(8,
                    // 24)) are drawn in LightPink, which marks them as beyond the highest ID.
                    Assert.Equal(Enumerable.Range(8, 24), Enumerable.Range(0, 32).Where(i => items[i].ForeColor == Color.LightPink));
                    // The status and message items are for debug mode only.
                    Assert.False(app.Do(() => app.Item("mnuMuStatusGet").Available || app.Item("mnuSusStatusClear").Available
                        || app.Item("mnuMuMessageGet").Available));
                }
            }
        }

        [Fact]
        public void APortThatDoesNotOpenAsksForSettingsAndCancelEndsTheProgramSilently()
        {
            App.Ini("COM SETTING/Com=/dev/ttyUSB9", "APL/Splash interval=1");
            var thread = App.StartProgram();
            // Splash interval 1 shortens the wait before the port is tried. The settings dialog
            // then appears in place of the main window.
            var form = App.WaitFor(() => App.OpenForm<frmSystemSetting>(), 20);
            App.Press(form, "btnCancel");
            // A message box would keep the program's thread waiting.
            Assert.True(thread.Join(10000));
        }

        [Theory]
        [InlineData()]
        [InlineData("Window Location/Left=5000", "Window Location/Top=0", "Window Location/Width=700", "Window Location/Height=600")]
        public void WithoutASavedRectangleOnAScreenTheWindowOpensCentred(params string[] saved)
        {
            App.IniForDevice(saved);
            using (new Device())
            using (var app = new App())
            {
                var screen = Screen.PrimaryScreen.Bounds;
                var bounds = app.Do(() => app.Main.Bounds);
                Assert.Equal(FormStartPosition.CenterScreen, app.Do(() => app.Main.StartPosition));
                Assert.InRange(bounds.Width, 400, screen.Width);
                Assert.InRange(bounds.Height, 400, screen.Height);
                // The tolerance of ±2 allows for rounding when odd sizes are halved.
                Assert.InRange(bounds.Left + bounds.Width / 2 - screen.Width / 2, -2, 2);
                Assert.InRange(bounds.Top + bounds.Height / 2 - screen.Height / 2, -2, 2);
            }
        }

        [Fact]
        public void ExitSavesTheWindowRectangleAndTheNextStartRestoresIt()
        {
            App.IniForDevice();
            var rect = new Rectangle(100, 80, 700, 600);
            using (new Device())
            {
                using (var app = new App())
                {
                    app.Do(() => app.Main.Bounds = rect);
                    app.Click("mnuExit");
                    // The rectangle is written out as part of exiting, so it is checked only after
                    // the program's thread has ended.
                    Assert.True(app.Thread.Join(10000));
                }
                Assert.Equal("700", clsIniFile.Read("Window Location", "Width"));
                using (var app = new App())
                {
                    // The second start reads the saved rectangle and restores all four of its
                    // values exactly.
                    Assert.Equal(rect, app.Do(() => app.Main.Bounds));
                }
            }
        }

        [Fact]
        public void AboutShowsTheAssemblyVersion()
        {
            App.IniForDevice();
            using (new Device())
            using (var app = new App())
            {
                app.Click("mnuAbout");
                var about = App.WaitFor(() => App.OpenForm<frmAbout>());
                Assert.Equal("Ver.1.0.0.0", App.Ctl<Label>(about, "lblVersion").Text);
                Assert.NotNull(App.Ctl<PictureBox>(about, "picIcon").Image);
                // The same form served as the borderless splash. Opened from the menu it has a
                // border.
                Assert.NotEqual(FormBorderStyle.None, App.On(about, () => about.FormBorderStyle));
            }
        }
    }
}
