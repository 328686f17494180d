/*
 * Orders ListView rows for column sorting. Ascending and Descending compare the text of the chosen
 * column's sub-item, ordinally and ignoring case. Any other Sorting value, such as None, compares
 * the int stored in each item's Tag, which gives back the order those numbers define. The caller
 * sets Column and Sorting before the list sorts.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace MulSync
{
    class ListViewItemComparer : IComparer
    {
        // Sorting information
        public int Column { get; set; }
        public SortOrder Sorting { get; set; }
        
        // constructor
        public ListViewItemComparer()
        {
            this.Column = 0;
        }

        // constructor
        public ListViewItemComparer(int value)
        {
            this.Column = value;
        }

        // Implements the IComparer.Compare method.
        public int Compare(object x, object y)
        {
            switch (Sorting)
            {
                case SortOrder.Ascending:
                    return string.Compare(((ListViewItem)x).SubItems[Column].Text,
                                            ((ListViewItem)y).SubItems[Column].Text,
                                              StringComparison.OrdinalIgnoreCase);

                case SortOrder.Descending:
                    // Negating the ascending result reverses the order without a second comparison
                    // routine.
                    return -string.Compare(((ListViewItem)x).SubItems[Column].Text,
                                             ((ListViewItem)y).SubItems[Column].Text,
                                               StringComparison.OrdinalIgnoreCase);
                default:
                    // Tag must hold a boxed int. Tags 3 and 7 give a negative result, so the item
                    // tagged 3 sorts first.
                    int xValue = (int)((ListViewItem)x).Tag;
                    int yValue = (int)((ListViewItem)y).Tag;
                    return xValue.CompareTo(yValue);
            }
        }
    }
}
