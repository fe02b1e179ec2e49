namespace iMeetingX.Gui.Helpers
{
    /// <summary>
    /// A number with its caption, as the value and display members of a look-up list.
    /// </summary>
    public class IMComboBoxItem
    {
        public IMComboBoxItem(int id, string title)
        {
            Id = id;
            Title = title;
        }

        public int Id { get; set; }

        public string Title { get; set; }

        public override string ToString()
        {
            return Title;
        }
    }
}
