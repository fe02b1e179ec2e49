/*
 * One entry of the language list in the options: the language's identifier as stored in
 * Settings.DisplayLanguage ("default", "en", "de", ...) and its shown name.
 */
namespace iMeetingX.Gui.Forms
{
    public class IMLanguageEntry
    {
        public IMLanguageEntry(string identifier, string name)
        {
            Identifier = identifier;
            Name = name;
        }

        public string Identifier { get; private set; }

        public string Name { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
