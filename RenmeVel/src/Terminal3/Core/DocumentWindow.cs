/*
 * Dockable document window that keeps a list of terminal ports and listens to each port's data and
 * property events. It passes property changes on through its own TerminalPortPropertyChanged
 * event. Subclasses override OnPortDataReceived to show data. They override GetConfigurationString
 * and ParsePersistString to save and restore their settings in the docking layout.
 */
namespace RenmeVel.Terminal3.Core
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using WeifenLuo.WinFormsUI.Docking;

    public class DocumentWindow : DockContent
    {
        private List<TerminalPort> m_TerminalPorts;
        private string m_WindowName;
        private bool m_IsVisible;
        public event TerminalPortPropertyChanged TerminalPortPropertyChanged;

        public DocumentWindow()
        {
            DockAreas = DockAreas.Document;
            m_TerminalPorts = new List<TerminalPort>();
        }
        public DocumentWindow(string name, bool isVisible) : this()
        {
            m_WindowName = name;
            m_IsVisible = isVisible;
        }

        protected internal IList<TerminalPort> InnerTerminalPorts
        {
            get { return m_TerminalPorts; }
        }
        public bool IsVisible
        {
            get { return m_IsVisible; }
        }
        public string WindowName
        {
            get { return m_WindowName; }
        }

        /// <summary>
        /// The port is stored first and then subscribed to; a port added twice gets its handlers
        /// attached twice.
        /// </summary>
        public virtual void AddTerminalPort(TerminalPort port)
        {
            m_TerminalPorts.Add(port);
            port.DataReceived += OnPortDataReceived;
            port.PropertyChanged += port_PropertyChanged;
        }
        public TerminalPort AddTerminalPort()
        {
            TerminalPort port = new TerminalPort();
            AddTerminalPort(port);
            return port;
        }
        /// <summary>
        /// Undoes AddTerminalPort: it drops the list entry and detaches both handlers, so the
        /// window stops hearing from the port.
        /// </summary>
        public virtual void RemoveTerminalPort(TerminalPort port)
        {
            m_TerminalPorts.Remove(port);
            port.DataReceived -= OnPortDataReceived;
            port.PropertyChanged -= port_PropertyChanged;
        }
        protected virtual void port_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnTerminalPortPropertyChanged(sender as TerminalPort, e.PropertyName);
        }
        protected virtual void OnPortDataReceived(object sender, DataEventArgs e)
        {
        }

        /// <summary>
        /// Returns a fresh array on each call, so callers cannot change the window's list through
        /// it.
        /// </summary>
        public TerminalPort[] TerminalPorts
        {
            get { return m_TerminalPorts.ToArray(); }
        }
        protected virtual void OnTerminalPortPropertyChanged(TerminalPort port, string propertyName)
        {
            if (TerminalPortPropertyChanged != null)
                TerminalPortPropertyChanged(port, propertyName);
        }
        /// <summary>
        /// The docking library stores this string in its layout; the window's configuration follows
        /// the base string after a colon, e.g. base "X" and configuration "Y" give "X:Y".
        /// </summary>
        protected override string GetPersistString()
        {
            return base.GetPersistString() + ":" + GetConfigurationString();
        }
        /// <summary>
        /// Empty by default, so a plain window persists the base string followed by a trailing
        /// colon.
        /// </summary>
        protected virtual string GetConfigurationString()
        {
            return String.Empty;
        }
        public virtual void ParsePersistString(string persistString)
        {
        }
    }
}
