namespace RenmeVel
{
    using System;
    using System.Globalization;
    using System.Text;

    public static class StringUtil
    {
        /// <summary>
        /// Turns \r, \n, \t, \\ and \xHH (two hex digits) into the characters they stand for. A
        /// backslash before anything else stays as typed.
        /// </summary>
        public static String Escape(String text)
        {
            StringBuilder builder = new StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                char next = i + 1 < text.Length ? text[i + 1] : '\0';
                int code;
                if (text[i] != '\\')
                    builder.Append(text[i]);
                else if (next == 'r' || next == 'n' || next == 't' || next == '\\')
                {
                    builder.Append(next == 'r' ? '\r' : next == 'n' ? '\n' : next == 't' ? '\t' : '\\');
                    i++;
                }
                else if (next == 'x' && i + 3 < text.Length && Int32.TryParse(text.Substring(i + 2, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out code))
                {
                    builder.Append((char)code);
                    i += 3;
                }
                else
                    builder.Append(text[i]);
            }
            return builder.ToString();
        }
    }
}
