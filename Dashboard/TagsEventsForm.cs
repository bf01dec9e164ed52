/*
 * Window hosting a TagsView of one database table that fills the client area, with the reader's
 * name added to the title.
 */
using System.Windows.Forms;

namespace Dashboard
{
    public partial class TagsEventsForm : Form
    {
        public TagsEventsForm(DataBase data_base, string table_name, string reader_name)
        {
            InitializeComponent();
            TagsView tags_view = new TagsView(data_base, table_name);
            tags_view.Dock = DockStyle.Fill;
            Controls.Add(tags_view);
            Text = "Tags - " + reader_name;
        }
    }
}
