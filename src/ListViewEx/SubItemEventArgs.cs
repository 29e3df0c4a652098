using System;
using System.Windows.Forms;

namespace ListViewEx
{
    /// <summary>
    /// The row and the column of a list view sub item.
    /// </summary>
    public class SubItemEventArgs : EventArgs
    {
        private ListViewItem _item;
        private int _subItem;

        public SubItemEventArgs(ListViewItem item, int subItem)
        {
            _item = item;
            _subItem = subItem;
        }

        public ListViewItem Item
        {
            get { return _item; }
        }

        public int SubItem
        {
            get { return _subItem; }
        }
    }

    /// <summary>
    /// The sub item whose editing ended, with the text it now shows.
    /// </summary>
    public class SubItemEndEditingEventArgs : SubItemEventArgs
    {
        private string _displayText;

        public SubItemEndEditingEventArgs(ListViewItem item, int subItem, string displayText)
            : base(item, subItem)
        {
            _displayText = displayText;
        }

        public string DisplayText
        {
            get { return _displayText; }
        }
    }
}
