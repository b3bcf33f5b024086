/*
 * Document window with one toolbar button per terminal port, a property panel for editing a port,
 * and a send box for writing text to ports. Each button's image key holds its state: Red is
 * closed, Green is open, and Blue is open and selected to receive sends. The port itself is kept
 * in the button's Tag. The drop-down menu opens, closes, edits or removes the port, and Send walks
 * the toolbar and writes to every Blue port. The window's settings are persisted through
 * PortSettings.
 */
namespace RenmeVel.Terminal3.Core
{
    using System;
    using System.Windows.Forms;

    public partial class PortWindow : DocumentWindow
    {
        public PortWindow() : this("PortWindow", false)
        {
        }
        public PortWindow(string name, bool isVisible) : base(name, isVisible)
        {
            InitializeComponent();
            // The image keys assigned to buttons below are looked up in this image list.
            toolStrip.ImageList = imageList;
        }

        public override void AddTerminalPort(TerminalPort port)
        {
            base.AddTerminalPort(port);

            // The button text starts as the port name, and the rename handler below keeps it
            // current.
            ToolStripSplitButton button = new ToolStripSplitButton(port.PortName);
            button.ButtonClick += button_ButtonClick;
            button.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            // Every new port starts closed, so its button shows Red and Close stays disabled until
            // Open succeeds.
            button.ImageKey = "Red";
            button.Tag = port;

            ToolStripMenuItem openMenu = new ToolStripMenuItem("&Open");
            openMenu.Click += openPortMenu_Click;
            // Menu items are named so the open and close handlers can find them by key in
            // DropDownItems.
            openMenu.Name = "Open";
            button.DropDownItems.Add(openMenu);

            ToolStripMenuItem closeMenu = new ToolStripMenuItem("C&lose");
            closeMenu.Click += closePortMenu_Click;
            closeMenu.Enabled = false;
            closeMenu.Name = "Close";
            button.DropDownItems.Add(closeMenu);

            button.DropDownItems.Add(new ToolStripSeparator());

            ToolStripMenuItem propertiesMenu = new ToolStripMenuItem("P&roperties...");
            propertiesMenu.Click += propertiesMenu_Click;
            propertiesMenu.Name = "Properties";
            button.DropDownItems.Add(propertiesMenu);

            button.DropDownItems.Add(new ToolStripSeparator());

            ToolStripMenuItem removeMenu = new ToolStripMenuItem("&Remove...");
            removeMenu.Click += removeMenu_Click;
            removeMenu.Name = "Remove";
            button.DropDownItems.Add(removeMenu);
            // Stored under this key so the rename handler can reach the button from the port.
            port.AssociatedObjects.Add("ToolStripButton", button);

            port.PropertyChanged += delegate(object sender, System.ComponentModel.PropertyChangedEventArgs e)
            {
                if (e.PropertyName == "PortName")
                {
                    (port.AssociatedObjects["ToolStripButton"] as ToolStripSplitButton).Text = port.PortName;
                }
            };
            
            toolStrip.Items.Add(button);
        }

        /// <summary>
        /// Clicking the button body toggles an open port between Green (open) and Blue (active for
        /// sending).
        /// </summary>
        private void button_ButtonClick(object sender, EventArgs e)
        {
            ToolStripSplitButton button = sender as ToolStripSplitButton;
            if (button.ImageKey == "Red")
                return; // Cannot activate without an open port
            else if (button.ImageKey == "Green")
                button.ImageKey = "Blue";
            else if (button.ImageKey == "Blue")
                button.ImageKey = "Green";
        }
        private void openPortMenu_Click(object sender, EventArgs e)
        {
            // Handlers receive the menu item, so the port is reached through the Tag of the split
            // button that owns it.
            ToolStripSplitButton button = (sender as ToolStripMenuItem).OwnerItem as ToolStripSplitButton;
            TerminalPort port = button.Tag as TerminalPort;
            try
            {
                port.Open();

                // The property panel is hidden and Properties is disabled until the port closes
                // again.
                propertyPanel.Hide();
                button.ImageKey = "Green";
                button.DropDownItems["Open"].Enabled = false;
                button.DropDownItems["Close"].Enabled = true;
                button.DropDownItems["Properties"].Enabled = false;
            }
            catch (Exception ex)
            {
                // If Open throws, the updates above are skipped, so the button stays Red and the
                // menu is unchanged.
                MessageBox.Show(this, "Unable to open port: " + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        private void closePortMenu_Click(object sender, EventArgs e)
        {
            ToolStripSplitButton button = (sender as ToolStripMenuItem).OwnerItem as ToolStripSplitButton;
            TerminalPort port = button.Tag as TerminalPort;
            try
            {
                port.Close();
                // A close always returns the button to Red, which also ends any Blue state, so the
                // port stops receiving sends.
                button.ImageKey = "Red";
                button.DropDownItems["Open"].Enabled = true;
                button.DropDownItems["Close"].Enabled = false;
                button.DropDownItems["Properties"].Enabled = true;
            }
            catch (Exception ex)
            {
                // On failure the button keeps its previous colour and menu states.
                MessageBox.Show(this, "Unable to close port: " + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        private void propertiesMenu_Click(object sender, EventArgs e)
        {
            // The grid edits the TerminalPort object directly, taken from the Tag of the split
            // button.
            propertyGrid.SelectedObject = (sender as ToolStripMenuItem).OwnerItem.Tag;
            propertyPanel.Show();
        }
        private void removeMenu_Click(object sender, EventArgs e)
        {
            ToolStripSplitButton button = (sender as ToolStripMenuItem).OwnerItem as ToolStripSplitButton;
            if (MessageBox.Show(this, "Are you sure that you want to delete " + button.Text + "?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The port is closed and removed first, dropping its handlers, before its button
                // leaves the strip.
                (button.Tag as TerminalPort).Close();
                RemoveTerminalPort(button.Tag as TerminalPort);
                toolStrip.Items.Remove(button);
            }
        }
        private void addPortButton_Click(object sender, EventArgs e)
        {
            AddTerminalPort();
        }
        private void btnCloseProperties_Click(object sender, EventArgs e)
        {
            propertyPanel.Hide();
        }
        /// <summary>
        /// When the box is checked, the text is escaped before it is sent; the sent text goes into
        /// the history drop-down only if it is not already there.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            String message = cboData.Text;
            if (chkEscape.Checked) message = StringUtil.Escape(message);
            Send(message);

            if (!cboData.Items.Contains(message))
                cboData.Items.Add(message);
        }
        private void btnCrlf_Click(object sender, EventArgs e)
        {
            // Sends a carriage return and line feed pair to the active ports, with no escaping.
            Send("\r\n");
        }
        /// <summary>
        /// Only split buttons carry ports, so other toolbar items are skipped; if no button is
        /// Blue, nothing is written.
        /// </summary>
        private void Send(String message)
        {
            foreach (ToolStripItem toolItem in toolStrip.Items)
            {
                ToolStripSplitButton button = toolItem as ToolStripSplitButton;
                if (button != null && IsActive(button))
                    (toolItem.Tag as TerminalPort).Write(message);
            }
        }

        private static Boolean IsOpen(ToolStripSplitButton button)
        {
            return (button.ImageKey == "Green" || button.ImageKey == "Yellow");
        }
        private static Boolean IsActive(ToolStripSplitButton button)
        {
            return (button.ImageKey == "Blue");
        }

        /// <summary>
        /// Backed directly by the check box, so persisted and restored settings show up in the UI.
        /// </summary>
        public Boolean EscapeText
        {
            get { return chkEscape.Checked; }
            set { chkEscape.Checked = value; }
        }

        /// <summary>
        /// Supplies the Base64 PortSettings text that DocumentWindow appends to the persist string.
        /// </summary>
        protected override String GetConfigurationString()
        {
            return PortSettings.GetSettings(this).ToString();
        }
        /// <summary>
        /// Expects the Base64 text made by GetConfigurationString; restored ports go through
        /// AddTerminalPort and so get fresh Red buttons.
        /// </summary>
        public override void ParsePersistString(String persistString)
        {
            PortSettings settings = PortSettings.Parse(persistString);
            PortSettings.SetSettings(settings, this);
        }
    }
}
