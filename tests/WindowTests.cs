/*
 * Checks the windows without serial traffic: ports are added but never opened, so names such as
 * COM7 need not exist. Each test shows its own MainForm through Ui and disposes it at the end of
 * its using block; the last test builds two in turn to see the layout carried from one to the next
 * through the file at LayoutPath.
 */
namespace RenmeVel.Terminal3.Tests
{
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using RenmeVel.Terminal3.Core;
    using Xunit;
    using ZedGraph;
    using GraphWindow = RenmeVel.Terminal3.GraphWindow.GraphWindow;

    public class WindowTests
    {
        [Fact]
        public void WindowMenuListsTheVisibleWindowKindsAndOpensThem()
        {
            using (MainForm form = Ui.ShowMainForm())
            {
                ToolStripItem[] items = Ui.WindowMenu(form).DropDownItems.Cast<ToolStripItem>().ToArray();
                // Sorted so discovery order does not matter; any other visible window kind in the
                // test folder would make this fail.
                Assert.Equal(new[] { "Graph", "Terminal" }, items.Select(item => item.Text).OrderBy(text => text));

                Ui.OpenWindow<TerminalWindow>(form, "Terminal");
                Ui.OpenWindow<GraphWindow>(form, "Graph");
                Assert.Equal(2, Ui.DockPanel(form).DocumentsCount);
            }
        }

        [Fact]
        public void PortButtonFollowsItsPortUntilRemoved()
        {
            using (MainForm form = Ui.ShowMainForm())
            {
                TerminalWindow window = Ui.OpenWindow<TerminalWindow>(form, "Terminal");
                ToolStripSplitButton button = Ui.AddPort(window);
                TerminalPort port = (TerminalPort)button.Tag;
                // A new port's button shows its name, and Red while it is closed.
                Assert.Equal(port.PortName, button.Text);
                Assert.Equal("Red", button.ImageKey);

                Ui.Choose(button, "Properties");
                Assert.Same(port, Ui.Find<PropertyGrid>(window, "propertyGrid").SelectedObject);
                // Renamed in code, not through the grid, yet the button's text follows.
                port.PortName = "COM7";
                Assert.Equal("COM7", button.Text);

                // Answering No keeps the port; Yes removes it and takes its button off the
                // toolbar, leaving Owner null.
                Ui.Answer(DialogResult.No);
                Ui.Choose(button, "Remove");
                Assert.Equal(new[] { port }, window.TerminalPorts);
                Ui.Answer(DialogResult.Yes);
                Ui.Choose(button, "Remove");
                Assert.Empty(window.TerminalPorts);
                Assert.Null(button.Owner);
            }
        }

        [Fact]
        public void GraphCurveFollowsItsPort()
        {
            using (MainForm form = Ui.ShowMainForm())
            {
                GraphWindow window = Ui.OpenWindow<GraphWindow>(form, "Graph");
                CurveList curves = Ui.Find<ZedGraphControl>(window, "graph").GraphPane.CurveList;
                ToolStripSplitButton button = Ui.AddPort(window);
                TerminalPort port = (TerminalPort)button.Tag;
                // The point added under the old name must still be on the curve after the rename,
                // showing the curve was renamed rather than replaced.
                curves[port.PortName].AddPoint(1, 2);

                port.PortName = "COM8";
                port.Color = Color.Orange;
                Assert.Equal(1, curves["COM8"].Points.Count);
                Assert.Equal(Color.Orange, curves["COM8"].Color);

                Ui.Answer(DialogResult.Yes);
                Ui.Choose(button, "Remove");
                // Removing the window's only port leaves no curve.
                Assert.Empty(curves);
            }
        }

        [Fact]
        public void PortSettingsCarryPortsAndEscapeIntoANewWindow()
        {
            using (MainForm form = Ui.ShowMainForm())
            {
                TerminalWindow window = Ui.OpenWindow<TerminalWindow>(form, "Terminal");
                TerminalPort port = (TerminalPort)Ui.AddPort(window).Tag;
                port.PortName = "COM9";
                port.BaudRate = 115200;
                port.Parity = System.IO.Ports.Parity.Even;
                port.Color = Color.FromArgb(255, 1, 2, 3);
                port.Font = new PortFont("DejaVu Sans", 12, FontStyle.Bold);
                window.EscapeText = false;

                TerminalWindow restored = new TerminalWindow();
                // Round-trips one window's settings through the string form that
                // DeserializeDockContent passes to ParsePersistString after the colon.
                restored.ParsePersistString(PortSettings.GetSettings(window).ToString());
                TerminalPort copy = restored.TerminalPorts.Single();
                // Colours are compared by ToArgb, since Color equality also weighs how a colour
                // was made, not just its ARGB value.
                Assert.Equal(new object[] { "COM9", 115200, System.IO.Ports.Parity.Even, port.Color.ToArgb(), "DejaVu Sans", 12f, FontStyle.Bold },
                    new object[] { copy.PortName, copy.BaudRate, copy.Parity, copy.Color.ToArgb(), copy.Font.Name, copy.Font.SizeInPoints, copy.Font.Style });
                Assert.False(restored.EscapeText);
                Assert.Equal("COM9", Ui.Find<ToolStrip>(restored, "toolStrip").Items.OfType<ToolStripSplitButton>().Single().Text);
                // Input that is not valid base 64 throws FormatException.
                Assert.Throws<System.FormatException>(() => PortSettings.Parse("not base64!"));
            }
        }

        [Fact]
        public void LayoutIsSavedOnCloseAndRestoredAtTheNextStart()
        {
            // The first form must start with no saved layout.
            File.Delete(MainForm.LayoutPath);
            using (MainForm form = Ui.ShowMainForm())
            {
                TerminalPort terminalPort = (TerminalPort)Ui.AddPort(Ui.OpenWindow<TerminalWindow>(form, "Terminal")).Tag;
                terminalPort.PortName = "COM3";
                terminalPort.Color = Color.Yellow;
                GraphWindow graph = Ui.OpenWindow<GraphWindow>(form, "Graph");
                ((TerminalPort)Ui.AddPort(graph).Tag).PortName = "COM4";
                graph.EscapeText = false;
                // Close runs OnFormClosing, which writes the layout the second form loads.
                form.Close();
            }
            using (MainForm form = Ui.ShowMainForm())
            {
                // Sorted by WindowName, the text the Window menu shows, so Graph comes before
                // Terminal.
                PortWindow[] windows = Ui.DockPanel(form).Documents.Cast<PortWindow>().OrderBy(window => window.WindowName).ToArray();
                Assert.IsType<GraphWindow>(windows[0]);
                Assert.IsType<TerminalWindow>(windows[1]);
                Assert.Equal(new[] { "COM4", "COM3" }, windows.Select(window => window.TerminalPorts.Single().PortName));
                Assert.Equal(Color.Yellow, windows[1].TerminalPorts[0].Color);
                // EscapeText also survives the layout save and restore, per window.
                Assert.Equal(new[] { false, true }, windows.Select(window => window.EscapeText));
            }
        }
    }
}
