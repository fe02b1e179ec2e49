/*
 * Keeps an ordered list of forms that callers add and remove, and raises NumberOfFormsDidChange
 * after each change so that listeners can react to the new count. The indexer, IndexOf and
 * enumeration all read the same list directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace iMeetingX
{
    /// <summary>
    /// The main windows of this instance, in the order they were opened. Raises NumberOfFormsDidChange
    /// whenever a window is added or removed.
    /// </summary>
    public class FormCollection : IEnumerable<Form>
    {
        private readonly List<Form> _forms = new List<Form>();

        public event EventHandler NumberOfFormsDidChange;

        public int Count
        {
            get { return _forms.Count; }
        }

        public Form this[int index]
        {
            get { return _forms[index]; }
        }

        public void Add(Form form)
        {
            _forms.Add(form);
            NumberOfFormsDidChange?.Invoke(this, EventArgs.Empty);
        }

        public void Remove(Form form)
        {
            // Removing a form that is not in the list raises no event. Add raises one even for a
            // form that is already present, and that form is then listed twice.
            if (_forms.Remove(form))
            {
                NumberOfFormsDidChange?.Invoke(this, EventArgs.Empty);
            }
        }

        public int IndexOf(Form form)
        {
            return _forms.IndexOf(form);
        }

        public IEnumerator<Form> GetEnumerator()
        {
            return _forms.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
