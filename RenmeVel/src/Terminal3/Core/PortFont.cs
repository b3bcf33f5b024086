/*
 * Describes a font by name, point size and style as plain settable values, and converts to and
 * from System.Drawing.Font so a port's display font can be stored and rebuilt.
 */
namespace RenmeVel.Terminal3.Core
{
    using System;
    using System.Drawing;

    public class PortFont
    {
        private string m_Name;
        private float m_SizeInPoints;
        private FontStyle m_Style;

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        public float SizeInPoints
        {
            get { return m_SizeInPoints; }
            set { m_SizeInPoints = value; }
        }
        public FontStyle Style
        {
            get { return m_Style; }
            set { m_Style = value; }
        }

        public Font ToFont()
        {
            // The size is always read as points, which matches the SizeInPoints value that
            // FromFont copies.
            return new Font(Name, SizeInPoints, Style, GraphicsUnit.Point);
        }

        public static PortFont FromFont(Font font)
        {
            return new PortFont(font.Name, font.SizeInPoints, font.Style);
        }

        /// <summary>
        /// The parameterless constructor lets XmlSerializer create instances before it fills in the
        /// properties.
        /// </summary>
        public PortFont()
        {
        }
        public PortFont(String name, float sizeInPoints, FontStyle style)
        {
            m_Name = name;
            m_SizeInPoints = sizeInPoints;
            m_Style = style;
        }
    }
}
