using System;
using System.IO;
using iMeetingX;
using Xunit;

namespace iMeetingX.Tests
{
    /// <summary>
    /// Checks two text helpers on fixed inputs: the predicate parser's criteria text, and string
    /// lookup from a .strings table with a fallback to the key.
    /// </summary>
    public class ParserTests
    {
        [Fact]
        public void NSPredicateBecomesCriteriaText()
        {
            string criteria = NSPredicateParser.Parse("title CONTAINS[cd] \"plan\" AND stateString == \"Done\" AND dueDate < CAST(5000000, \"NSDate\")");

            // The comparison is exact, including the leading space, the bracketed field names and
            // the date literal.
            Assert.Equal(" Contains([TitleString], 'plan') AND [StateInt] == 3 AND [DueDate] < #2001-02-27#", criteria);
        }

        [Fact]
        public void LocalizedStringReadsTableAndFallsBackToKey()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "en.lproj");
            Directory.CreateDirectory(folder);
            // The table covers a block comment, a quoted pair with escaped quotes, a line comment
            // and an unquoted pair.
            File.WriteAllText(Path.Combine(folder, "TestTable.strings"), "/* a comment */\n\"Greeting\" = \"Say \\\"hi\\\"\";\n// another\nFarewell = Bye;\n");

            Assert.Equal("Say \"hi\"", Utils.LocalizedString("Greeting", "TestTable"));
            Assert.Equal("Bye", Utils.LocalizedString("Farewell", "TestTable"));
            Assert.Equal("Missing", Utils.LocalizedString("Missing", "TestTable"));
        }
    }
}
