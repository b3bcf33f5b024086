/*
 * Event payload carrying one string of data, raised by terminal ports when they report received
 * text.
 */
namespace RenmeVel.Terminal3.Core
{
    using System;

    public class DataEventArgs : EventArgs
    {
        private String m_Data;

        public String Data
        {
            get { return m_Data; }
            set { m_Data = value; }
        }
        public DataEventArgs(String data)
        {
            m_Data = data;
        }
    }
}
