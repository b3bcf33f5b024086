/*
 * Builds the port window's controls: a top panel holding the port tool strip with its add button,
 * the data combo box, the Send and CR LF buttons and the Escape check box, plus a right-docked
 * property panel that starts hidden. The constructor calls InitializeComponent before anything
 * else, so these fields exist before any handler uses them. Dispose releases the components
 * container, which owns the image list.
 */
namespace RenmeVel.Terminal3.Core
{
    partial class PortWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container stays null if InitializeComponent never ran, so this check skips it
            // then.
            if (disposing && (components != null))
            {
                // Also disposes the image list, since it was created inside this container.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PortWindow));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.addPortButton = new System.Windows.Forms.ToolStripButton();
            this.cboData = new System.Windows.Forms.ComboBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnCrlf = new System.Windows.Forms.Button();
            this.topPanel = new System.Windows.Forms.Panel();
            this.chkEscape = new System.Windows.Forms.CheckBox();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.propertyHeaderPanel = new System.Windows.Forms.Panel();
            this.btnCloseProperties = new System.Windows.Forms.Button();
            this.lblProperties = new System.Windows.Forms.Label();
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.propertyPanel = new System.Windows.Forms.Panel();
            this.toolStrip.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.propertyHeaderPanel.SuspendLayout();
            this.propertyPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.addPortButton});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(292, 25);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "toolStrip1";
            // 
            // addPortButton
            // 
            this.addPortButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addPortButton.Image = ((System.Drawing.Image)(resources.GetObject("addPortButton.Image")));
            this.addPortButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addPortButton.Name = "addPortButton";
            this.addPortButton.Size = new System.Drawing.Size(23, 22);
            this.addPortButton.Click += new System.EventHandler(this.addPortButton_Click);
            // 
            // cboData
            // 
            this.cboData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cboData.FormattingEnabled = true;
            this.cboData.Location = new System.Drawing.Point(71, 28);
            this.cboData.Name = "cboData";
            this.cboData.Size = new System.Drawing.Size(114, 21);
            this.cboData.TabIndex = 1;
            // 
            // btnSend
            // 
            this.btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSend.Location = new System.Drawing.Point(191, 28);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(46, 21);
            this.btnSend.TabIndex = 2;
            this.btnSend.Text = "Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnCrlf
            // 
            this.btnCrlf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCrlf.Location = new System.Drawing.Point(243, 27);
            this.btnCrlf.Name = "btnCrlf";
            this.btnCrlf.Size = new System.Drawing.Size(46, 21);
            this.btnCrlf.TabIndex = 3;
            this.btnCrlf.Text = "CR LF";
            this.btnCrlf.UseVisualStyleBackColor = true;
            this.btnCrlf.Click += new System.EventHandler(this.btnCrlf_Click);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.chkEscape);
            this.topPanel.Controls.Add(this.btnCrlf);
            this.topPanel.Controls.Add(this.btnSend);
            this.topPanel.Controls.Add(this.cboData);
            this.topPanel.Controls.Add(this.toolStrip);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(292, 54);
            this.topPanel.TabIndex = 4;
            // 
            // chkEscape
            // 
            this.chkEscape.AutoSize = true;
            this.chkEscape.Checked = true;
            this.chkEscape.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEscape.Location = new System.Drawing.Point(3, 30);
            this.chkEscape.Name = "chkEscape";
            this.chkEscape.Size = new System.Drawing.Size(62, 17);
            this.chkEscape.TabIndex = 4;
            this.chkEscape.Text = "Escape";
            this.chkEscape.UseVisualStyleBackColor = true;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Green");
            this.imageList.Images.SetKeyName(1, "Red");
            this.imageList.Images.SetKeyName(2, "Blue");
            // 
            // propertyHeaderPanel
            // 
            this.propertyHeaderPanel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.propertyHeaderPanel.Controls.Add(this.btnCloseProperties);
            this.propertyHeaderPanel.Controls.Add(this.lblProperties);
            this.propertyHeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.propertyHeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.propertyHeaderPanel.Name = "propertyHeaderPanel";
            this.propertyHeaderPanel.Size = new System.Drawing.Size(194, 24);
            this.propertyHeaderPanel.TabIndex = 0;
            // 
            // btnCloseProperties
            // 
            this.btnCloseProperties.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCloseProperties.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCloseProperties.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnCloseProperties.Location = new System.Drawing.Point(169, 0);
            this.btnCloseProperties.Name = "btnCloseProperties";
            this.btnCloseProperties.Size = new System.Drawing.Size(25, 24);
            this.btnCloseProperties.TabIndex = 1;
            this.btnCloseProperties.Text = "X";
            this.btnCloseProperties.UseVisualStyleBackColor = true;
            this.btnCloseProperties.Click += new System.EventHandler(this.btnCloseProperties_Click);
            // 
            // lblProperties
            // 
            this.lblProperties.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblProperties.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblProperties.Location = new System.Drawing.Point(0, 0);
            this.lblProperties.Name = "lblProperties";
            this.lblProperties.Size = new System.Drawing.Size(64, 24);
            this.lblProperties.TabIndex = 0;
            this.lblProperties.Text = "Properties";
            this.lblProperties.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // propertyGrid
            // 
            this.propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid.Location = new System.Drawing.Point(0, 24);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.Size = new System.Drawing.Size(194, 188);
            this.propertyGrid.TabIndex = 1;
            // 
            // propertyPanel
            // 
            this.propertyPanel.Controls.Add(this.propertyGrid);
            this.propertyPanel.Controls.Add(this.propertyHeaderPanel);
            this.propertyPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.propertyPanel.Location = new System.Drawing.Point(98, 54);
            this.propertyPanel.Name = "propertyPanel";
            this.propertyPanel.Size = new System.Drawing.Size(194, 212);
            this.propertyPanel.TabIndex = 6;
            this.propertyPanel.Visible = false;
            // 
            // PortWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.propertyPanel);
            this.Controls.Add(this.topPanel);
            this.Name = "PortWindow";
            this.TabText = "Port";
            this.Text = "Port";
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.propertyHeaderPanel.ResumeLayout(false);
            this.propertyPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region member objects

        /// <summary>
        /// Port split buttons are added after addPortButton. Send walks these items.
        /// </summary>
        protected System.Windows.Forms.ToolStrip toolStrip;
        /// <summary>
        /// Always the first strip item, and Send skips it because it is not a split button.
        /// </summary>
        protected System.Windows.Forms.ToolStripButton addPortButton;
        /// <summary>
        /// Its text is what Send writes. Its items are the history of sent messages.
        /// </summary>
        protected System.Windows.Forms.ComboBox cboData;
        protected System.Windows.Forms.Button btnSend;
        /// <summary>
        /// Sends CR LF to the active ports without escaping.
        /// </summary>
        protected System.Windows.Forms.Button btnCrlf;
        /// <summary>
        /// Docked to the top at 54 pixels high, so the property panel docks on the right below it.
        /// </summary>
        protected System.Windows.Forms.Panel topPanel;
        /// <summary>
        /// Keys Green, Red and Blue must match the image keys set in code.
        /// </summary>
        protected System.Windows.Forms.ImageList imageList;

        #endregion
        protected System.Windows.Forms.Panel propertyHeaderPanel;
        protected System.Windows.Forms.Button btnCloseProperties;
        protected System.Windows.Forms.Label lblProperties;
        /// <summary>
        /// Edits the selected port directly, and a PortName change updates its button's text.
        /// </summary>
        protected System.Windows.Forms.PropertyGrid propertyGrid;
        /// <summary>
        /// Hidden at start. The Properties menu shows it, and opening a port or the X button hides
        /// it.
        /// </summary>
        protected System.Windows.Forms.Panel propertyPanel;
        /// <summary>
        /// Checked by default, so sent text is escaped unless it is cleared. Saved through
        /// EscapeText.
        /// </summary>
        protected System.Windows.Forms.CheckBox chkEscape;
    }
}
