/*
 * Exercises OutlookList bound to a three-row mail table. It covers binding into items, adding and
 * removing items, the filter menu's check list and text filters, sorting by a date column, and
 * printing through OutlookListPrinter. Each test builds its own list from Mails, so every test
 * starts from the unsorted, unfiltered order Budget, Minutes, Agenda. Subjects reads VisibleItems,
 * so assertions see only the items that pass the active filters, in sort order.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using ObriRex.EntrySet.Lists;
using Tests.Common;
using Xunit;

namespace Tests.EntrySet
{
    public class OutlookListTests
    {
        /// <summary>
        /// Received is typed DateTime while Size stays a string, and the rows' dates are out of
        /// order, so a date sort changes the row order.
        /// </summary>
        static DataTable Mails()
        {
            DataTable table = new DataTable();
            table.Columns.Add("From", typeof(string));
            table.Columns.Add("Subject", typeof(string));
            table.Columns.Add("Received", typeof(DateTime));
            table.Columns.Add("Size", typeof(string));
            table.Rows.Add("bob@example.org", "Budget", new DateTime(2024, 3, 9), "12");
            table.Rows.Add("ann@example.org", "Minutes", new DateTime(2024, 3, 10), "30");
            table.Rows.Add("bob@example.org", "Agenda", new DateTime(2023, 12, 31), "8");
            return table;
        }

        static string[] Subjects(OutlookList list)
        {
            // Only the items the filters leave visible, in display order.
            return list.VisibleItems.Select(i => i.Subject).ToArray();
        }

        static OutlookListColumn Column(OutlookList list, string name)
        {
            // First throws if no column has the name, which fails the test at that point.
            return list.Columns.Cast<OutlookListColumn>().First(c => c.Name == name);
        }

        static OutlookList BoundList()
        {
            OutlookList list = new OutlookList();
            list.DataSource = Mails();
            // DataBind after setting DataSource fills Items from the table, three items here.
            list.DataBind();
            return list;
        }

        [Fact]
        public void ShowsBoundRowsAndItems()
        {
            LicenceDialogs.CloseWhenShown();
            using (OutlookList list = new OutlookList())
            {
                list.DataSource = Mails();
                list.DataBind();
                Assert.Equal(3, list.Items.Count);
                Assert.Equal("bob@example.org", list.Items[0].From);
                Assert.Equal(new DateTime(2024, 3, 10), list.Items[1].Received);
                // A field the record lacks stays empty, not the new item's placeholder.
                Assert.Equal("", list.Items[1].To);
                Assert.Equal(new[] { "Budget", "Minutes", "Agenda" }, Subjects(list));

                list.Items.Add(new OutlookListItem("Lunch"));
                Assert.Equal(4, list.VisibleItems.Length);
                // The added item's subject is expected in its row's cell at the Subject column's
                // index.
                Assert.Equal("Lunch", list.Items[3].Row.Cells[Column(list, "Subject").Index].Text);

                // Drawing the list onto a bitmap of its own size must complete without throwing.
                using (Bitmap bitmap = new Bitmap(list.Width, list.Height))
                    list.DrawToBitmap(bitmap, new Rectangle(0, 0, list.Width, list.Height));
            }
        }

        [Fact]
        public void FilterMenuFilters()
        {
            LicenceDialogs.CloseWhenShown();
            using (OutlookList list = BoundList())
            {
                OutlookListFilterMenu menu = list.ShowFilterMenu(Column(list, "From").Index);
                // The check list box is found as a sibling of the OK button, which the menu
                // exposes.
                CheckedListBox box = menu.FilterMenuButtonOK.Parent.Controls.OfType<CheckedListBox>().First();
                // Unchecking the sender of the first and third rows leaves only the second row's
                // subject after OK.
                box.SetItemChecked(box.Items.IndexOf("bob@example.org"), false);
                menu.FilterMenuButtonOK.PerformClick();
                Assert.Equal(new[] { "Minutes" }, Subjects(list));
            }
        }

        /// <summary>
        /// Runs a document's pages on bitmaps, as a preview does; Mono without CUPS printers can
        /// not run PrintDocument.Print.
        /// </summary>
        class PageDocument : PrintDocument
        {
            /// <summary>
            /// Counts the non-white pixels sampled on a 5-pixel grid, summed over all pages.
            /// </summary>
            public int NonWhitePixels;

            /// <summary>
            /// Renders pages the way a preview does, which runs the list's page handler that Print
            /// attached to the document.
            /// </summary>
            public int PrintPages()
            {
                int pages = 0;
                bool more = true;
                // Stops when the handler clears HasMorePages, or after 20 pages so a handler that
                // never finishes cannot loop forever.
                while (more && pages < 20)
                {
                    using (Bitmap page = new Bitmap(850, 1100))
                    using (Graphics g = Graphics.FromImage(page))
                    {
                        g.Clear(Color.White);
                        // The margin bounds are 650 x 900 inside an 850 x 1100 page, 100 pixels in
                        // from the left and top; the trailing null is the page settings.
                        PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), null);
                        OnPrintPage(e);
                        more = e.HasMorePages;
                        pages++;
                        // Every fifth pixel in both directions is sampled, 170 x 220 = 37400
                        // samples per page.
                        for (int x = 0; x < page.Width; x += 5)
                            for (int y = 0; y < page.Height; y += 5)
                                if (page.GetPixel(x, y).ToArgb() != Color.White.ToArgb())
                                    NonWhitePixels++;
                    }
                }
                return pages;
            }
        }

        [Fact]
        public void PrinterPrints()
        {
            LicenceDialogs.CloseWhenShown();
            using (OutlookList list = BoundList())
            {
                PageDocument document = new PageDocument();
                // Print joins the list to the document; the print dialog it opens is closed, as the licence dialogs are.
                new OutlookListPrinter(list, document, false, true, "Inbox", new Font(FontFamily.GenericSansSerif, 10), Color.Black, true).Print();
                // The three bound rows fit on one page and leave ink on it.
                Assert.Equal(1, document.PrintPages());
                Assert.True(document.NonWhitePixels > 0);

                // With 100 more items, 103 in all, the list must need more than two pages.
                for (int i = 0; i < 100; i++)
                    list.Items.Add(new OutlookListItem("Mail " + i));
                document = new PageDocument();
                new OutlookListPrinter(list, document, false, true, "Inbox", new Font(FontFamily.GenericSansSerif, 10), Color.Black, true).Print();
                Assert.True(document.PrintPages() > 2);
            }
        }

        [Fact]
        public void SortsDatesAsDatesAndClearsTheSort()
        {
            LicenceDialogs.CloseWhenShown();
            using (OutlookList list = BoundList())
            {
                // Dates sort as dates: 10 March after 9 March, and both after the end of 2023.
                list.Sort(Column(list, "Received"), SortDirection.Descending);
                // Descending by date puts Minutes first, then Budget, then Agenda, whose date is
                // the earliest.
                Assert.Equal(new[] { "Minutes", "Budget", "Agenda" }, Subjects(list));
                // Clearing the sort on that column is expected to bring back the bound order.
                list.ClearSort(Column(list, "Received").Index);
                Assert.Equal(new[] { "Budget", "Minutes", "Agenda" }, Subjects(list));
            }
        }

        [Fact]
        public void TextFilterMatchesLiterallyAndReplacesTheCheckList()
        {
            LicenceDialogs.CloseWhenShown();
            using (OutlookList list = BoundList())
            {
                // The subject holds *, [ and ', characters that pattern and quoting syntax treat
                // specially, so matching it checks that the text filter compares literally.
                list.Items[2].Subject = "Agenda*[1]'s";
                OutlookListColumn subject = Column(list, "Subject");
                // Unchecking Budget in the column's check list and activating the filter hides
                // that row.
                subject.FilterMenuCheckboxItems["Budget"] = false;
                subject.IsFilterMenuActive = true;
                Assert.Equal(new[] { "Minutes", "Agenda*[1]'s" }, Subjects(list));

                OutlookListFilterMenu menu = list.ShowFilterMenu(subject.Index);
                OutlookListFilterMenuTextFilter textFilter = new OutlookListFilterMenuTextFilter();
                textFilter.Parent = menu;
                textFilter.Column = subject;
                // Contains "*[1]'" matches only the altered subject.
                textFilter.SelectItem(OutlookListFilterMenuItemType.Contains, "*[1]'");
                Assert.Equal(new[] { "Agenda*[1]'s" }, Subjects(list));
                // A new text selection replaces the earlier one, and Budget, hidden by the check
                // list before, shows again.
                textFilter.SelectItem(OutlookListFilterMenuItemType.DoesNotBeginWith, "Ag");
                Assert.Equal(new[] { "Budget", "Minutes" }, Subjects(list));
            }
        }

        [Fact]
        public void RemovedItemTakesItsRowAlong()
        {
            LicenceDialogs.CloseWhenShown();
            using (OutlookList list = BoundList())
            {
                list.Items.Remove(list.Items[0]);
                // Removing the item also removes its row, leaving two rows.
                Assert.Equal(2, list.Rows.Count);
                list.Items[0].Subject = "Notes";
                // After the removal, index 0 is the former second item, and its row cell follows
                // the change of subject.
                Assert.Equal("Notes", list.Items[0].Row.Cells[Column(list, "Subject").Index].Text);
                Assert.Equal(new[] { "Notes", "Agenda" }, Subjects(list));
            }
        }
    }
}
