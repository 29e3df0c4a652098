/*
 * Compares two list view items by the text in column SortColumn, trying numbers first, then dates,
 * then case-insensitive text in the current culture. Order then keeps, negates or zeroes the
 * result, so the sorter holds only these two settings between sorts.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Evvolia
{
    /// <summary>
    /// Sorts a list view by the text of one column, as numbers where both texts are numbers and
    /// as dates where both are dates. Set as the list's ListViewItemSorter; the ColumnClick
    /// handlers set SortColumn and Order.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        private int _SortColumn = 0;
        /// <summary>
        /// While Order is None, Compare returns 0 for every pair, so nothing is ordered until a
        /// handler sets it.
        /// </summary>
        private SortOrder _Order = SortOrder.None;

        public ListViewColumnSorter()
        {
        }

        public int SortColumn
        {
            get { return _SortColumn; }
            set { _SortColumn = value; }
        }

        public SortOrder Order
        {
            get { return _Order; }
            set { _Order = value; }
        }

        public int Compare(object x, object y)
        {
            string textX = getText(x as ListViewItem);
            string textY = getText(y as ListViewItem);
            int result;
            double numberX;
            double numberY;
            DateTime dateX;
            DateTime dateY;
            // Both texts must parse, in the current culture; "10" and "9" compare as 10 > 9, while
            // "10" and "abc" fall through to text.
            if (Double.TryParse(textX, out numberX) && Double.TryParse(textY, out numberY))
            {
                result = numberX.CompareTo(numberY);
            }
            else if (DateTime.TryParse(textX, out dateX) && DateTime.TryParse(textY, out dateY))
            {
                result = dateX.CompareTo(dateY);
            }
            else
            {
                result = String.Compare(textX, textY, StringComparison.CurrentCultureIgnoreCase);
            }

            if (_Order == SortOrder.Ascending)
            {
                return result;
            }
            else if (_Order == SortOrder.Descending)
            {
                return -result;
            }
            return 0;
        }

        /// <summary>
        /// A missing item, or a row with fewer sub items than the column, yields "", which sorts
        /// before any non-empty text.
        /// </summary>
        private string getText(ListViewItem item)
        {
            if (item == null || _SortColumn >= item.SubItems.Count)
            {
                return "";
            }
            return item.SubItems[_SortColumn].Text;
        }
    }
}
