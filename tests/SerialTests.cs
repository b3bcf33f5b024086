/*
 * Runs each test against a live pseudo-terminal link: xUnit makes a new instance per test, so the
 * constructor starts its own socat in a fresh temporary folder and opens the device side, and
 * Dispose tears both down. The tests work the program through Ui, then either read from m_Device
 * what it sent or write to m_Device and wait until the program shows it.
 */
namespace RenmeVel.Terminal3.Tests
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.IO.Ports;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using RenmeVel.Terminal3.Core;
    using Xunit;
    using ZedGraph;
    using GraphWindow = RenmeVel.Terminal3.GraphWindow.GraphWindow;

    /// <summary>
    /// A socat pseudo-terminal pair is the cable: the program opens End, the test plays the device
    /// on the other end. Mono needs the modem-line stand-in preloaded (see the README).
    /// </summary>
    public class SerialTests : IDisposable
    {
        private Process m_Socat;
        private String m_Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private SerialPort m_Device;

        public SerialTests()
        {
            Directory.CreateDirectory(m_Folder);
            // Two raw pseudo terminals without echo, linked as end and device inside the folder,
            // so bytes pass unchanged.
            m_Socat = Process.Start("socat", String.Format("pty,raw,echo=0,link={0}/end pty,raw,echo=0,link={0}/device", m_Folder));
            Ui.WaitFor(() => File.Exists(End) && File.Exists(Path.Combine(m_Folder, "device")));
            m_Device = new SerialPort(Path.Combine(m_Folder, "device"));
            // A Read with nothing arriving for five seconds throws TimeoutException instead of
            // hanging.
            m_Device.ReadTimeout = 5000;
            m_Device.Open();
        }
        public void Dispose()
        {
            // The device is closed before socat is killed, and the folder holding the links is
            // removed only after socat has exited.
            m_Device.Close();
            m_Socat.Kill();
            m_Socat.WaitForExit();
            Directory.Delete(m_Folder, true);
        }
        private String End
        {
            get { return Path.Combine(m_Folder, "end"); }
        }
        private String DeviceReads(int count)
        {
            byte[] buffer = new byte[count];
            // Read may return fewer bytes than asked, so this loops; each byte becomes one char,
            // so only single-byte text compares.
            for (int read = 0; read < count; )
                read += m_Device.Read(buffer, read, count - read);
            return new String(buffer.Select(b => (char)b).ToArray());
        }
        private static ToolStripSplitButton OpenPort(PortWindow window, String portName)
        {
            ToolStripSplitButton button = Ui.AddPort(window);
            ((TerminalPort)button.Tag).PortName = portName;
            Ui.Choose(button, "Open");
            return button;
        }

        [Fact]
        public void TerminalSendsToActivePortsAndShowsWhatArrives()
        {
            using (MainForm form = Ui.ShowMainForm())
            {
                TerminalWindow window = Ui.OpenWindow<TerminalWindow>(form, "Terminal");
                ToolStripSplitButton button = OpenPort(window, End);
                Assert.Equal("Green", button.ImageKey);
                Assert.Equal(new[] { false, true, false }, new[] { "Open", "Close", "Properties" }.Select(name => button.DropDownItems[name].Enabled));
                // Queued ahead of opening the missing port, so a modal box raised by that open is
                // answered with OK.
                Ui.Answer(DialogResult.OK);
                ToolStripSplitButton missing = OpenPort(window, Path.Combine(m_Folder, "missing"));
                Assert.Equal("Red", missing.ImageKey);
                Assert.True(missing.DropDownItems["Open"].Enabled);

                ComboBox data = Ui.Find<ComboBox>(window, "cboData");
                // The port is open but not yet active, so this must not reach the device: the
                // eight bytes read below are only the two AT lines.
                data.Text = "not active";
                Ui.Find<Button>(window, "btnSend").PerformClick();
                // Clicking the button itself activates the port, shown as Blue.
                button.PerformButtonClick();
                Assert.Equal("Blue", button.ImageKey);
                data.Text = @"AT\r\n";
                Ui.Find<Button>(window, "btnSend").PerformClick();
                Ui.Find<Button>(window, "btnSend").PerformClick();
                // With escaping on, AT\r\n typed with backslashes becomes four bytes, so two sends
                // give eight.
                Assert.Equal("AT\r\nAT\r\n", DeviceReads(8));
                Assert.Equal(2, data.Items.Count);
                Ui.Find<CheckBox>(window, "chkEscape").Checked = false;
                Ui.Find<Button>(window, "btnSend").PerformClick();
                Ui.Find<Button>(window, "btnCrlf").PerformClick();
                // Unescaped, the six typed characters go out as they are, and btnCrlf adds CR LF:
                // eight bytes again.
                Assert.Equal(@"AT\r\n" + "\r\n", DeviceReads(8));

                TerminalPort port = (TerminalPort)button.Tag;
                // The colour is set before the device writes, and the received text must carry it
                // and the port's font.
                port.Color = Color.Orange;
                m_Device.Write("OK");
                RichTextBox terminal = Ui.Find<RichTextBox>(window, "rtfTerminal");
                Ui.WaitFor(() => terminal.Text == "OK");
                terminal.Select(0, 2);
                Assert.Equal(Color.Orange, terminal.SelectionColor);
                Assert.Equal(port.Font.Name, terminal.SelectionFont.Name);

                Ui.Choose(button, "Close");
                Assert.Equal("Red", button.ImageKey);
                m_Device.Write("late");
                // Gives any late delivery time to arrive and be handled before checking that
                // nothing was added after closing.
                Thread.Sleep(500);
                Application.DoEvents();
                Assert.Equal("OK", terminal.Text);

                Ui.Choose(button, "Open");
                // Confirms the prompt that Remove raises; afterwards writing throws
                // InvalidOperationException, as on a closed SerialPort.
                Ui.Answer(DialogResult.Yes);
                Ui.Choose(button, "Remove");
                Assert.Throws<InvalidOperationException>(() => port.Write("removed"));
            }
        }

        [Fact]
        public void GraphAddsEachReceivedMessageAsAPoint()
        {
            using (MainForm form = Ui.ShowMainForm())
            {
                GraphWindow window = Ui.OpenWindow<GraphWindow>(form, "Graph");
                TerminalPort port = (TerminalPort)OpenPort(window, End).Tag;
                CurveItem curve = Ui.Find<ZedGraphControl>(window, "graph").GraphPane.CurveList[End];
                // Mono drops what a posted handler throws, so the port's event is raised here directly.
                EventHandler<DataEventArgs> received = (EventHandler<DataEventArgs>)typeof(TerminalPort).GetField("DataReceived", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(port);
                // One message split over two chunks and a line that is not numeric, fed in before
                // the device messages.
                foreach (String chunk in new[] { "4,", "5\n", "x,y\n" })
                    received(port, new DataEventArgs(chunk));
                foreach (String message in new[] { "1,2\n", "2,4\n", "3,1\n" })
                {
                    // Each message is written only after the previous one became a point, so
                    // points arrive one at a time.
                    int count = curve.Points.Count;
                    m_Device.Write(message);
                    Ui.WaitFor(() => curve.Points.Count == count + 1);
                }
                Assert.Equal(new[] { 2.0, 4.0, 1.0 }, Enumerable.Range(0, 3).Select(i => curve.Points[i].Y));
            }
        }

        [Fact]
        public void OpeningAMissingPortThrows()
        {
            TerminalPort port = new TerminalPort();
            port.PortName = Path.Combine(m_Folder, "missing");
            // No form or device is needed; ThrowsAny also accepts subclasses such as
            // FileNotFoundException.
            Assert.ThrowsAny<IOException>(() => port.Open());
        }
    }
}
