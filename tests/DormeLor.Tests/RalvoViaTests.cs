/*
 * Checks RalvoVia's rows, its click selection and removal, its repainting, and its scroll bar.
 * Rows are hit through the rectangles in the private WrappedItems list, and Render is called to
 * lay out rows and update the scroll bar between steps. ShowMany leaves its form shown, and each
 * caller disposes it through FindForm.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace DormeLor.Tests
{
    public class RalvoViaTests
    {
        /// <summary>
        /// ClickRow presses and releases 5 px inside the row's rectangle, half way down, in list
        /// coordinates.
        /// </summary>
        static void ClickRow(RalvoVia list, int index)
        {
            var rows = UI.Get<IList>(list, "WrappedItems");
            var row = UI.Get<Rectangle>(rows[index], "ItemRectangle");
            UI.Press(list, MouseButtons.Left, row.X + 5, row.Y + row.Height / 2);
            UI.Release(list, MouseButtons.Left, row.X + 5, row.Y + row.Height / 2);
        }

        /// <summary>
        /// ShowMany adds the rows one by one after the list is shown, pumps, and renders twice
        /// before returning. The form is not disposed here.
        /// </summary>
        static RalvoVia ShowMany(int count, int extraHeight = 0)
        {
            var list = new RalvoVia { ItemExtraHeight = extraHeight };
            UI.Show(list);
            for (int i = 0; i < count; i++)
                list.AddItem("Item " + i);
            UI.Pump(100);
            UI.Render(list).Dispose();
            UI.Render(list).Dispose();
            return list;
        }

        [Fact]
        public void RowsComeFromStringItemsAndAddItemAndClicksSelectThenDeselect()
        {
            var list = new RalvoVia { StringItems = new[] { "A", "B", "C" } };
            using (UI.Show(list))
            {
                list.AddItem(new RalvoViaItem("D"));
                UI.Pump(50);
                // GetItem returns null for an index past the last row.
                Assert.Equal(("C", "D", null), (list.GetItem(2).ReadableName, list.GetItem(3).ReadableName, list.GetItem(4)));

                var events = new List<string>();
                list.ItemSelected += (s, item) => events.Add("+" + item.ReadableName);
                list.ItemDeselected += (s, item) => events.Add("-" + item.ReadableName);
                ClickRow(list, 1);
                ClickRow(list, 1);
                ClickRow(list, 0);
                ClickRow(list, 2);
                // A second click on B deselects it. A and C are then both selected, because
                // MultiSelect is on by default.
                Assert.Equal(new[] { "+B", "-B", "+A", "+C" }, events);
                Assert.Equal(new[] { 0, 2 }, list.GetSelectedItemsIndices());

                list.RemoveSelectedItems();
                UI.Render(list).Dispose();
                // Removing A and C leaves B and D, and the render lays the rows out again.
                Assert.Equal(("B", "D", null), (list.GetItem(0).ReadableName, list.GetItem(1).ReadableName, list.GetItem(2)));

                list.MultiSelect = false;
                ClickRow(list, 0);
                ClickRow(list, 1);
                // With MultiSelect off, the test expects only row 0 to be selected after rows 0
                // and 1 are clicked.
                Assert.Equal(new[] { 0 }, list.GetSelectedItemsIndices());

                list.RemoveAllItems();
                Assert.Null(list.GetItem(0));
            }
        }

        [Fact]
        public void ClickRepaintsTheList()
        {
            var list = ShowMany(3);
            using (list.FindForm())
            {
                UI.Pump(100);
                // A click must cause at least one Paint within the pump.
                Assert.True(UI.PaintsAfter(list, () => ClickRow(list, 0)) > 0);
            }
        }

        [Fact]
        public void ScrollBarFollowsItemsAddedAndResizesWhileItIsShown()
        {
            var list = ShowMany(20);
            using (list.FindForm())
            {
                var bar = UI.Get<VScrollBar>(list, "verticalScrollBar");
                Assert.True(UI.Get<bool>(list, "isVScrollbarShown"));
                // With 20 rows the bar is shown and its Maximum equals the row count; adding ten
                // more rows and rendering is expected to raise it to 30.
                Assert.Equal(20, bar.Maximum);
                for (int i = 20; i < 30; i++)
                    list.AddItem("Item " + i);
                UI.Render(list).Dispose();
                Assert.Equal(30, bar.Maximum);

                list.Size = new Size(list.Width - 40, list.Height + 30);
                UI.Render(list).Dispose();
                // After the resize, the bar is expected to sit 1 px inside the right edge and be 2
                // px shorter than the client area. For example, a client width of 200 and a bar
                // width of 17 give Left = 182.
                Assert.Equal((list.ClientRectangle.Width - bar.Width - 1, list.ClientRectangle.Height - 2), (bar.Left, bar.Height));
                // The first row's rectangle must end left of the bar.
                Assert.True(UI.Get<Rectangle>(UI.Get<IList>(list, "WrappedItems")[0], "ItemRectangle").Right < bar.Left);
            }
        }

        [Fact]
        public void ScrollingWithExtraHeightPutsTheScrolledRowAtTheTop()
        {
            var list = ShowMany(20, extraHeight: 10);
            using (list.FindForm())
            {
                var bar = UI.Get<VScrollBar>(list, "verticalScrollBar");
                bar.Value = 5;
                // Setting Value and raising OnScroll the way a thumb drag would leaves Item 5 as
                // the row at the top, even with 10 px of extra height per row.
                UI.Call(bar, "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbPosition, 5));
                UI.Render(list).Dispose();
                string selected = null;
                list.ItemSelected += (s, item) => selected = item.ReadableName;
                // Only a press is sent, so ItemSelected is expected on mouse down.
                UI.Press(list, MouseButtons.Left, 10, 5);
                Assert.Equal("Item 5", selected);
            }
        }
    }
}
