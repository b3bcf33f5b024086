/*
 * Snapshot of a port window's settings, namely its escape flag and its ports, that round-trips
 * through XML wrapped in Base64 so it can sit inside the docking layout's persist string.
 * GetSettings captures a window, ToString and Parse convert the snapshot to and from text, and
 * SetSettings applies a parsed snapshot back to a window.
 */
namespace RenmeVel.Terminal3.Core
{
    using System;

    public class PortSettings
    {
        private Boolean m_EscapeText;
        private TerminalPort[] m_TerminalPorts;

        public Boolean EscapeText
        {
            get { return m_EscapeText; }
            set { m_EscapeText = value; }
        }
        public TerminalPort[] TerminalPorts
        {
            get { return m_TerminalPorts; }
            set { m_TerminalPorts = value; }
        }

        public override string ToString()
        {
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
            {
                // The XML bytes are Base64-encoded, so the resulting text holds no markup and no
                // colons.
                RenmeVel.XmlUtil.Serialize(stream, this);
                return Convert.ToBase64String(stream.ToArray());
            }
        }
        public static PortSettings Parse(String configuration)
        {
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream(Convert.FromBase64String(configuration)))
            {
                return RenmeVel.XmlUtil.Deserialize<PortSettings>(stream);
            }
        }

        public PortSettings()
        {
        }
        public PortSettings(PortWindow window)
        {
            EscapeText = window.EscapeText;
            // TerminalPorts on the window returns a copied array, so later changes to the window's
            // list do not alter this snapshot.
            TerminalPorts = window.TerminalPorts;
        }

        public static PortSettings GetSettings(PortWindow window)
        {
            return new PortSettings(window);
        }
        /// <summary>
        /// Ports are added, not replaced, so any ports already on the window stay alongside the
        /// restored ones.
        /// </summary>
        public static void SetSettings(PortSettings settings, PortWindow window)
        {
            window.EscapeText = settings.EscapeText;
            foreach (TerminalPort port in settings.TerminalPorts)
                window.AddTerminalPort(port);
        }
    }
}
