using System;
using System.Drawing;
using System.Windows.Forms;

namespace ListViewEx
{
    /// <summary>
    /// A list view whose sub items can be edited in place: a click on a cell raises
    /// SubItemClicked, StartEditing lays an editor control over the cell, and SubItemEndEditing
    /// reports the new text once the editor is left or Enter is pressed. Escape drops the edit.
    /// </summary>
    public class ListViewEx : ListView
    {
        private bool _doubleClickActivation = false;

        private Control _editor;
        private ListViewItem _editItem;
        private int _editSubItem;

        public event SubItemEventHandler SubItemClicked;

        public event SubItemEndEditingEventHandler SubItemEndEditing;

        /// <summary>
        /// False: a single click raises SubItemClicked; true: a double click does.
        /// </summary>
        public bool DoubleClickActivation
        {
            get { return _doubleClickActivation; }
            set { _doubleClickActivation = value; }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!_doubleClickActivation && e.Button == MouseButtons.Left)
            {
                raiseSubItemClicked(new Point(e.X, e.Y));
            }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (_doubleClickActivation)
            {
                raiseSubItemClicked(this.PointToClient(Control.MousePosition));
            }
        }

        private void raiseSubItemClicked(Point p)
        {
            ListViewItem item = this.GetItemAt(p.X, p.Y);
            if (item == null)
            {
                return;
            }
            int subItem = getSubItemAt(item, p.X);
            if (subItem >= 0 && SubItemClicked != null)
            {
                SubItemClicked(this, new SubItemEventArgs(item, subItem));
            }
        }

        /// <summary>
        /// The column's own index under x, whatever order the user dragged the columns into.
        /// </summary>
        private int getSubItemAt(ListViewItem item, int x)
        {
            for (int i = 0; i < Columns.Count; i++)
            {
                Rectangle cell = getCellBounds(item, i);
                if (x >= cell.Left && x < cell.Right)
                {
                    return i;
                }
            }
            return -1;
        }

        private Rectangle getCellBounds(ListViewItem item, int subItem)
        {
            int left = item.GetBounds(ItemBoundsPortion.Entire).Left;
            foreach (ColumnHeader column in Columns)
            {
                if (column.DisplayIndex < Columns[subItem].DisplayIndex)
                {
                    left += column.Width;
                }
            }
            return new Rectangle(left, item.Bounds.Top, Columns[subItem].Width, item.Bounds.Height);
        }

        /// <summary>
        /// Lays the editor over the cell, in the coordinates of the editor's own parent, and shows
        /// it with the cell's text. The row stays selected while it is edited.
        /// </summary>
        public void StartEditing(Control editor, ListViewItem item, int subItem)
        {
            if (_editor != null)
            {
                endEditing(true);
            }
            Rectangle cell = getCellBounds(item, subItem);
            Point location = this.PointToScreen(cell.Location);
            if (editor.Parent != null)
            {
                location = editor.Parent.PointToClient(location);
            }
            item.Selected = true;
            editor.Bounds = new Rectangle(location, cell.Size);
            editor.Text = item.SubItems[subItem].Text;
            editor.Visible = true;
            editor.BringToFront();
            editor.Focus();

            _editor = editor;
            _editItem = item;
            _editSubItem = subItem;
            _editor.Leave += new EventHandler(editor_Leave);
            _editor.KeyDown += new KeyEventHandler(editor_KeyDown);
        }

        private void editor_Leave(object sender, EventArgs e)
        {
            endEditing(true);
        }

        private void editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                endEditing(true);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                endEditing(false);
            }
        }

        /// <summary>
        /// An empty editor keeps the cell as it was.
        /// </summary>
        private void endEditing(bool accept)
        {
            if (_editor == null)
            {
                return;
            }
            Control editor = _editor;
            ListViewItem item = _editItem;
            int subItem = _editSubItem;
            _editor = null;
            _editItem = null;
            editor.Leave -= new EventHandler(editor_Leave);
            editor.KeyDown -= new KeyEventHandler(editor_KeyDown);
            editor.Visible = false;

            string text = editor.Text;
            if (accept && !text.Equals(""))
            {
                item.SubItems[subItem].Text = text;
                item.Selected = true;
                if (SubItemEndEditing != null)
                {
                    SubItemEndEditing(this, new SubItemEndEditingEventArgs(item, subItem, text));
                }
            }
        }
    }
}
