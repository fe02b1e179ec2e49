/*
 * Rewrites an NSPredicate-style filter string into criteria text with bracketed column names.
 * Parse strips "[cd]", turns double quotes into single ones, then pulls tokens from nextToken,
 * which also returns the index just past each token. A recognised field name pulls two more
 * tokens, an operator and a value, and emits one clause for the mapped column. Dates arrive as
 * CAST(seconds, 'NSDate') and become #yyyy-MM-dd# literals counted from 2001-01-01 UTC, and state,
 * type and priority names become stored numbers. AND, OR, NOT and parentheses pass through; other
 * tokens are dropped.
 */
using System;
using System.Text;
using System.Linq;
using System.Linq.Expressions;
using iMeetingX;
using System.Collections.Generic;

namespace iMeetingX
{
    public class NSPredicateParser
    {
        /// <summary>
        /// Epoch of the seconds values; both conversions use it, so 0 seconds is 2001-01-01
        /// 00:00:00 UTC.
        /// </summary>
        private static DateTime GetReferenceDate()
        {
            return new DateTime(2001, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        }

        /// <summary>
        /// Converts a DateTime instance to the number of seconds since the reference date (2001-01-01 UTC).
        /// </summary>
        /// <param name="dateTime">The DateTime object to convert.</param>
        /// <returns></returns>
        private static double TimeIntervalSinceReferenceDate(DateTime dateTime)
        {
            // DateTime subtraction ignores Kind, so a local time is measured as if it were UTC.
            // For 2001-01-02 00:00 UTC the result is 86400.
            DateTime referenceDate = GetReferenceDate(); // Our reference point

            return (dateTime - referenceDate).TotalSeconds; // Return the interval between the given datetime and our reference point
        }

        /// <summary>
        /// The inverse: the seconds become a TimeSpan added to the epoch, so 5000000 gives
        /// 2001-02-27 20:53:20 with Kind Utc.
        /// </summary>
        private static DateTime DateTimeFromTimeIntervalSinceReferenceDate(double timeInterval)
        {
            DateTime referenceDate = GetReferenceDate(); // Our reference point

            TimeSpan interval = TimeSpan.FromSeconds(timeInterval); // Get the interval as a timespan

            return referenceDate + interval; // Add the timespan to the reference point to get the corresponding DateTime object 
        }

        /// <summary>
        /// Reads one token from startIndex and sets index just past the character that ended it, so
        /// the next call resumes there. Spaces inside quotes or a CAST call are kept, and any other
        /// space ends the token and is consumed. Starting on a space, as right after a closing
        /// quote, returns an empty token.
        /// </summary>
        private static string nextToken(string source, int startIndex, out int index)
        {
            StringBuilder sb = new StringBuilder();
            char current;
            char next;

            bool done = false;
            bool isFunction = false;
            bool isString = false;

            while (startIndex < source.Length)
            {
                current = source[startIndex];
                if (startIndex < source.Length - 1)
                {
                    next = source[startIndex + 1];
                }
                else
                {
                    next = '\0';
                }

                switch (current)
                {
                    case ' ' :
                        if (isFunction) // keep the space, we are within a function
                        {
                            sb.Append(current);
                        }
                        else if (isString)
                        {
                            sb.Append(current);
                        }
                        else // skip the space as we want concrete entries like fields and operators
                        {
                            done = true;
                        }
                        break;
                    // Quote characters toggle string mode without being appended, so 'Foo' yields
                    // Foo. Outside CAST the closing quote ends the token.
                    case '\'' :
                        if(!isString)
                        {
                            isString = true;
                        }
                        else
                        {
                            isString = false;
                            if(!isFunction)
                            {
                                done = true;
                            }
                        }
                        break;
                    // Only a '(' following the text CAST opens function mode, so the whole
                    // CAST(...) call stays one token. Any other '(' ends the token, giving "("
                    // when it starts one.
                    case '(' :
                        {
                            if (String.Equals(sb.ToString(), "CAST", StringComparison.OrdinalIgnoreCase))
                            {
                                sb.Append(current);
                                isFunction = true;
                            }
                            else
                            {
                                sb.Append(current);
                                done = true;
                            }

                            break;
                        }
                    // Ends function mode and the token, keeping the ')'. CAST(5000000, 'NSDate')
                    // yields "CAST(5000000, NSDate)", since its quotes were dropped.
                    case ')' :
                        {
                            if (isFunction)
                            {
                                isFunction = false;
                            }

                            sb.Append(current);
                            done = true;
                            break;
                        }
                    // Outside a function, a character followed by ')' ends the token, so "3)"
                    // splits into "3" and ")".
                    default :
                        {
                            sb.Append(current);

                            if(!isFunction && next == ')')
                            {
                                done = true;
                            }

                            break;
                        }
                }

                // Advancing before the break consumes the terminator, so it is not read again.
                startIndex++;
                if (done) break;
            }

            index = startIndex;
            return sb.ToString();

        }

        /// <summary>
        /// The result starts with a space. Example: title BEGINSWITH "Foo" AND stateString ==
        /// "Done" yields " StartsWith([TitleString], 'Foo') AND [StateInt] == 3".
        /// </summary>
        public static string Parse(string source)
        {

            StringBuilder sb = new StringBuilder();

            Dictionary<string, string> fields = new Dictionary<string, string>()
            {
                { "title", "TitleString"},
                { "notes", "NotesString"},
                { "responsibleName", "ResponsibleName"},
                { "meetingName", "MeetingName"},
                { "excludedParticipantsString", "ExcludedParticipantsString"},
                { "dueDate", "DueDate"},
                { "startDate", "StartDate"},
                { "stateString", "StateInt"},
                { "typeString", "TypeInt"},
                { "priorityString", "PriorityInt"}
            };

            // Lookups here are exact and case-sensitive. A name not listed, such as "done", makes
            // the indexer throw KeyNotFoundException, as in the type and priority maps.
            Dictionary<string, string> status = new Dictionary<string, string>()
            {
                { "Waiting", "0" },
                { "ToDo", "1" },
                { "InProgress", "2" },
                { "Done", "3" },
                { "Obsolete", "4" },
            };

            Dictionary<string, string> types = new Dictionary<string, string>()
            {
                { "Issue", "0"},
                { "Decision", "1"},
                { "Note", "2"},
                { "Requirement", "3"},
            };

            Dictionary<string, string> priorities = new Dictionary<string, string>()
            {
                { "None", "0"},
                { "Low", "1"},
                { "Normal", "2"},
                { "High", "3"}
            };

            // Clean the Apple NSPredicate attribute [cd] as sqLites LIKE does not support it
            // Replace double quotes to single quotes as we want to match the SQLite database
            source = source.Replace("[cd]", "").Replace("\"", "'");

            string token = "";
            string op = "";
            string value = "";
            int i = 0;

            // nextToken always moves i forward by at least one character, so the loop ends.
            while (i < source.Length)
            {
                token = NSPredicateParser.nextToken(source, i, out i);

                if (token == "title" || token == "notes" || token == "responsibleName" || token == "meetingName" 
                    || token == "excludedParticipantsString")
                {
                    // next token is the operator we want to use
                    op = NSPredicateParser.nextToken(source, i, out i);
                    value = NSPredicateParser.nextToken(source, i, out i);
                    // BEGINSWITH, ENDSWITH and CONTAINS, in any case, become function calls. Any
                    // other operator, such as ==, is copied verbatim before the re-quoted value,
                    // e.g. " [TitleString] == 'Foo'".
                    if (op.Equals("BEGINSWITH", StringComparison.OrdinalIgnoreCase))
                    {
                        sb.AppendFormat(" StartsWith([{0}], '{1}')", fields[token], value);
                    } 
                    else if (op.Equals("ENDSWITH", StringComparison.OrdinalIgnoreCase))
                    {
                        sb.AppendFormat(" EndsWith([{0}], '{1}')", fields[token], value);
                    }
                    else if (op.Equals("CONTAINS", StringComparison.OrdinalIgnoreCase))
                    {
                        sb.AppendFormat(" Contains([{0}], '{1}')", fields[token], value);
                    }
                    else
                    {
                        sb.AppendFormat(" [{0}] {1} '{2}'", fields[token], op, value);
                    }
                } 
                else if (token == "dueDate" || token == "startDate")
                {
                    op = NSPredicateParser.nextToken(source, i, out i);
                    value = NSPredicateParser.nextToken(source, i, out i); // this is now a function

                    // chop off the function stuff
                    value = value.Replace("CAST(", "").Replace(", NSDate)", "");

                    // convert to double and to datetime for output
                    double dblValue = Utils.StringToDouble(value, 0);

                    // translate back to date
                    if(dblValue > 0)
                    {
                        // Only positive values are converted: 5000000 becomes #2001-02-27#, and
                        // the time of day is dropped.
                        DateTime datetimeValue = NSPredicateParser.DateTimeFromTimeIntervalSinceReferenceDate(dblValue);
                        value = datetimeValue.ToString("#yyyy-MM-dd#");
                    }
                    
                    // Dates are not quoted. When the number is not positive, the stripped text is
                    // kept as it is.
                    sb.AppendFormat(" [{0}] {1} {2}", fields[token], op, value);
                }
                else if (token == "stateString")
                {
                    // State, type and priority branches swap the name for its stored number, e.g.
                    // stateString == 'InProgress' gives " [StateInt] == 2".
                    op = NSPredicateParser.nextToken(source, i, out i);
                    value = NSPredicateParser.nextToken(source, i, out i);

                    if(value != null)
                    {
                        value = value.Replace("'", "");
                    }

                    sb.AppendFormat(" [{0}] {1} {2}", fields[token], op, status[value]);
                }
                else if (token == "typeString")
                {
                    op = NSPredicateParser.nextToken(source, i, out i);
                    value = NSPredicateParser.nextToken(source, i, out i);

                    if (value != null)
                    {
                        value = value.Replace("'", "");
                    }

                    sb.AppendFormat(" [{0}] {1} {2}", fields[token], op, types[value]);
                }
                else if (token == "priorityString")
                {
                    op = NSPredicateParser.nextToken(source, i, out i);
                    value = NSPredicateParser.nextToken(source, i, out i);

                    if (value != null)
                    {
                        value = value.Replace("'", "");
                    }

                    sb.AppendFormat(" [{0}] {1} {2}", fields[token], op, priorities[value]);
                }
                else if (token.Equals("AND", StringComparison.OrdinalIgnoreCase))
                {
                    // Logical keywords match in any case and are copied as written.
                    sb.AppendFormat(" {0}", token);
                }
                else if (token.Equals("OR", StringComparison.OrdinalIgnoreCase))
                {
                    sb.AppendFormat(" {0}", token);
                }
                else if (token.Equals("NOT", StringComparison.OrdinalIgnoreCase))
                {
                    sb.AppendFormat(" {0}", token);
                }
                else if (token == "(" || token == ")")
                {
                    sb.AppendFormat(" {0}", token);
                }


            }

            // Tokens that matched no branch, such as empty ones or unknown field names, added
            // nothing.
            return sb.ToString();
        }
        
    }
}
