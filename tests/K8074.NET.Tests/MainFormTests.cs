/*
 * Tests the main window end to end by launching the program's entry point and running each test
 * body inside its message loop from a one-shot timer. Helpers find controls by name, type a port
 * name, click buttons, answer message boxes by polling for a second open form, and pump events so
 * the window's own timers can run. The port is a per-test temporary file in which each command
 * arrives as a line. Lines reads it back, and OpenPorts counts this process's descriptors on it
 * through /proc.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace K8074.NET.Tests
{
    /// <summary>
    /// Starts the program through its entry point and drives its main window by its own controls,
    /// with the port box set to a temporary file, where the stand-in for K8074.dll writes each
    /// command as a line.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// A fresh empty file for each test instance, used both as the port name typed into the
        /// window and as the log the tests read back.
        /// </summary>
        private readonly string port = Path.GetTempFileName();
        /// <summary>
        /// Set by Run's first timer tick, so the helpers below work only inside a Run body.
        /// </summary>
        private MainForm form;

        public void Dispose()
        {
            // xUnit builds and disposes a new instance for each test, so each test's file is
            // removed when it ends.
            File.Delete(port);
        }

        /// <summary>
        /// Runs body inside the program's message loop once the main window is shown, then closes
        /// the window, which ends the program.
        /// </summary>
        private void Run(Action body)
        {
            // Captured rather than left to escape the tick, where it would surface inside the
            // program's message loop; rethrowing after the loop keeps the original stack trace.
            ExceptionDispatchInfo failure = null;
            // The tick can only fire once the entry point below is pumping messages, so the body
            // runs after the window exists.
            var start = new System.Windows.Forms.Timer { Interval = 1 };
            start.Tick += (s, e) =>
            {
                start.Stop();
                form = Application.OpenForms.OfType<MainForm>().Single();
                try { body(); }
                catch (Exception ex) { failure = ExceptionDispatchInfo.Capture(ex); }
                // Closed even when the body failed, so the entry point returns and the test does
                // not hang.
                form.Close();
            };
            start.Start();
            typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);
            start.Dispose();
            failure?.Throw();
        }

        private T Find<T>(string name) where T : Control
        {
            // Searches all nested controls; Single fails when the name matches none or several.
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// A button of the form by its name, or, given its text, one that the form built in that
        /// group for the relay.
        /// </summary>
        private Button Button(string name, string text = null, int relay = 0)
        {
            if (text == null)
                return Find<Button>(name);
            // Relay buttons are told apart by caption and Tag, which must hold a boxed int; for
            // example, grpOnOff's "0" button with Tag 6 clears relay 6.
            return Find<GroupBox>(name).Controls.OfType<Button>().Single(b => b.Text == text && (int)b.Tag == relay);
        }

        private ComboBox Address => Find<ComboBox>("cbAddress");

        private string[] Lines()
        {
            // The file starts empty, so a port the window never wrote to gives an empty array.
            return File.ReadAllLines(port);
        }

        private void Connect(string portName)
        {
            // Typed as text rather than picked from the list, so any path or an empty name can be
            // tried.
            Find<ComboBox>("cbPort").Text = portName;
            Button("btnConnect").PerformClick();
        }

        private void AssertConnected(bool connected)
        {
            // Connected means Connect hidden, Disconnect shown, the port box locked, and the
            // groups and emergency stop enabled; disconnected is the reverse.
            Assert.Equal(!connected, Button("btnConnect").Visible);
            Assert.Equal(connected, Button("btnDisconnect").Visible);
            Assert.Equal(!connected, Find<ComboBox>("cbPort").Enabled);
            foreach (var name in new[] { "grpOnOff", "grpToggle", "grpMomentary", "grpAddress", "btnEmergencyStop" })
                Assert.Equal(connected, Find<Control>(name).Enabled);
        }

        /// <summary>
        /// Runs open, answering the message box that it opens; returns the box's caption.
        /// </summary>
        private string Answer(DialogResult answer, Action open)
        {
            string caption = null;
            var timer = new System.Windows.Forms.Timer { Interval = 10 };
            timer.Tick += (s, e) =>
            {
                // Any open form other than the main window is taken to be the box that open
                // showed.
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                if (box == null)
                    return;
                // Stopped before answering, so only the first box is answered.
                timer.Stop();
                caption = box.Text;
                box.DialogResult = answer;
            };
            timer.Start();
            // The timer can tick during this call only because the box runs a nested message loop.
            open();
            timer.Dispose();
            return caption;
        }

        private static void Pump(int milliseconds)
        {
            var until = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < until)
            {
                // Lets the window's own timers tick while the test holds the UI thread; the sleep
                // avoids a busy spin.
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Raises the button's MouseDown or MouseUp as a left click on it would.
        /// </summary>
        private static void Mouse(string raise, Button button)
        {
            // These methods are protected, hence reflection; PerformClick raises neither event,
            // and the point 5,5 lies inside the button.
            typeof(Control).GetMethod(raise, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(button, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
        }

        [DllImport("K8074.dll")]
        private static extern int OpenDevice(string portName);

        [DllImport("K8074.dll")]
        private static extern void CloseDevice(int deviceId);

        [DllImport("libc")]
        private static extern int readlink(string path, byte[] buffer, int size);

        /// <summary>
        /// How many descriptors of this process have the port file open.
        /// </summary>
        private int OpenPorts()
        {
            // Reused for every link; readlink writes no terminator, so only the returned length is
            // decoded, and a negative result is skipped.
            var buffer = new byte[4096];
            // Each entry here links to what that descriptor has open, so links equal to the
            // temporary path count the port's open handles.
            return Directory.GetFileSystemEntries("/proc/self/fd").Count(fd =>
            {
                int length = readlink(fd, buffer, buffer.Length);
                return length > 0 && Encoding.UTF8.GetString(buffer, 0, length) == port;
            });
        }

        [Fact]
        public void StartShowsTheWindowDisconnectedWithAddresses1To255()
        {
            Run(() =>
            {
                Assert.Equal("K8074  USB to RF remote control transmitter", form.Text);
                Assert.NotNull(Find<PictureBox>("pictureBox1").Image);
                foreach (var list in new[] { Address, Find<ComboBox>("cbNewAddress") })
                {
                    // Index i holds address i + 1, so index 4 used below means address 5.
                    Assert.Equal(Enumerable.Range(1, 255).Select(i => i.ToString()), list.Items.Cast<string>());
                    Assert.Equal(0, list.SelectedIndex);
                }
                AssertConnected(false);
            });
        }

        [Fact]
        public void ConnectOpensThePortAndEnablesTheGroups()
        {
            Run(() =>
            {
                Connect(port);
                Assert.Equal(1, OpenPorts());
                AssertConnected(true);
            });
        }

        [Fact]
        public void ConnectToAPortThatCannotOpenSaysSoAndStaysDisconnected()
        {
            Run(() =>
            {
                // An empty port name cannot be opened, so the window shows a box captioned
                // Connect.
                Assert.Equal("Connect", Answer(DialogResult.OK, () => Connect("")));
                AssertConnected(false);
            });
        }

        [Fact]
        public void DisconnectClosesThePortAndAllowsConnectingAgain()
        {
            Run(() =>
            {
                Connect(port);
                Button("btnDisconnect").PerformClick();
                Assert.Equal(0, OpenPorts());
                AssertConnected(false);
                Connect(port);
                Button("btnEmergencyStop").PerformClick();
                // A single line shows that connecting, disconnecting and reconnecting wrote
                // nothing themselves.
                Assert.Equal(new[] { "EmergencyStop" }, Lines());
            });
        }

        [Fact]
        public void ClosingTheWindowClosesThePort()
        {
            Run(() => Connect(port));
            // Checked after Run returns, once the window has closed.
            Assert.Equal(0, OpenPorts());
        }

        [Fact]
        public void ClosingTheWindowAfterDisconnectLeavesAHandleOpenedSinceAlone()
        {
            int other = 0;
            Run(() =>
            {
                Connect(port);
                Button("btnDisconnect").PerformClick();
                other = OpenDevice(port);
            });
            // Counted before CloseDevice so it shows what closing the window left open; the handle
            // is released even if the assertion then fails.
            int open = OpenPorts();
            CloseDevice(other);
            Assert.Equal(1, open);
        }

        [Theory]
        [InlineData("grpOnOff", "3", 3, "SetRelay 5 3")]
        [InlineData("grpOnOff", "0", 6, "ClearRelay 5 6")]
        [InlineData("btnSetAll", null, 0, "SendByte 5 255")]
        [InlineData("btnClearAll", null, 0, "SendByte 5 0")]
        [InlineData("grpToggle", "8", 8, "ToggleRelay 5 8")]
        [InlineData("btnEmergencyStop", null, 0, "EmergencyStop")]
        [InlineData("btnShowAddr", null, 0, "DisplayAddress")]
        public void EachButtonSendsItsCommandToTheChosenAddress(string name, string text, int relay, string line)
        {
            Run(() =>
            {
                Connect(port);
                // Address 5, the first number in each expected line.
                Address.SelectedIndex = 4;
                Button(name, text, relay).PerformClick();
                Assert.Equal(new[] { line }, Lines());
            });
        }

        [Fact]
        public void MomentaryButtonRepeatsItsCommandOnlyWhileHeld()
        {
            Run(() =>
            {
                Connect(port);
                Address.SelectedIndex = 4;
                var button = Button("grpMomentary", "4", 4);
                Mouse("OnMouseDown", button);
                // Half a second of pumping lets the window's repeat timer fire at least twice.
                Pump(500);
                Mouse("OnMouseUp", button);
                var held = Lines();
                Assert.True(held.Length >= 2, held.Length + " lines while held");
                Assert.All(held, line => Assert.Equal("SendCommand 5 80 52", line));
                // With the button released, further pumping must add no lines.
                Pump(300);
                Assert.Equal(held.Length, Lines().Length);
            });
        }

        [Fact]
        public void SetAddressMovesTheCardAndTheFirstListToTheNewAddress()
        {
            Run(() =>
            {
                Connect(port);
                // Address 2 is moved to address 7, matching the expected line; afterwards the
                // first list also shows index 6.
                Address.SelectedIndex = 1;
                Find<ComboBox>("cbNewAddress").SelectedIndex = 6;
                Button("btnSetAddress").PerformClick();
                Assert.Equal(new[] { "SetAddress 2 7" }, Lines());
                Assert.Equal(6, Address.SelectedIndex);
            });
        }

        [Theory]
        [InlineData(DialogResult.Yes, new[] { "ForceAddressReset" }, 0)]
        [InlineData(DialogResult.No, new string[0], 4)]
        public void ResetAsksFirstAndOnlyYesResetsToAddress1(DialogResult answer, string[] lines, int selected)
        {
            Run(() =>
            {
                Connect(port);
                Address.SelectedIndex = 4;
                // PerformClick is passed as the action, so the confirmation box opens inside
                // Answer.
                Assert.Equal("Reset to addr. 1", Answer(answer, Button("btnReset").PerformClick));
                Assert.Equal(lines, Lines());
                // Yes moves the list to index 0, address 1; No sends nothing and leaves index 4.
                Assert.Equal(selected, Address.SelectedIndex);
            });
        }
    }
}
