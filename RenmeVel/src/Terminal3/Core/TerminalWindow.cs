/*
 * Port window that also shows received data in a read-only rich text box, coloring each chunk with
 * the color and font of the port that sent it.
 */
namespace RenmeVel.Terminal3.Core
{
    using System.Drawing;
    using System.Windows.Forms;

    public partial class TerminalWindow : PortWindow
    {
        public TerminalWindow() : base("Terminal", true)
        {
            InitializeComponent();
        }

        protected override void OnPortDataReceived(object sender, DataEventArgs e)
        {
            TerminalPort port = sender as TerminalPort;
            // The selection moves to the end first so the color and font apply to the appended
            // text; moving it again afterwards leaves the caret after the new text.
            rtfTerminal.SelectionStart = rtfTerminal.TextLength;
            rtfTerminal.SelectionColor = port.Color;
            rtfTerminal.SelectionFont = port.Font.ToFont();
            rtfTerminal.AppendText(e.Data);

            rtfTerminal.SelectionStart = rtfTerminal.TextLength;
            base.OnPortDataReceived(sender, e);
        }
        public Color TerminalColor
        {
            get { return rtfTerminal.BackColor; }
            set { rtfTerminal.BackColor = value; }
        }
    }
}
