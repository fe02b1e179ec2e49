// Stand-in for the UI library: what a text editor shows when drawn closed (a grid cell): an image before the text.
using System.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.ViewInfo
{
    public class TextEditViewInfo : BaseEditViewInfo
    {
        public TextEditViewInfo() { }
        public TextEditViewInfo(RepositoryItem item) : base(item) { }
        public Image ContextImage { get; set; }
    }
}
