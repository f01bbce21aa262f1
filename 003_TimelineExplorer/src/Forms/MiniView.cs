using System.Drawing;
using System.Windows.Forms;

namespace TimelineExplorer.Forms
{
    /// <summary>
    /// A small window showing one text, such as a cell's contents.
    /// </summary>
    public partial class MiniView : Form
    {
        public MiniView(string title, string text)
        {
            InitializeComponent();

            Text = title;
            txtContents.Text = text;
            txtContents.Select(0, 0);
        }

        public void SetFontSize(int size, string fontName)
        {
            txtContents.Font = new Font(fontName, size);
        }
    }
}
