/*
 * Keeps a serial port's settings together with the colour and font its data is shown in, and turns
 * incoming bytes into DataReceived events. Open starts a background thread that reads the port's
 * base stream and posts each decoded chunk to the synchronization context captured at Open, where
 * the event is raised. The reader and Close share the volatile stream field. Close clears it,
 * which stops the reader loop at its next check and drops any chunk still queued.
 */
namespace RenmeVel.Terminal3.Core
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.IO.Ports;
    using System.Threading;
    using System.Xml.Serialization;

    /// <summary>
    /// A serial port with the colour and font its data is shown in. The property grid edits it and
    /// PortSettings saves it.
    /// </summary>
    public class TerminalPort : ObservableObject
    {
        private SerialPort m_SerialPort = new SerialPort();
        private String m_PreviousPortName;
        private Color m_Color = Color.DodgerBlue;
        private PortFont m_Font = new PortFont(FontFamily.GenericMonospace.Name, 10, FontStyle.Regular);
        private Dictionary<String, Object> m_AssociatedObjects = new Dictionary<String, Object>();
        private volatile Stream m_Stream;
        public event EventHandler<DataEventArgs> DataReceived;

        public String PortName
        {
            get { return m_SerialPort.PortName; }
            set
            {
                // Saves the name from before this assignment so PreviousPortName can tell which
                // port this object was known by; setting the same name twice leaves both names
                // equal.
                m_PreviousPortName = m_SerialPort.PortName;
                m_SerialPort.PortName = value;
                OnPropertyChanged("PortName");
            }
        }
        [Browsable(false)]
        public String PreviousPortName
        {
            get { return m_PreviousPortName; }
        }
        public int BaudRate
        {
            get { return m_SerialPort.BaudRate; }
            set { m_SerialPort.BaudRate = value; }
        }
        public int DataBits
        {
            get { return m_SerialPort.DataBits; }
            set { m_SerialPort.DataBits = value; }
        }
        public Parity Parity
        {
            get { return m_SerialPort.Parity; }
            set { m_SerialPort.Parity = value; }
        }
        public StopBits StopBits
        {
            get { return m_SerialPort.StopBits; }
            set { m_SerialPort.StopBits = value; }
        }
        public Handshake Handshake
        {
            get { return m_SerialPort.Handshake; }
            set { m_SerialPort.Handshake = value; }
        }
        [XmlIgnore]
        public Color Color
        {
            get { return m_Color; }
            set
            {
                m_Color = value;
                OnPropertyChanged("Color");
            }
        }
        /// <summary>
        /// Color as XML can hold it: a name, or #RRGGBB.
        /// </summary>
        [Browsable(false)]
        [XmlElement("Color")]
        public String HtmlColor
        {
            // ToHtml keeps a known colour's name, so the default gives "DodgerBlue", and writes
            // any other colour as #RRGGBB; FromHtml reads either back, and the setter goes through
            // Color so PropertyChanged is raised.
            get { return ColorTranslator.ToHtml(Color); }
            set { Color = ColorTranslator.FromHtml(value); }
        }
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public PortFont Font
        {
            get { return m_Font; }
            set { m_Font = value; }
        }
        [Browsable(false)]
        [XmlIgnore]
        public Dictionary<String, Object> AssociatedObjects
        {
            get { return m_AssociatedObjects; }
        }

        /// <summary>
        /// Mono never raises SerialPort.DataReceived, so a thread reads the port and DataReceived is
        /// raised through the SynchronizationContext of the caller, which is the UI thread.
        /// </summary>
        public void Open()
        {
            // The 200 ms timeout limits how long a blocked Read waits before the loop can check
            // again whether the port was closed.
            m_SerialPort.ReadTimeout = 200;
            m_SerialPort.Open();
            // The thread keeps this local copy and compares it with the field, so a Close or a
            // later Open makes this thread stop.
            Stream stream = m_Stream = m_SerialPort.BaseStream;
            // With no current context, the base SynchronizationContext posts to the thread pool,
            // so DataReceived is then raised off the UI thread.
            SynchronizationContext context = SynchronizationContext.Current ?? new SynchronizationContext();
            Thread reader = new Thread(delegate() { Read(stream, context); });
            // As a background thread, a reader on a port that was never closed does not keep the
            // process running.
            reader.IsBackground = true;
            reader.Start();
        }
        public void Close()
        {
            // The field is cleared before the port closes, so the Read that then fails or times
            // out sees a mismatch and ends the loop.
            m_Stream = null;
            m_SerialPort.Close();
        }
        public void Write(String text)
        {
            m_SerialPort.Write(text);
        }

        /// <summary>
        /// Ends when the port is closed or the line hangs up. The read timeout only lets it see a
        /// Close.
        /// </summary>
        private void Read(Stream stream, SynchronizationContext context)
        {
            byte[] buffer = new byte[m_SerialPort.ReadBufferSize];
            while (stream == m_Stream)
            {
                int count;
                try
                {
                    count = stream.Read(buffer, 0, buffer.Length);
                }
                catch (TimeoutException)
                {
                    continue;
                }
                catch (Exception)
                {
                    // Any other failure, such as the stream being closed under it, ends the thread
                    // without an event.
                    return;
                }
                if (count == 0)
                    return; // the other end hung up
                DataEventArgs e = new DataEventArgs(m_SerialPort.Encoding.GetString(buffer, 0, count));
                context.Post(delegate
                {
                    // This is checked again on the context's thread because Close may run between
                    // the Post and this callback; data from a closed stream is dropped here.
                    if (stream == m_Stream && DataReceived != null)
                        DataReceived(this, e);
                }, null);
            }
        }
    }
}
