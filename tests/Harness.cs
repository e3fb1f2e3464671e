using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// One serial line (/dev/ttyUSB0) and one program at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MultiReaderSystem.Tests
{
    /// <summary>
    /// The program started as a user starts it (Program.Main on a UI thread of its own), with
    /// ways to reach its windows from the test thread.
    /// </summary>
    sealed class App : IDisposable
    {
        public static readonly string Root = _FindRoot(AppDomain.CurrentDomain.BaseDirectory);
        public const string PORT = "/dev/ttyUSB0";

        public readonly frmMain Main;
        public readonly Thread Thread;
        private readonly SemaphoreSlim _runs = new SemaphoreSlim(0);
        private readonly Control _pump;

        static App()
        {
            // The settings file of the tests lives apart from the user's.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "mrs-tests"));
        }

        private static string _FindRoot(string dir)
        {
            while (!File.Exists(Path.Combine(dir, "stubs", "device.sh"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }

        /// <summary>Starts from an empty settings file holding only "Section/Key=Value" entries.</summary>
        public static void Ini(params string[] entries)
        {
            File.Delete(clsIniFile.Name);
            foreach (string entry in entries)
            {
                int slash = entry.IndexOf('/'), eq = entry.IndexOf('=');
                clsIniFile.Write(entry.Substring(0, slash), entry.Substring(slash + 1, eq - slash - 1), entry.Substring(eq + 1));
            }
        }

        /// <summary>The settings a device job needs: the stand-in's port and a short splash.</summary>
        public static void IniForDevice(params string[] more)
        {
            Ini(new[] { "COM SETTING/Com=" + PORT, "APL/Splash interval=1" }.Concat(more).ToArray());
        }

        /// <summary>
        /// Under Mono a UI thread waiting for X events can miss the wake-up of an Invoke from
        /// another thread; a running timer makes its loop look at its queue every 50 ms.
        /// </summary>
        private static void KeepAwake()
        {
            new System.Windows.Forms.Timer { Interval = 50, Enabled = true };
        }

        /// <summary>Ends a process of the line with TERM, so that socat takes its links away.</summary>
        public static void Stop(Process process)
        {
            Process.Start("kill", "-TERM " + process.Id).WaitForExit();
            process.WaitForExit(5000);
            WaitFor(() => !File.Exists(PORT));
        }

        private static Thread _ui;

        /// <summary>
        /// Starts a UI thread once the one before has ended: Mono's X11 driver does not keep two
        /// apart reliably.
        /// </summary>
        private static Thread _StartUi(Action run)
        {
            if (_ui != null) _ui.Join(10000);
            _ui = new Thread(() => { KeepAwake(); run(); });
            _ui.SetApartmentState(ApartmentState.STA);
            _ui.Start();
            return _ui;
        }

        /// <summary>Shows a dialog modally on a UI thread of its own and returns it once shown.</summary>
        public static T Open<T>(Func<T> create) where T : Form
        {
            T form = null;
            _StartUi(() => { form = create(); form.ShowDialog(); });
            return WaitFor(() => form != null && Shown(form) ? form : null);
        }

        /// <summary>Clicks a button or label of a form and waits for its handler.</summary>
        public static void Press(Form form, string control)
        {
            On(form, () => _Click(form, control));
        }

        /// <summary>
        /// Clicks without waiting, for a handler that opens a modal box. (Under Mono a later Invoke
        /// may run before this.)
        /// </summary>
        public static void PressLater(Form form, string control)
        {
            form.BeginInvoke(new Action(() => _Click(form, control)));
        }

        private static void _Click(Form form, string control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Get(form, control), new object[] { EventArgs.Empty });
        }

        public static Thread StartProgram()
        {
            var main = typeof(frmMain).Assembly.GetType("MultiReaderSystem.Program")
                .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            return _StartUi(() => main.Invoke(null, null));
        }

        public App(Thread started = null)
        {
            Thread = started ?? StartProgram();
            Main = WaitFor(() => OpenForm<frmMain>(), 20);
            // A window of the UI thread that outlives the main one, for ending the thread's loop.
            _pump = Do(() => { var c = new Control(); c.CreateControl(); return c; });
            ((clsProtocol)Get(Main, "_proc")).EvntExit += (s, e) => _runs.Release();
        }

        public static T WaitFor<T>(Func<T> probe, double seconds = 10)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (true)
            {
                T value = probe();
                if (!EqualityComparer<T>.Default.Equals(value, default(T))) return value;
                if (DateTime.Now > end) throw new TimeoutException("waited " + seconds + " s");
                Thread.Sleep(20);
            }
        }

        public static T OpenForm<T>() where T : Form
        {
            return Application.OpenForms.Cast<Form>().ToArray().OfType<T>().FirstOrDefault(Shown);
        }

        /// <summary>
        /// Shown, with a window that its thread owns. Mono gives a window its handle before it
        /// notes the owning thread, and an Invoke in between runs on the caller's thread.
        /// </summary>
        public static bool Shown(Form form)
        {
            return form.Visible && form.IsHandleCreated && form.InvokeRequired;
        }

        public static object Get(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public T Do<T>(Func<T> f) { return (T)Main.Invoke(f); }
        public void Do(Action a) { Main.Invoke(a); }
        public void Post(Action a) { Main.BeginInvoke(a); }
        public T Field<T>(string name) { return Do(() => (T)Get(Main, name)); }
        public ToolStripMenuItem Item(string name) { return Field<ToolStripMenuItem>(name); }
        public clsDevice Mu { get { return Field<clsDevice>("_mu"); } }
        public clsDevice Su(int id) { return Field<clsDevice[]>("_sus")[id]; }
        public bool[] Map { get { return Do(() => ((bool[])Get(Main, "_map")).ToArray()); } }

        /// <summary>Clicks a menu item as a user would, the list it acts on focused first.</summary>
        public void Click(string item, string focus = null)
        {
            Post(() =>
            {
                if (focus != null) ((Control)Get(Main, focus)).Focus();
                ((ToolStripMenuItem)Get(Main, item)).PerformClick();
            });
        }

        /// <summary>Waits for the end of one command run and for the window to take it in.</summary>
        public void WaitRun(double seconds = 15)
        {
            Assert.True(_runs.Wait(TimeSpan.FromSeconds(seconds)), "no command run ended");
            Do(() => { });
        }

        public void Run(string item, string focus = null)
        {
            Click(item, focus);
            WaitRun();
        }

        /// <summary>Runs a menu item whose reply opens a dialog, and returns the dialog.</summary>
        public T RunDialog<T>(string item, string focus = null) where T : Form
        {
            Run(item, focus);
            return WaitFor(() => OpenForm<T>());
        }

        public void Search() { Run("mnuDeviceSearch"); }

        public void SelectSus(params int[] ids)
        {
            Do(() =>
            {
                var list = (ListView)Get(Main, "lvwSUs");
                list.Focus();
                foreach (ListViewItem item in list.Items) item.Selected = ids.Contains(item.Index);
            });
        }

        /// <summary>The name/value rows of the status panel.</summary>
        public Dictionary<string, string> Status()
        {
            return Do(() => ((ListView)Get(Main, "lvwStatus")).Items.Cast<ListViewItem>()
                .GroupBy(i => i.Text).ToDictionary(g => g.Key, g => g.Last().SubItems[1].Text));
        }

        /// <summary>Runs f on the thread of the form it reads or changes.</summary>
        public static T On<T>(Control c, Func<T> f) { return (T)c.Invoke(f); }
        public static void On(Control c, Action a) { c.Invoke(a); }
        public static T Ctl<T>(Form form, string name) { return On(form, () => (T)Get(form, name)); }

        /// <summary>Waits for a message box, answers it and returns its text.</summary>
        public static string Answer(DialogResult answer = DialogResult.OK, double seconds = 10)
        {
            var box = WaitFor(() => Application.OpenForms.Cast<Form>().ToArray()
                .FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && Shown(f)), seconds);
            string text = On(box, () =>
            {
                var buttons = (Button[])Get(box, "buttons");
                // Mono's buttons carry their answer in their text, not in DialogResult.
                buttons.First(b => b != null && b.Text == answer.ToString()).PerformClick();
                return (string)Get(box, "msgbox_text");
            });
            // The box's loop unwinds before the program goes on.
            WaitFor(() => !box.Visible);
            Thread.Sleep(200);
            return text;
        }

        public static bool MessageBoxShown()
        {
            return Application.OpenForms.Cast<Form>().ToArray().Any(f => f.GetType().Name == "MessageBoxForm");
        }

        /// <summary>
        /// Posts WM_QUIT to the UI thread. Mono's own Application.ExitThread posts it to the main
        /// window, and drops it once that window is gone.
        /// </summary>
        private void _Quit()
        {
            var xplatUI = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI");
            var msg = typeof(Form).Assembly.GetType("System.Windows.Forms.Msg");
            xplatUI.GetMethod("PostMessage", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static)
                .Invoke(null, new object[] { _pump.Handle, Enum.ToObject(msg, 0x0012), IntPtr.Zero, IntPtr.Zero });
        }

        /// <summary>
        /// Ends the program as closing its window does, closing any dialog left open first. Should
        /// the window close while a message box's loop still unwinds (Mono's nested loop then takes
        /// the quit message), the thread's loop is ended.
        /// </summary>
        public void Dispose()
        {
            for (int i = 0; i < 20 && Thread.IsAlive; i++)
            {
                // A dialog's loop that still unwinds would take the main window's quit message.
                Thread.Sleep(300);
                var top = Application.OpenForms.Cast<Form>().ToArray().LastOrDefault(Shown);
                var buttons = top == null ? null : top.GetType().GetField("buttons", BindingFlags.NonPublic | BindingFlags.Instance);
                // A message box ends through one of its buttons.
                Action close = top == null ? _Quit
                    : buttons == null ? top.Close : new Action(((Button[])buttons.GetValue(top))[0].PerformClick);
                _pump.BeginInvoke(close);
                Thread.Join(300);
            }
            Assert.False(Thread.IsAlive, "the program did not end");
        }
    }

    /// <summary>The reader system stand-in (stubs/device.sh) behind /dev/ttyUSB0.</summary>
    sealed class Device : IDisposable
    {
        private readonly Process _process;

        public Device(params string[] args)
        {
            var info = new ProcessStartInfo("bash", string.Join(" ", new[] { Path.Combine(App.Root, "stubs", "device.sh") }
                .Concat(args).Select(a => "'" + a + "'")))
            { UseShellExecute = false, RedirectStandardOutput = true };
            _process = Process.Start(info);
            Assert.Equal("ready", _process.StandardOutput.ReadLine());
        }

        public void Dispose()
        {
            App.Stop(_process);
        }
    }

    /// <summary>
    /// A line whose device end the test answers itself, for replies the stand-in never gives:
    /// none at all, or one that belongs to another command.
    /// </summary>
    sealed class Line : IDisposable
    {
        private readonly Process _socat;
        private readonly FileStream _out;
        private readonly BlockingCollection<clsPacket> _commands = new BlockingCollection<clsPacket>();

        public Line()
        {
            string end = Path.Combine(Path.GetTempPath(), "mrs-test-line");
            _socat = Process.Start(new ProcessStartInfo("socat",
                "pty,raw,echo=0,link=" + App.PORT + " pty,raw,echo=0,link=" + end) { UseShellExecute = false });
            App.WaitFor(() => File.Exists(end) && File.Exists(App.PORT));
            var input = new FileStream(end, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            _out = new FileStream(end, FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
            new Thread(() =>
            {
                // One frame: DLE STX, data with DLE doubled, DLE ETX, then the BCC byte.
                var frame = new List<byte>();
                bool dle = false, bcc = false;
                int b;
                try
                {
                    while ((b = input.ReadByte()) >= 0)
                    {
                        frame.Add((byte)b);
                        if (bcc)
                        {
                            _commands.Add(new clsPacket(frame.ToArray()));
                            frame.Clear();
                            bcc = false;
                        }
                        else if (dle)
                        {
                            dle = false;
                            bcc = b == clsPacket.ETX;
                        }
                        else dle = b == clsPacket.DLE;
                    }
                }
                catch (IOException) { }
            }) { IsBackground = true }.Start();
        }

        /// <summary>The next command the program sends, or null within the time.</summary>
        public clsPacket Next(double seconds = 5)
        {
            clsPacket packet;
            return _commands.TryTake(out packet, TimeSpan.FromSeconds(seconds)) ? packet : null;
        }

        /// <summary>Answers as the unit id would: ACK, error 0, then the key:value text.</summary>
        public void Reply(ushort id, byte cmd, string text)
        {
            var data = new List<byte> { id == clsValues.MU_ID ? clsPacket.INF_MU_RET : clsPacket.INF_SU_RET };
            data.AddRange(BitConverter.GetBytes(id));
            data.AddRange(new byte[] { 0x06, cmd, 0 });
            data.AddRange(Encoding.ASCII.GetBytes(text));
            var frame = new List<byte> { clsPacket.DLE, clsPacket.STX };
            foreach (byte b in data)
            {
                if (b == clsPacket.DLE) frame.Add(b);
                frame.Add(b);
            }
            byte bcc = (byte)frame.Skip(2).Sum(x => x);
            frame.AddRange(new[] { clsPacket.DLE, clsPacket.ETX, bcc });
            _out.Write(frame.ToArray(), 0, frame.Count);
            _out.Flush();
        }

        public void Dispose()
        {
            App.Stop(_socat);
        }
    }
}
