/*
 * Tests parts of the EntrySet controls library. Style changes on a FormManager repaint only the
 * controls using that style. Every form template factory method builds sited components on a
 * design surface. The form builder lists the columns of every table in a DataSet. The button
 * serializer attaches a click handler only in the right case. A print report spreads its blocks
 * over pages. The designer tests share the Surface class, and the button test also uses the
 * Handlers stub. The print tests drive a PrintDocument page by page through its protected methods,
 * onto bitmaps. Most tests call LicenceDialogs.CloseWhenShown before creating EntrySet controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ObriRex.EntrySet.Controls;
using ObriRex.EntrySet.Controls.FormManagerInternal;
using Tests.Common;
using Xunit;
using Label = ObriRex.EntrySet.Controls.Label;

namespace Tests.EntrySet
{
    public class FormManagerTests
    {
        [Fact]
        public void FormManagerRepaintsTheControlsOfAChangedStyle()
        {
            LicenceDialogs.CloseWhenShown();
            using (Form form = new Form())
            using (FormManager manager = new FormManager())
            using (FormManager other = new FormManager())
            {
                Label title = new Label();
                Label note = new Label();
                form.Controls.AddRange(new Control[] { title, note });
                // Shown so the labels are created on screen before their styles change.
                form.Show();
                // Each manager owns one style, so the two labels belong to different managers.
                FormManagerStyle blue = manager.Styles.Add(new FormManagerStyle());
                FormManagerStyle grey = other.Styles.Add(new FormManagerStyle());
                title.FormManagerStyle = blue;
                note.FormManagerStyle = grey;
                int titlePaints = 0, notePaints = 0;
                title.Invalidated += delegate { titlePaints++; };
                note.Invalidated += delegate { notePaints++; };

                // Only controls using the blue style are invalidated: the title once, the note not
                // at all.
                blue.BackColor = Color.SteelBlue;
                Assert.Equal(1, titlePaints);
                Assert.Equal(0, notePaints);

                // A control moved to another style leaves its old manager.
                title.FormManagerStyle = grey;
                // Counter reset, so the asserts below count only paints after the move.
                titlePaints = 0;
                blue.ForeColor = Color.White;
                // The old style's change no longer reaches the title. A change to its new style
                // invalidates it once.
                Assert.Equal(0, titlePaints);
                grey.FadeColor = Color.Silver;
                Assert.Equal(1, titlePaints);
            }
        }

        /// <summary>
        /// The design surface the FormManager's designer builds its templates on, with the menu
        /// command service the EntrySet designers hook their commands into.
        /// </summary>
        class Surface : DesignSurface, IReferenceService
        {
            /// <summary>
            /// Menu command service added to the surface's services in the constructor and removed
            /// again in Dispose.
            /// </summary>
            MenuCommandService m_Menus;

            /// <summary>
            /// The root component of the design surface is a UserControl.
            /// </summary>
            public Surface() : base(typeof(UserControl))
            {
                m_Menus = new MenuCommandService(this);
                ServiceContainer.AddService(typeof(IMenuCommandService), m_Menus);
            }

            protected override void Dispose(bool disposing)
            {
                // Mono's menu command service asks the surface for services while it is disposed.
                if (m_Menus != null)
                    ServiceContainer.RemoveService(typeof(IMenuCommandService));
                // Cleared so that a second Dispose call skips removing the service.
                m_Menus = null;
                base.Dispose(disposing);
            }

            /// <summary>
            /// Gives the site name of a sited component. Gives an empty string for anything that is
            /// not a component, is not sited or has no site name.
            /// </summary>
            public string GetName(object reference)
            {
                IComponent component = reference as IComponent;
                return component != null && component.Site != null && component.Site.Name != null ? component.Site.Name : string.Empty;
            }

            /// <summary>
            /// The rest of IReferenceService finds nothing: no lookup by name and empty reference
            /// lists.
            /// </summary>
            public IComponent GetComponent(object reference) { return reference as IComponent; }
            public object GetReference(string name) { return null; }
            public object[] GetReferences() { return new object[0]; }
            public object[] GetReferences(Type baseType) { return new object[0]; }
        }

        [Fact]
        public void EveryFormTemplateBuildsItsControlsInTheDesigner()
        {
            LicenceDialogs.CloseWhenShown();
            // Collects every public static method in the namespace of FormTemplateFactoryForms
            // that takes an IDesignerHost and an IReferenceService and returns a Control.
            List<MethodInfo> templates = typeof(FormManager).Assembly.GetTypes()
                .Where(t => t.Namespace == typeof(FormTemplateFactoryForms).Namespace)
                .SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Static))
                .Where(m => m.ReturnType == typeof(Control) && m.GetParameters().Select(p => p.ParameterType)
                    .SequenceEqual(new[] { typeof(IDesignerHost), typeof(IReferenceService) }))
                .ToList();
            // Guards against the reflection query silently finding no templates, which would let
            // the loop pass without testing anything.
            Assert.True(templates.Count > 50);

            using (Surface surface = new Surface())
            {
                IDesignerHost host = (IDesignerHost)surface.GetService(typeof(IDesignerHost));
                foreach (MethodInfo template in templates)
                {
                    // Component count before the call. The template must add more than one
                    // component: the returned control and at least one part.
                    int components = host.Container.Components.Count;
                    // The surface itself is passed as the IReferenceService.
                    Control built = (Control)template.Invoke(null, new object[] { host, surface });
                    // The template's parts are new components of the designer, its controls placed
                    // on the control it returns.
                    Assert.True(host.Container.Components.Count > components + 1, template.Name);
                    // The returned control and each of its direct children must be sited in the
                    // designer's own container.
                    Assert.Same(host.Container, built.Site.Container);
                    foreach (Control control in built.Controls)
                        Assert.Same(host.Container, control.Site.Container);
                }
            }
        }

        [Fact]
        public void FormBuilderListsTheColumnsOfEveryTableEvenWhenTwoTablesShareAColumnName()
        {
            LicenceDialogs.CloseWhenShown();
            System.Data.DataSet data = new System.Data.DataSet();
            data.Tables.Add("Orders").Columns.Add("Id");
            data.Tables["Orders"].Columns.Add("Amount");
            // The Customers table repeats the column name "Id" from Orders.
            data.Tables.Add("Customers").Columns.Add("Id");
            using (FormBuilderToolForm builder = new FormBuilderToolForm(data))
            {
                Ui.Raise(builder, "OnLoad", EventArgs.Empty);
                // The private field listView1 is read by reflection to see the listed columns.
                System.Windows.Forms.ListView columns = (System.Windows.Forms.ListView)typeof(FormBuilderToolForm).GetField("listView1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(builder);
                // Each item is its text joined with its sub-item at index 2. The expected list
                // keeps both "Id" columns, one per table, in table order.
                Assert.Equal(new[] { "Id Orders", "Amount Orders", "Id Customers" },
                    columns.Items.Cast<ListViewItem>().Select(item => item.Text + " " + item.SubItems[2].Text));
                // A column named "Id" is given an EditBox.
                Assert.Equal(typeof(EditBox), builder.GetColumnControlType("Id"));
            }
        }

        /// <summary>
        /// The event bindings of a form whose code declares the given methods.
        /// </summary>
        class Handlers : EventBindingService
        {
            /// <summary>
            /// Names returned as compatible methods for any event, standing for the handler methods
            /// the form's code declares.
            /// </summary>
            public readonly List<string> Methods = new List<string>();

            public Handlers(IServiceProvider provider) : base(provider) { }

            /// <summary>
            /// No method names are generated, and ShowCode returns false, so no code window is
            /// asked for.
            /// </summary>
            protected override string CreateUniqueMethodName(IComponent component, EventDescriptor e) { return null; }
            protected override System.Collections.ICollection GetCompatibleMethods(EventDescriptor e) { return Methods; }
            protected override bool ShowCode() { return false; }
            protected override bool ShowCode(int lineNumber) { return false; }
            protected override bool ShowCode(IComponent component, EventDescriptor e, string methodName) { return false; }
        }

        [Fact]
        public void ButtonSerializerHooksUpTheClickHandlerOnlyWhenTheFormDeclaresItAndHasNotBoundIt()
        {
            LicenceDialogs.CloseWhenShown();
            using (Surface surface = new Surface())
            {
                IDesignerHost host = (IDesignerHost)surface.GetService(typeof(IDesignerHost));
                // Registered as the host's IEventBindingService, so the serializers see the
                // declared methods in Methods.
                Handlers handlers = new Handlers(surface);
                ((IServiceContainer)host).AddService(typeof(IEventBindingService), handlers);
                IComponent save = host.CreateComponent(typeof(ObriRex.EntrySet.Controls.Button), "save");
                IDesignerSerializationManager manager = new DesignerSerializationManager(host);
                // Found by name, and created below with Activator.CreateInstance(type, true),
                // which also accepts a non-public constructor.
                Type buttonSerializer = typeof(FormManager).Assembly.GetType("ObriRex.EntrySet.Controls.Design.ButtonSerializer");
                // Serializes the button in a fresh session. With true it uses ButtonSerializer,
                // with false the CodeDomSerializer registered for the button's base type. It
                // returns the method name of each event attach statement produced.
                Func<bool, string[]> hookups = own =>
                {
                    using (((DesignerSerializationManager)manager).CreateSession())
                    {
                        CodeDomSerializer serializer = own ? (CodeDomSerializer)Activator.CreateInstance(buttonSerializer, true)
                            : (CodeDomSerializer)manager.GetSerializer(save.GetType().BaseType, typeof(CodeDomSerializer));
                        return ((System.CodeDom.CodeStatementCollection)serializer.Serialize(manager, save))
                            .OfType<System.CodeDom.CodeAttachEventStatement>()
                            .Select(hookup => ((System.CodeDom.CodeDelegateCreateExpression)hookup.Listener).MethodName).ToArray();
                    }
                };

                // No declared method yet, so no click hookup is written.
                Assert.Empty(hookups(true));
                handlers.Methods.Add("save_Click");
                // Declared but not bound, so ButtonSerializer adds the save_Click hookup itself.
                Assert.Equal(new[] { "save_Click" }, hookups(true));
                // Bound in the designer, the handler is left to the base serializer.
                ((IEventBindingService)handlers).GetEventProperty(TypeDescriptor.GetEvents(save)["Click"]).SetValue(save, "save_Click");
                // Once bound, both serializers give the same hookups, so save_Click is not written
                // twice.
                Assert.Equal(hookups(false), hookups(true));
            }
        }

        /// <summary>
        /// Calls OnBeginPrint once, then OnPrintPage once per page onto a fresh white 850 x 1100
        /// bitmap. It stops when HasMorePages is false or after 20 pages, so a document that never
        /// ends cannot loop forever. It returns the page count and, through inkedPages, how many
        /// pages have ink in the sampled area.
        /// </summary>
        static int PrintPages(PrintDocument document, out int inkedPages)
        {
            MethodInfo begin = typeof(PrintDocument).GetMethod("OnBeginPrint", BindingFlags.Instance | BindingFlags.NonPublic);
            MethodInfo page = typeof(PrintDocument).GetMethod("OnPrintPage", BindingFlags.Instance | BindingFlags.NonPublic);
            begin.Invoke(document, new object[] { new PrintEventArgs() });
            int pages = 0;
            inkedPages = 0;
            bool more = true;
            while (more && pages < 20)
            {
                using (Bitmap sheet = new Bitmap(850, 1100))
                using (Graphics g = Graphics.FromImage(sheet))
                {
                    g.Clear(Color.White);
                    // Margin bounds start 100 from the top left and are 650 wide and 900 high,
                    // inside page bounds of 850 by 1100.
                    PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), null);
                    page.Invoke(document, new object[] { e });
                    more = e.HasMorePages;
                    pages++;
                    // Something is printed below the header band.
                    if (Enumerable.Range(0, 80).Any(y => Enumerable.Range(0, 85).Any(x => sheet.GetPixel(x * 10, y * 10 + 150).ToArgb() != Color.White.ToArgb())))
                        inkedPages++;
                }
            }
            return pages;
        }

        /// <summary>
        /// Builds a report with a two-line title block and a two-column grid. Each grid row has the
        /// text "Customer i" and the amount i * 10, and the total row is turned off.
        /// </summary>
        static PrintReportDocument Report(int rows)
        {
            PrintReportDocument report = new PrintReportDocument();
            report.DocumentName = "Orders";
            report.PrintHeader = true;
            report.PrintFooter = true;
            PrintReportTextBlock title = new PrintReportTextBlock();
            title.Text = "Open orders\nMarch";
            PrintReportGridBlock grid = new PrintReportGridBlock();
            foreach (string name in new[] { "Customer", "Amount" })
            {
                PrintReportGridColumn column = new PrintReportGridColumn();
                column.Name = name;
                // Each of the two columns takes half the grid width.
                column.Width = new Unit(50, UnitType.Percentage);
                grid.Columns.Add(column);
            }
            grid.ShowTotalRow = false;
            for (int i = 0; i < rows; i++)
            {
                PrintReportGridRow row = grid.GetNewRow();
                row.Cells[0].Text = "Customer " + i;
                row.Cells[1].Text = (i * 10).ToString();
                grid.Rows.Add(row);
            }
            report.PrintReportBlocks.Add(title);
            report.PrintReportBlocks.Add(grid);
            return report;
        }

        [Fact]
        public void PrintReportFlowsItsBlocksOverAsManyPagesAsTheyNeed()
        {
            int inked;
            using (PrintReportDocument small = Report(10))
            {
                // Ten rows and the title fit on one page, and that page has ink.
                Assert.Equal(1, PrintPages(small, out inked));
                Assert.Equal(1, inked);
                // Printed again, as after a preview, it gives the same page.
                Assert.Equal(1, PrintPages(small, out inked));
                Assert.Equal(1, inked);
            }

            // Rows of 16 hundredths of an inch: 120 of them fill about two and a half pages.
            using (PrintReportDocument large = Report(120))
                Assert.Equal(3, PrintPages(large, out inked));
            // Every one of the three pages has ink below the header band.
            Assert.Equal(3, inked);
        }

        [Fact]
        public void PrintReportKeepsAGridWithItsDefaultTotalRowTogether()
        {
            using (PrintReportDocument report = Report(10))
            {
                // With BlockOverflow off and the default total row shown, the 10-row grid still
                // prints on one inked page.
                report.BlockOverflow = false;
                ((PrintReportGridBlock)report.PrintReportBlocks[1]).ShowTotalRow = true;
                int inked;
                Assert.Equal(1, PrintPages(report, out inked));
                Assert.Equal(1, inked);
            }
        }
    }
}
