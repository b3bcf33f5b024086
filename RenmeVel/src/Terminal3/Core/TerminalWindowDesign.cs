/*
 * Layout setup for the terminal window: a black, read-only rich text box that fills the client
 * area and holds received text.
 */
namespace RenmeVel.Terminal3.Core
{
    public partial class TerminalWindow
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rtfTerminal = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // rtfTerminal
            // 
            this.rtfTerminal.BackColor = System.Drawing.Color.Black;
            this.rtfTerminal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtfTerminal.Location = new System.Drawing.Point(0, 54);
            this.rtfTerminal.Name = "rtfTerminal";
            this.rtfTerminal.ReadOnly = true;
            this.rtfTerminal.Size = new System.Drawing.Size(98, 212);
            this.rtfTerminal.TabIndex = 7;
            this.rtfTerminal.Text = "";
            // 
            // TerminalWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.rtfTerminal);
            this.Name = "TerminalWindow";
            this.TabText = "Terminal";
            this.Text = "Terminal";
            this.Controls.SetChildIndex(this.rtfTerminal, 0);
            this.ResumeLayout(false);

        }

        #region Object Members

        private System.Windows.Forms.RichTextBox rtfTerminal;

        #endregion
    }
}
