/*
 * Rich text box with no border that leaves web addresses as plain text instead of links.
 */
using System.Windows.Forms;

namespace wyDay.Controls {

    internal class RichTextBoxEx : RichTextBox {

        public RichTextBoxEx() {
            DetectUrls = false;
            this.BorderStyle = BorderStyle.None;
        }

        protected override CreateParams CreateParams {
            get {
                return base.CreateParams;
            }
        }
    }
}
