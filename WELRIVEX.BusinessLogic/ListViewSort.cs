using System;
using System.Collections;
using System.Windows.Forms;
using System.Globalization;

namespace WELRIVEX.BusinessLogic
{
   /// <summary>
   /// Base comparison class for sorting ListView items by column.
   /// Derived classes change the comparison by overriding OnCompare.
   /// </summary>
   public class ListViewTextSort : IComparer
   {
      #region - Public Interface -
      /// <summary>
      /// Provides a mechanism to reverse the sort order
      /// </summary>
      /// <param name="sortColumn">The column to sort</param>
      /// <param name="ascending">Defines the sort order</param>
      public ListViewTextSort(int sortColumn, bool ascending)
      {
         m_column = sortColumn;
         m_ascending = ascending;
      }
      #endregion

      #region - IComparer Members -
      /// <summary>
      /// Compares two listview items, invoking OnCompare if necessary
      /// </summary>
      /// <param name="lhs">left-hand-side</param>
      /// <param name="rhs">right-hand-side</param>
      /// <returns>-1, 0 or 1</returns>
      public int Compare(object lhs, object rhs)
      {
         // should never happen since this is
         // an IComparer for ListViewItems
         ListViewItem lhItem = lhs as ListViewItem;
         ListViewItem rhItem = rhs as ListViewItem;
         // Items that are not ListViewItems compare as equal.
         if(lhItem == null || rhItem == null)
            return 0;

         ListViewItem.ListViewSubItemCollection lhSubItems = lhItem.SubItems;
         ListViewItem.ListViewSubItemCollection rhSubItems = rhItem.SubItems;

         // A missing subitem counts as an empty string, so short rows sort as empty in that
         // column.
         string lhTxt = lhSubItems.Count > m_column ? lhSubItems[m_column].Text : string.Empty;
         string rhTxt = rhSubItems.Count > m_column ? rhSubItems[m_column].Text : string.Empty;
         int normalizedResult = 0;

         // An empty text is ordered without OnCompare, so the derived parsers never see an empty
         // string.
         if(lhTxt.Length == 0 || rhTxt.Length == 0) // shortcut, empty is smaller than anything
         {
            normalizedResult = lhTxt.CompareTo(rhTxt);
         }
         else
         {
            // Non-empty text that a derived class cannot parse throws from inside the sort.
            normalizedResult = OnCompare(lhTxt, rhTxt);
         }

         // check for ascending = dont have to normalize to -1/1, the shortcut does that
         // so if it's desc, return the complement of that
         if(!m_ascending)
            normalizedResult = -normalizedResult;

         return normalizedResult;
      }
      #endregion

      #region - Protected Interface -
      /// <summary>
      /// Allows derived classes to compare text slightly differently
      /// </summary>
      /// <param name="lhs">Left Hand Side of comparision</param>
      /// <param name="rhs">Right Hand Side of comparision</param>
      /// <returns></returns>
      protected virtual int OnCompare(string lhs, string rhs)
      {
         // Case-sensitive and culture-sensitive comparison in the current culture.
         return string.Compare(lhs, rhs, false);
      }
      #endregion

      #region - Member Variables -
      int m_column;
      bool m_ascending;
      #endregion
   }

   /// <summary>
   /// Provides a case-insensitive text comparison.
   /// </summary>
   public class ListViewTextCaseInsensitiveSort : ListViewTextSort
   {
      #region - Public Interface -
      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="sortColumn">The column to sort</param>
      /// <param name="ascending">Define the sort order</param>
      public ListViewTextCaseInsensitiveSort(int sortColumn, bool ascending)
         : base(sortColumn, ascending)
      {
      }
      #endregion

      #region - Protected Interface -
      /// <summary>
      /// Provides a case-insensitive comparison method.
      /// </summary>
      /// <param name="lhs">Left Hand Side of the comparison</param>
      /// <param name="rhs">Right Hand Side of the comparison</param>
      /// <returns></returns>
      protected override int OnCompare(string lhs, string rhs)
      {
         return string.Compare(lhs, rhs, true);
      }
      #endregion
   }

   /// <summary>
   /// Provides a date-time comparison sort object based on System.DateTime.
   /// </summary>
   public class ListViewDateSort : ListViewTextSort
   {
      #region - Public Interface -
      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="sortColumn">The column to sort</param>
      /// <param name="ascending">Control the sort order</param>
      public ListViewDateSort(int sortColumn, bool ascending)
         : base(sortColumn, ascending)
      {
      }
      #endregion

      #region - Protected Interface -
      /// <summary>
      /// Provides a comparison based on the System.DateTime object defined
      /// by the Common Language Runtime core-library.
      /// </summary>
      /// <param name="lhs">Left Hand Side of comparision</param>
      /// <param name="rhs">Right Hand Side of comparision</param>
      /// <returns></returns>
      protected override int OnCompare(string lhs, string rhs)
      {
         // Parsed with the current culture, so the column text must use the machine's date format.
         DateTime lhDate = DateTime.Parse(lhs);
         DateTime rhDate = DateTime.Parse(rhs);
         return lhDate.CompareTo(rhDate);
      }
      #endregion
   }

   /// <summary>
   /// Provides a string->Int32 comparison mechanism, useful for sorting numbers.
   /// </summary>
   public class ListViewInt32Sort : ListViewTextSort
   {
      #region - Public Interface -
      /// <summary>
      /// Reverse the sort order of the ListView
      /// </summary>
      /// <param name="sortColumn">Column to sort</param>
      /// <param name="ascending">Control the order of the sort</param>
      public ListViewInt32Sort(int sortColumn, bool ascending)
         : base(sortColumn, ascending)
      {
      }
      #endregion

      #region - Protected Interface -
      /// <summary>
      /// Provides a string-to-Int32 conversion method to compare the numbers
      /// as numbers rather than strings.
      /// </summary>
      /// <param name="lhs">Left Hand Side of the comparision</param>
      /// <param name="rhs">Right Hand Side of the comparision</param>
      /// <returns></returns>
      protected override int OnCompare(string lhs, string rhs)
      {
         // NumberStyles.Number allows thousands separators and signs, but a decimal value with a
         // fraction part throws.
         int lhNum = Int32.Parse(lhs, NumberStyles.Number);
         int rhNum = Int32.Parse(rhs, NumberStyles.Number);
         return lhNum.CompareTo(rhNum);
      }
      #endregion
   }

   /// <summary>
   /// Provides a string->Int64 comparison mechanism, useful for sorting large numbers.
   /// </summary>
   public class ListViewInt64Sort : ListViewTextSort
   {
      #region - Public Interface -
      /// <summary>
      /// Provides a method to reverse the sort order
      /// on the ListView
      /// </summary>
      /// <param name="sortColumn">The column to sort</param>
      /// <param name="ascending">Control the sort order</param>
      public ListViewInt64Sort(int sortColumn, bool ascending)
         : base(sortColumn, ascending)
      {
      }
      #endregion

      #region - Protected Interface -
      /// <summary>
      /// Converts each part into an Int64 and compares them
      /// </summary>
      /// <param name="lhs">Left Hand Side of comparision</param>
      /// <param name="rhs">Right Hand Side of comparision</param>
      /// <returns></returns>
      protected override int OnCompare(string lhs, string rhs)
      {
         long lhNum = Int64.Parse(lhs, NumberStyles.Number);
         long rhNum = Int64.Parse(rhs, NumberStyles.Number);
         return lhNum.CompareTo(rhNum);
      }
      #endregion
   }

   /// <summary>
   /// Compares strings with double values.
   /// </summary>
   public class ListViewDoubleSort : ListViewTextSort
   {
      #region - Public Interface -
      /// <summary>
      /// Reverses the sort order
      /// </summary>
      /// <param name="sortColumn">The column to sort</param>
      /// <param name="ascending">The sort order</param>
      public ListViewDoubleSort(int sortColumn, bool ascending)
         : base(sortColumn, ascending)
      {
      }
      #endregion

      #region - Protected Interface -
      /// <summary>
      /// Numeric comparison based on double values
      /// </summary>
      /// <param name="lhs">Left Hand Side of Comparison</param>
      /// <param name="rhs">Right Hand Side of Comparison</param>
      /// <returns></returns>
      protected override int OnCompare(string lhs, string rhs)
      {
         // Only the sign of the difference is used, so results are always -1, 0 or 1; parsing uses
         // the current culture's decimal separator.
         double lhNum = double.Parse(lhs) - double.Parse(rhs);
         if (lhNum > 0)
            return 1;
         else if (lhNum < 0)
            return -1;

         return 0;
      }
      #endregion
   }

   /// <summary>
   /// Keeps a ListView sorted by one column: at once, whenever items are added, and by the
   /// clicked column on a ColumnClick. Each column has its own comparer type, which must take
   /// (int sortColumn, bool ascending).
   /// </summary>
   public class ListViewSortManager
   {
      #region - Public Interface -
      /// <summary>
      /// Sorts the list by the given column and order and handles its ColumnClick event; the
      /// list keeps the manager alive through the handler and the sorter.
      /// </summary>
      /// <param name="list">The list to sort</param>
      /// <param name="comparers">One comparer type per column</param>
      /// <param name="column">The column to sort first</param>
      /// <param name="order">The first sort order</param>
      public ListViewSortManager(ListView list, Type[] comparers, int column, SortOrder order)
      {
         m_list = list;
         m_comparers = comparers;
         m_list.ColumnClick += new ColumnClickEventHandler(OnColumnClick);
         Sort(column, order);
      }
      #endregion

      #region - Private Interface -
      /// <summary>
      /// A second click on the same column reverses the order, another column starts ascending.
      /// </summary>
      private void OnColumnClick(object sender, ColumnClickEventArgs e)
      {
         SortOrder order = SortOrder.Ascending;
         if(e.Column == m_column && m_order == SortOrder.Ascending)
            order = SortOrder.Descending;
         Sort(e.Column, order);
      }

      /// <summary>
      /// A new sorter sorts the list now; the list keeps using it for the items added later.
      /// </summary>
      private void Sort(int column, SortOrder order)
      {
         m_column = column;
         m_order = order;
         m_list.ListViewItemSorter = (IComparer)Activator.CreateInstance(m_comparers[column], column, order == SortOrder.Ascending);
      }
      #endregion

      #region - Member Variables -
      ListView m_list;
      Type[] m_comparers;
      int m_column;
      SortOrder m_order;
      #endregion
   }
}
