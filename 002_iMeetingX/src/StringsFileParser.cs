/*
 * Reads a strings file of key = value; entries into a dictionary. ParseFile picks a text encoding
 * from the leading bytes, loads the whole text and walks it with one shared plData cursor.
 * skipSpace moves past whitespace and comments, then parseQuotedString or parseUnquotedString
 * reads a key, and the same pair reads a value after '='. Each helper advances pos and lin in
 * place, so they must run in this order on the same object. A failure leaves a message in err,
 * which ParseFile turns into an exception naming the line and character offset.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;

namespace iMeetingX
{
    /// <summary>
    /// Mutable cursor shared by all helpers: content is the whole text, pos the index of the next
    /// unread character, end the stop index (the text length), lin the zero-based count of newlines
    /// passed, and err the last failure message.
    /// </summary>
    internal class plData
    {
        public string content;
        public int pos;
        public int end;
        public int lin;
        public string err;
        public bool key;
        public bool old;
    }

    internal class StringsFileParser
    {
        /// <summary>
        /// True when bit i of a is set; for the bit indices 0 to 7 used here the mask is positive,
        /// so &gt; 0 works like != 0.
        /// </summary>
        private static bool IS_BIT_SET(int a, int i)
        {
            return ((a & (1 << i)) > 0);
        }

        /// <summary>
        /// Looks up one bit per character in a 32-byte table covering codes 0 to 255: byte c / 8,
        /// bit c % 8, lowest bit first, so c = 65 reads byte 8, bit 1. A set bit marks a character
        /// that ends an unquoted string.
        /// </summary>
        private static bool GS_IS_QUOTABLE(char c)
        {
            byte[] GSSpecialCharacters = {
                0xFF, 0xFF, 0xFF, 0xFF, 0x85, 0x13, 0x00, 0x78,
                0x00, 0x00, 0x00, 0x38, 0x01, 0x00, 0x00, 0xA8,
                0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF,
                0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF
            };

            if (c > 255) return false;
            return IS_BIT_SET(GSSpecialCharacters[c / 8], c % 8);
        }

        private static bool isxdigit(char c)
        {
            if ('0' <= c && c <= '9') return true;
            if ('a' <= c && c <= 'f') return true;
            if ('A' <= c && c <= 'F') return true;
            return false;
        }

        private static bool inrange(char ch, int min, int max)
        {
            return (((ch) >= (min)) && ((ch) <= (max)));
        }

        /// <summary>
        /// Turns a hex digit into its value, e.g. '7' to 7 and 'b' or 'B' to 11; anything else is
        /// treated as uppercase, so callers pass only characters isxdigit accepted.
        /// </summary>
        private static char char2num(char ch)
        {
            if (inrange((ch), 48, 57))
                return (char)((ch) - 48);
            else if (inrange((ch), 'a', 'f'))
                return (char)((ch) - 'a' + 10);
            return (char)((ch) - 'A' + 10);
        }

        /// <summary>
        /// Moves pos to the next character outside whitespace and comments, counting newlines into
        /// lin. Returns true with pos on that character, or false with err set when the text runs
        /// out first, which is also how ParseFile's main loop normally ends.
        /// </summary>
        private static bool skipSpace(plData pld)
        {
            char ch;

            while (pld.pos < pld.end)
            {
                ch = pld.content[pld.pos];
                if (!char.IsWhiteSpace(ch))
                {
                    // A '/' opens a comment only when a second character follows; otherwise it is
                    // returned as content.
                    if (ch == '/' && pld.pos < (pld.end - 1))
                    {
                        if (pld.content[pld.pos + 1] == '/')
                        {
                            /* single line c++ comments */
                            pld.pos += 2;
                            while (pld.pos < (pld.end))
                            {
                                ch = pld.content[pld.pos];
                                if (ch == '\n')
                                {
                                    // The newline is left unread so the shared step at the bottom
                                    // counts it and moves past it.
                                    break;
                                }
                                pld.pos++;
                            }
                            // A // comment running to the end of the text fails here; between
                            // entries ParseFile treats this false like a normal end.
                            if (pld.pos >= pld.end)
                            {
                                pld.err = "reached end of string in comment";
                                return false;
                            }
                        }
                        else if (pld.content[pld.pos + 1] == '*')
                        {
                            /* multi line c-style comments */
                            pld.pos += 2;
                            while (pld.pos < (pld.end))
                            {
                                ch = pld.content[pld.pos];
                                if (ch == '\n')
                                {
                                    pld.lin++;
                                }
                                else if (ch == '*' && pld.pos < (pld.end - 1) && pld.content[pld.pos + 1] == '/')
                                {
                                    pld.pos++;
                                    break;
                                }
                                pld.pos++;
                            }
                            if (pld.pos >= pld.end)
                            {
                                pld.err = "reached end of string in comment";
                                return false;
                            }
                        }
                        else
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
                // Reached for whitespace and after each comment; ch still holds the last character
                // looked at.
                if (ch == '\n') pld.lin++;
                pld.pos++;
            }

            pld.err = "reached end of string";
            return false;
        }

        private static string parseQuotedString(plData pld)
        {
            int start, state = 0, extra = 0;
            bool hex = false;
            int counter;
            StringBuilder ret_str = new StringBuilder();
            StringBuilder tmp_str = new StringBuilder();

            start = ++pld.pos;
            while (pld.pos < pld.end)
            {
                char ch = pld.content[pld.pos];
                // State 0 is plain text, 1 is just after a backslash, 2 and up count digits of a
                // numeric escape; octal ends at state 4 (three digits) and hex at state 6 (four
                // digits after the u).
                if (state > 0)
                {
                    if (state == 1 && ch >= '0' && ch <= '7')
                    {
                        state = 2;
                        hex = false;
                    }
                    else if (state == 1 && (ch == 'u' || ch == 'U'))
                    {
                        state = 2;
                        hex = true;
                    }
                    else if (state > 1)
                    {
                        if (hex && isxdigit(ch))
                        {
                            extra++;
                            state++;
                            if (state == 6)
                            {
                                state = 0;
                            }
                        }
                        else if (ch >= '0' && ch <= '7')
                        {
                            extra++;
                            state++;
                            if (state == 4)
                            {
                                state = 0;
                            }
                        }
                        else
                        {
                            // A character that cannot continue a numeric escape ends it and is
                            // read again as plain text, so \12 followed by a quote still finds the
                            // closing quote.
                            state = 0;
                            continue;
                        }
                    }
                    else
                    {
                        // A one-character escape such as \" is complete here, so an escaped quote
                        // never ends the string.
                        state = 0;
                    }
                }
                else if (ch == '\\')
                {
                    state = 1;
                    extra++;
                }
                else if (ch == '"')
                {
                    break;
                }
                if (ch == '\n')
                {
                    pld.lin++;
                }
                pld.pos++;
            }

            if (pld.pos >= pld.end)
            {
                pld.err = "reached end of string while parsing quoted string";
                return null;
            }

            // pos - start - extra is the decoded length, e.g. "\101" gives 4 - 3 = 1; zero skips
            // decoding and yields an empty string.
            if ((pld.pos - start - extra) == 0)
            {
                ret_str.Append("");
            }
            else
            {
                counter = pld.pos - start;
                for (int i = 0; i < counter; i++)
                {
                    tmp_str.Append(pld.content[start + i]);
                }

                state = 0;
                hex = false;
                // jj indexes the output character being built: a backslash is appended as a
                // placeholder without advancing jj, and the escape then overwrites ret_str[jj]
                // until it completes.
                int jj = 0;
                for (int i = 0; i < tmp_str.Length; i++)
                {
                    char ch = tmp_str[i];
                    if (state != 0)
                    {
                        if (state == 1 && ch >= '0' && ch <= '7')
                        {
                            // The first octal digit sets the value and later ones shift in three
                            // bits each: \101 gives 1, then 8, then 65.
                            ret_str[jj] = (char)(ch - '0');
                            hex = false;
                            state++;
                        }
                        else if (state == 1 && (ch == 'u' || ch == 'U'))
                        {
                            ret_str[jj] = '\0';
                            hex = true;
                            state++;
                        }
                        else if (state > 1)
                        {
                            if (hex && isxdigit(ch))
                            {
                                ret_str[jj] <<= 4;
                                ret_str[jj] |= char2num(ch);
                                state++;
                                if (state == 6)
                                {
                                    state = 0;
                                    jj++;
                                }
                            }
                            else if (ch >= '0' && ch <= '7')
                            {
                                ret_str[jj] <<= 3;
                                ret_str[jj] |= (char)(ch - '0');
                                state++;
                                if (state == 4)
                                {
                                    state = 0;
                                    jj++;
                                }
                            }
                            else
                            {
                                // A non-digit ends the numeric escape early: jj moves past the
                                // finished character and i-- reads the current one again as plain
                                // text.
                                state = 0;
                                i--;
                                jj++;
                            }
                        }
                        else {
                            state = 0;
                            switch (ch)
                            {
                                case 'a':
                                    ret_str[jj] = '\a';
                                    break;
                                case 'b':
                                    ret_str[jj] = '\b';
                                    break;
                                case 't':
                                    ret_str[jj] = '\t';
                                    break;
                                case 'r':
                                    ret_str[jj] = '\r';
                                    break;
                                case 'n':
                                    ret_str[jj] = '\n';
                                    break;
                                case 'v':
                                    ret_str[jj] = '\v';
                                    break;
                                case 'f':
                                    ret_str[jj] = '\f';
                                    break;
                                default:
                                    ret_str[jj] = ch;
                                    break;
                            }
                            jj++;
                        }
                    }
                    else
                    {
                        ret_str.Append(ch);
                        if (ch == '\\')
                        {
                            state = 1;
                        }
                        else
                        {
                            jj++;
                        }
                    }
                }

            }
            pld.pos++;

            return ret_str.ToString();
        }

        /// <summary>
        /// Reads from pos up to the first character flagged by GS_IS_QUOTABLE, or to the end, and
        /// leaves pos on that stop character. It never returns null; if pos already sits on a
        /// flagged character the result is empty and pos does not move.
        /// </summary>
        private static string parseUnquotedString(plData pld)
        {
            int start = pld.pos, counter;

            StringBuilder ret_str = new StringBuilder();

            while (pld.pos < pld.end)
            {
                if (GS_IS_QUOTABLE(pld.content[pld.pos]))
                {
                    break;
                }
                pld.pos++;
            }

            counter = pld.pos - start;
            for (int i = 0; i < counter; i++)
            {
                ret_str.Append(pld.content[start + i]);
            }
            return ret_str.ToString();
        }

        /// <summary>
        /// Returns null when the file does not exist, the dictionary on success, and throws on a
        /// syntax error. Entries are key; for an empty value or key = value; with quoted or bare
        /// tokens and comments allowed between them.
        /// </summary>
        public static Dictionary<string, string> ParseFile(string filename)
        {
            Dictionary<string, string> dictionary = null;

            if (File.Exists(filename))
            {
                dictionary = new Dictionary<string, string>();
                // Default to UTF8
                Encoding encoding = Encoding.UTF8;
                using (var fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
                {
                    // Up to ten leading bytes are read only to choose an encoding. The 4-byte
                    // UTF-32 marks are tested before the 2-byte UTF-16 ones because FF FE also
                    // starts the UTF-32LE mark.
                    byte[] bom = new byte[10];
                    int rd = fs.Read(bom, 0, 10);
                    if (rd >= 4 && bom[0] == 0x00 && bom[1] == 0x00 && bom[2] == 0xfe && bom[3] == 0xff)
                        // UTF-32BE
                        encoding = Encoding.GetEncoding("utf-32BE");
                    else if (rd >= 4 && bom[0] == 0xff && bom[1] == 0xfe && bom[2] == 0x00 && bom[3] == 0x00)
                        // UTF-32LE
                        encoding = Encoding.UTF32;
                    else if (rd >= 2 && bom[0] == 0xfe && bom[1] == 0xff)
                        // UTF-16BE
                        encoding = Encoding.BigEndianUnicode;
                    else if (rd >= 2 && bom[0] == 0xff && bom[1] == 0xfe)
                        // UTF-16LE
                        encoding = Encoding.Unicode;
                    else if (rd >= 3 && bom[0] == 0xef && bom[1] == 0xbb && bom[2] == 0xbf)
                        // UTF-8
                        encoding = Encoding.UTF8;
                    else if (rd >= 3 && bom[0] == 0x2b && bom[1] == 0x2f && bom[2] == 0x76)
                        // UTF-7
                        encoding = Encoding.UTF7;
                }

                plData pld = new plData();
                pld.content = File.ReadAllText(filename, encoding);
                pld.pos = 0;
                pld.end = pld.content.Length;
                pld.lin = 0;
                pld.key = false;
                pld.old = true;
                string key;
                string val;
                // Each pass reads one entry; a false here is the normal end of input and leaves
                // the dictionary intact.
                while (skipSpace(pld))
                {
                    if (pld.content[pld.pos] == '"')
                    {
                        key = parseQuotedString(pld);
                    }
                    else
                    {
                        key = parseUnquotedString(pld);
                    }
                    if (key == null)
                    {
                        dictionary = null;
                        break;
                    }
                    if (!skipSpace(pld))
                    {
                        pld.err = "incomplete final entry (no semicolon?)";
                        dictionary = null;
                        break;
                    }
                    // A key followed by ';' gets an empty value; like the key = value path, it
                    // replaces an earlier value.
                    if (pld.content[pld.pos] == ';')
                    {
                        pld.pos++;
                        dictionary[key] = "";
                    }
                    else if (pld.content[pld.pos] == '=')
                    {
                        pld.pos++;

                        if (!skipSpace(pld))
                        {
                            dictionary = null;
                            break;
                        }
                        if (pld.content[pld.pos] == '"')
                        {
                            val = parseQuotedString(pld);
                        }
                        else
                        {
                            val = parseUnquotedString(pld);
                        }
                        if (val == null)
                        {
                            dictionary = null;
                            break;
                        }
                        if (!skipSpace(pld))
                        {
                            pld.err = "missing final semicolon";
                            dictionary = null;
                            break;
                        }

                        dictionary[key] = val;
                        if (pld.content[pld.pos] == ';')
                        {
                            pld.pos++;
                        }
                        else
                        {
                            pld.err = "unexpected character (wanted ';')";
                            dictionary = null;
                            break;
                        }
                    }
                    else
                    {
                        pld.err = "unexpected character (wanted '=' or ';')";
                        dictionary = null;
                        break;
                    }
                }
                // Every failure path sets err, so the exception is thrown; lin + 1 is a 1-based
                // line, while pos + 1 is an offset from the start of the whole text, not a column.
                if(dictionary == null)
                {
                    if (!string.IsNullOrEmpty(pld.err))
                    {
                        throw new Exception(string.Format("Parse failed at line {0} (char {1}) - {2}", pld.lin + 1, pld.pos + 1, pld.err));
                    }
                }
            }
            return dictionary;
        }
    }
}
