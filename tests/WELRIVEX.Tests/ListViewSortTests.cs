/*
 * Checks that a ListViewSortManager sorts a details list as soon as it is attached, flips the
 * order on repeated header clicks and re-sorts refilled items. It also checks that each column
 * comparer orders numbers, dates, empty entries and text as expected. Header clicks are simulated
 * through reflection, so no user input is needed.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WELRIVEX.BusinessLogic;
using Xunit;

namespace WELRIVEX.Tests
{
    public class ListViewSortTests
    {
        private static ListViewItem Item(params string[] texts)
        {
            return new ListViewItem(texts);
        }

        private static string[] Column(ListView list, int column)
        {
            return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
        }

        /// <summary>
        /// Invokes the protected OnColumnClick, so the list raises ColumnClick just as a real
        /// header click would.
        /// </summary>
        private static void ClickHeader(ListView list, int column)
        {
            typeof(ListView).GetMethod("OnColumnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(list, new object[] { new ColumnClickEventArgs(column) });
        }

        [Fact]
        public void Manager_SortsAtOnceOnRefillAndTogglesOnHeaderClicks()
        {
            Form form = new Form();
            ListView list = new ListView();
            list.View = View.Details;
            list.Columns.Add("id");
            list.Columns.Add("plz");
            form.Controls.Add(list);
            // Showing the form gives the list a window handle before it is filled and sorted.
            form.Show();
            list.Items.AddRange(new[] { Item("3", "10000"), Item("1", "8000"), Item("2", "") });
            // One comparer type per column; column 0 ascending is applied at once, so the unsorted
            // 3, 1, 2 already reads 1, 2, 3 without any click.
            new ListViewSortManager(list, new[] { typeof(ListViewInt32Sort), typeof(ListViewInt32Sort) }, 0, SortOrder.Ascending);
            Assert.Equal(new[] { "1", "2", "3" }, Column(list, 0));

            ClickHeader(list, 1);
            // With the numeric sort the empty entry comes first ascending, and 8000 precedes
            // 10000, which a text sort would reverse.
            Assert.Equal(new[] { "", "8000", "10000" }, Column(list, 1));
            // A second click on the same column flips to descending, which moves the empty entry
            // last.
            ClickHeader(list, 1);
            Assert.Equal(new[] { "10000", "8000", "" }, Column(list, 1));
            ClickHeader(list, 0);
            Assert.Equal(new[] { "1", "2", "3" }, Column(list, 0));

            list.Items.Clear();
            list.Items.AddRange(new[] { Item("9", "1"), Item("4", "2") });
            // No click after refilling: the manager re-sorts the new items by the last chosen
            // column, so 9, 4 reads 4, 9.
            Assert.Equal(new[] { "4", "9" }, Column(list, 0));
            form.Dispose();
        }

        [Fact]
        public void Comparers_EmptyFirstDescendingReversedDatesAndNumbers()
        {
            ListViewItem empty = Item("", "");
            ListViewItem early = Item("x", DateTime.Today.AddDays(-40).ToShortDateString());
            ListViewItem late = Item("x", DateTime.Today.ToShortDateString());
            // Descending negates the whole comparison, so an empty date sorts before a real one
            // ascending and after it descending.
            Assert.True(new ListViewDateSort(1, true).Compare(early, late) < 0);
            Assert.True(new ListViewDateSort(1, false).Compare(early, late) > 0);
            Assert.True(new ListViewDateSort(1, true).Compare(empty, late) < 0);
            Assert.True(new ListViewDateSort(1, false).Compare(empty, late) > 0);

            Assert.True(new ListViewInt32Sort(0, true).Compare(Item("8000"), Item("10000")) < 0);
            // Text sort compares character by character, so "8000" lands after "10000".
            Assert.True(new ListViewTextSort(0, true).Compare(Item("8000"), Item("10000")) > 0);
            Assert.True(new ListViewDoubleSort(0, true).Compare(Item((2.5).ToString()), Item("10")) < 0);
            Assert.True(new ListViewTextCaseInsensitiveSort(0, true).Compare(Item("abc"), Item("ABC")) == 0);
            // A column index past the item's subitems compares as equal rather than throwing.
            Assert.True(new ListViewTextSort(5, true).Compare(Item("a"), Item("b")) == 0);
        }
    }
}
