/*
 * Unit tests that need no form or serial device.
 */
namespace RenmeVel.Terminal3.Tests
{
    using System.Drawing;
    using System.IO;
    using RenmeVel.Terminal3.Core;
    using Xunit;

    public class UtilTests
    {
        [Fact]
        public void EscapeTurnsSequencesIntoCharacters()
        {
            // Traced: \r, \n and \t become CR, LF and tab, \\ becomes one backslash, and \x41
            // gives the final A.
            Assert.Equal("AT\r\n\t\\A", StringUtil.Escape(@"AT\r\n\t\\\x41"));
            // The \\ pair is consumed together, so the n after it stays a plain letter.
            Assert.Equal(@"\n", StringUtil.Escape(@"\\n"));
        }

        [Fact]
        public void EscapeLeavesOtherBackslashesAsTyped()
        {
            // \x4 is too short for two digits, ZZ is not hex, and a trailing backslash has nothing
            // after it.
            foreach (string text in new[] { @"\q", @"\x4", @"\xZZ", @"end\" })
                Assert.Equal(text, StringUtil.Escape(text));
        }

        [Fact]
        public void XmlUtilWritesAFileAndReadsItBack()
        {
            string path = Path.GetTempFileName();
            // The target already exists and is longer than the XML written to it.
            File.WriteAllText(path, new string(' ', 4096));
            XmlUtil.Serialize(path, new PortFont("DejaVu Sans Mono", 9, FontStyle.Italic));
            PortFont font = XmlUtil.Deserialize<PortFont>(path);
            File.Delete(path);
            Assert.Equal("DejaVu Sans Mono", font.Name);
            Assert.Equal(FontStyle.Italic, font.Style);
            Assert.Throws<FileNotFoundException>(() => XmlUtil.Deserialize<PortFont>(path));
        }

        [Fact]
        public void PortFontMakesTheFontItWasMadeFrom()
        {
            using (Font font = PortFont.FromFont(new Font("DejaVu Sans", 14, FontStyle.Bold, GraphicsUnit.Pixel)).ToFont())
            {
                Assert.Equal(GraphicsUnit.Point, font.Unit);
                // 14 pixels at 96 dots per inch is 10.5 points (14 × 72 / 96), compared to two
                // decimal places.
                Assert.Equal(10.5f, font.SizeInPoints, 2);
                Assert.Equal(FontStyle.Bold, font.Style);
            }
        }

        [Fact]
        public void RenameRaisesPortNameAndKeepsThePreviousName()
        {
            TerminalPort port = new TerminalPort();
            port.PortName = "COM1";
            string raised = null;
            // Subscribed after the first name is set, so only the rename is seen.
            port.PropertyChanged += (sender, e) => raised = e.PropertyName;
            port.PortName = "COM2";
            Assert.Equal("PortName", raised);
            Assert.Equal("COM1", port.PreviousPortName);
        }
    }
}
