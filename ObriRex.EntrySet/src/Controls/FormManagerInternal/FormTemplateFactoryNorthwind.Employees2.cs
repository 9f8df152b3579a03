/*
 * Builds a ready-made employee data-entry layout for a forms designer and returns it as one
 * bordered panel. The method first creates every style, mark and sticky-label helper with plain
 * constructors. It then asks the designer host to create each visible control, using a name from
 * FormTemplateFactory.GenerateNewName, so that each control is sited in the host's container. Next
 * it adds the editors, then the titles and captions, to the panel, and sets position, size, tab
 * order and a dedicated style object on each control in turn. Each editor is tied to its caption
 * label through a StickyLabel, and each caption sits behind its editor in z-order. The caller gets
 * only the panel and must place it in a parent.
 */
using System;
using System.ComponentModel.Design;
using ObriRex.EntrySet.Controls;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
    /// <summary>
    /// Factory that creates the predefined form templates
    /// </summary>
    partial class FormTemplateFactoryNorthwind
    {

        // Create the Employee 2 Controls
        public static System.Windows.Forms.Control CreateEmployees2Controls(System.ComponentModel.Design.IDesignerHost designerHost, System.ComponentModel.Design.IReferenceService referenceService)
        {
            // One LabelStyle per caption label, numbered 26 through 40: fifteen styles for the
            // fifteen caption labels created below. Each is filled in just before it is assigned,
            // and no style instance is given to two controls, so editing one style touches one
            // caption only.
            ObriRex.EntrySet.Controls.LabelStyle EntrySetLabelStyle26 = new ObriRex.EntrySet.Controls.LabelStyle();
            ObriRex.EntrySet.Controls.LabelStyle EntrySetLabelStyle27 = new ObriRex.EntrySet.Controls.LabelStyle();
            ObriRex.EntrySet.Controls.LabelStyle EntrySetLabelStyle28 = new ObriRex.EntrySet.Controls.LabelStyle();
            ObriRex.EntrySet.Controls.LabelStyle EntrySetLabelStyle29 = new ObriRex.EntrySet.Controls.LabelStyle();
            ObriRex.EntrySet.Controls.LabelStyle EntrySetLabelStyle30 = new ObriRex.EntrySet.Controls.LabelStyle();
            ObriRex.EntrySet.Controls.LabelStyle EntrySetLabelStyle31 = new ObriRex.EntrySet.Controls.LabelStyle();
            ObriRex.EntrySet.Controls.LabelStyle EntrySetLabelStyle32 = new ObriRex.EntrySet.Controls.LabelStyle();
            ObriRex.EntrySet.Controls.LabelStyle EntrySetLabelStyle33 = new ObriRex.EntrySet.Controls.LabelStyle();
            ObriRex.EntrySet.Controls.LabelStyle EntrySetLabelStyle34 = new ObriRex.EntrySet.Controls.LabelStyle();
            ObriRex.EntrySet.Controls.LabelStyle EntrySetLabelStyle35 = new ObriRex.EntrySet.Controls.LabelStyle();
            ObriRex.EntrySet.Controls.LabelStyle EntrySetLabelStyle36 = new ObriRex.EntrySet.Controls.LabelStyle();
            ObriRex.EntrySet.Controls.LabelStyle EntrySetLabelStyle37 = new ObriRex.EntrySet.Controls.LabelStyle();
            ObriRex.EntrySet.Controls.LabelStyle EntrySetLabelStyle38 = new ObriRex.EntrySet.Controls.LabelStyle();
            ObriRex.EntrySet.Controls.LabelStyle EntrySetLabelStyle39 = new ObriRex.EntrySet.Controls.LabelStyle();
            ObriRex.EntrySet.Controls.LabelStyle EntrySetLabelStyle40 = new ObriRex.EntrySet.Controls.LabelStyle();
            // Background style for the outer panel. Only its BackColor is set later, to a triple
            // with higher components than the caption background.
            ObriRex.EntrySet.Controls.ContainerPanelStyle EntrySetContainerPanelStyle2 = new ObriRex.EntrySet.Controls.ContainerPanelStyle();
            // Style for the second section title ("Personal Info"). It and style 43 are the only
            // label styles that use a fading fill instead of a rounded shape.
            ObriRex.EntrySet.Controls.LabelStyle EntrySetLabelStyle41 = new ObriRex.EntrySet.Controls.LabelStyle();
            // Every input control gets a left and a right Mark, and each Mark gets its own fresh
            // MarkStyle. The groups below repeat Mark, MarkStyle, Mark, MarkStyle, StickyLabel,
            // then an EditBoxStyle or a combo style trio: fifteen groups in all, one per editor or
            // combo box.
            ObriRex.EntrySet.Mark EntrySetMark71 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle EntrySetMarkStyle71 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Mark EntrySetMark72 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle EntrySetMarkStyle72 = new ObriRex.EntrySet.MarkStyle();
            // A StickyLabel links one input control to its caption label through LabelControl.
            // Fifteen are created, numbered 47 through 61, one per input control.
            ObriRex.EntrySet.Controls.StickyLabel EntrySetStickyLabel47 = new ObriRex.EntrySet.Controls.StickyLabel();
            // An EditBoxStyle per editor; each one receives the shared border triple, an
            // 8.25-point font and the Classic theme.
            ObriRex.EntrySet.Controls.EditBoxStyle EntrySetEditBoxStyle67 = new ObriRex.EntrySet.Controls.EditBoxStyle();
            ObriRex.EntrySet.Mark EntrySetMark73 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle EntrySetMarkStyle73 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Mark EntrySetMark74 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle EntrySetMarkStyle74 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Controls.StickyLabel EntrySetStickyLabel48 = new ObriRex.EntrySet.Controls.StickyLabel();
            ObriRex.EntrySet.Controls.EditBoxStyle EntrySetEditBoxStyle68 = new ObriRex.EntrySet.Controls.EditBoxStyle();
            ObriRex.EntrySet.Mark EntrySetMark75 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle EntrySetMarkStyle75 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Mark EntrySetMark76 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle EntrySetMarkStyle76 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Controls.StickyLabel EntrySetStickyLabel49 = new ObriRex.EntrySet.Controls.StickyLabel();
            ObriRex.EntrySet.Controls.EditBoxStyle EntrySetEditBoxStyle69 = new ObriRex.EntrySet.Controls.EditBoxStyle();
            ObriRex.EntrySet.Mark EntrySetMark77 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle EntrySetMarkStyle77 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Mark EntrySetMark78 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle EntrySetMarkStyle78 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Controls.StickyLabel EntrySetStickyLabel50 = new ObriRex.EntrySet.Controls.StickyLabel();
            ObriRex.EntrySet.Controls.EditBoxStyle EntrySetEditBoxStyle70 = new ObriRex.EntrySet.Controls.EditBoxStyle();
            ObriRex.EntrySet.Mark EntrySetMark79 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle EntrySetMarkStyle79 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Mark EntrySetMark80 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle EntrySetMarkStyle80 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Controls.StickyLabel EntrySetStickyLabel51 = new ObriRex.EntrySet.Controls.StickyLabel();
            // A combo box needs three objects: the ComboBoxStyle itself, a ComboBoxStyleList for
            // its list, and a ComboBoxStyleListItem that the list takes as ItemStyle. The trio
            // appears once for each of the three combo boxes.
            ObriRex.EntrySet.Controls.ComboBoxStyle EntrySetComboBoxStyle43 = new ObriRex.EntrySet.Controls.ComboBoxStyle();
            ObriRex.EntrySet.Controls.ComboBoxStyleList EntrySetComboBoxStyleList1 = new ObriRex.EntrySet.Controls.ComboBoxStyleList();
            ObriRex.EntrySet.Controls.ComboBoxStyleListItem EntrySetComboBoxStyleListItem1 = new ObriRex.EntrySet.Controls.ComboBoxStyleListItem();
            ObriRex.EntrySet.Mark EntrySetMark81 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle EntrySetMarkStyle81 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Mark EntrySetMark82 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle EntrySetMarkStyle82 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Controls.StickyLabel EntrySetStickyLabel52 = new ObriRex.EntrySet.Controls.StickyLabel();
            ObriRex.EntrySet.Controls.EditBoxStyle EntrySetEditBoxStyle71 = new ObriRex.EntrySet.Controls.EditBoxStyle();
            ObriRex.EntrySet.Mark EntrySetMark83 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle EntrySetMarkStyle83 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Mark EntrySetMark84 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle EntrySetMarkStyle84 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Controls.StickyLabel EntrySetStickyLabel53 = new ObriRex.EntrySet.Controls.StickyLabel();
            ObriRex.EntrySet.Controls.EditBoxStyle EntrySetEditBoxStyle72 = new ObriRex.EntrySet.Controls.EditBoxStyle();
            ObriRex.EntrySet.Mark EntrySetMark85 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle EntrySetMarkStyle85 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Mark EntrySetMark86 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle EntrySetMarkStyle86 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Controls.StickyLabel EntrySetStickyLabel54 = new ObriRex.EntrySet.Controls.StickyLabel();
            ObriRex.EntrySet.Controls.ComboBoxStyle EntrySetComboBoxStyle44 = new ObriRex.EntrySet.Controls.ComboBoxStyle();
            ObriRex.EntrySet.Controls.ComboBoxStyleList EntrySetComboBoxStyleList2 = new ObriRex.EntrySet.Controls.ComboBoxStyleList();
            ObriRex.EntrySet.Controls.ComboBoxStyleListItem EntrySetComboBoxStyleListItem2 = new ObriRex.EntrySet.Controls.ComboBoxStyleListItem();
            ObriRex.EntrySet.Mark EntrySetMark87 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle EntrySetMarkStyle87 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Mark EntrySetMark88 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle EntrySetMarkStyle88 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Controls.StickyLabel EntrySetStickyLabel55 = new ObriRex.EntrySet.Controls.StickyLabel();
            ObriRex.EntrySet.Controls.EditBoxStyle EntrySetEditBoxStyle73 = new ObriRex.EntrySet.Controls.EditBoxStyle();
            ObriRex.EntrySet.Mark EntrySetMark89 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle EntrySetMarkStyle89 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Mark EntrySetMark90 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle EntrySetMarkStyle90 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Controls.StickyLabel EntrySetStickyLabel56 = new ObriRex.EntrySet.Controls.StickyLabel();
            ObriRex.EntrySet.Controls.EditBoxStyle EntrySetEditBoxStyle74 = new ObriRex.EntrySet.Controls.EditBoxStyle();
            ObriRex.EntrySet.Mark EntrySetMark91 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle EntrySetMarkStyle91 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Mark EntrySetMark92 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle EntrySetMarkStyle92 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Controls.StickyLabel EntrySetStickyLabel57 = new ObriRex.EntrySet.Controls.StickyLabel();
            ObriRex.EntrySet.Controls.EditBoxStyle EntrySetEditBoxStyle75 = new ObriRex.EntrySet.Controls.EditBoxStyle();
            ObriRex.EntrySet.Mark EntrySetMark93 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle EntrySetMarkStyle93 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Mark EntrySetMark94 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle EntrySetMarkStyle94 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Controls.StickyLabel EntrySetStickyLabel58 = new ObriRex.EntrySet.Controls.StickyLabel();
            ObriRex.EntrySet.Controls.ComboBoxStyle EntrySetComboBoxStyle45 = new ObriRex.EntrySet.Controls.ComboBoxStyle();
            ObriRex.EntrySet.Controls.ComboBoxStyleList EntrySetComboBoxStyleList3 = new ObriRex.EntrySet.Controls.ComboBoxStyleList();
            ObriRex.EntrySet.Controls.ComboBoxStyleListItem EntrySetComboBoxStyleListItem3 = new ObriRex.EntrySet.Controls.ComboBoxStyleListItem();
            ObriRex.EntrySet.Mark EntrySetMark95 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle EntrySetMarkStyle95 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Mark EntrySetMark96 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle EntrySetMarkStyle96 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Controls.StickyLabel EntrySetStickyLabel59 = new ObriRex.EntrySet.Controls.StickyLabel();
            ObriRex.EntrySet.Controls.EditBoxStyle EntrySetEditBoxStyle76 = new ObriRex.EntrySet.Controls.EditBoxStyle();
            ObriRex.EntrySet.Mark EntrySetMark97 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle EntrySetMarkStyle97 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Mark EntrySetMark98 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle EntrySetMarkStyle98 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Controls.StickyLabel EntrySetStickyLabel60 = new ObriRex.EntrySet.Controls.StickyLabel();
            ObriRex.EntrySet.Controls.EditBoxStyle EntrySetEditBoxStyle77 = new ObriRex.EntrySet.Controls.EditBoxStyle();
            ObriRex.EntrySet.Mark EntrySetMark99 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle EntrySetMarkStyle99 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Mark EntrySetMark100 = new ObriRex.EntrySet.Mark();
            ObriRex.EntrySet.MarkStyle EntrySetMarkStyle100 = new ObriRex.EntrySet.MarkStyle();
            ObriRex.EntrySet.Controls.StickyLabel EntrySetStickyLabel61 = new ObriRex.EntrySet.Controls.StickyLabel();
            ObriRex.EntrySet.Controls.EditBoxStyle EntrySetEditBoxStyle78 = new ObriRex.EntrySet.Controls.EditBoxStyle();
            // Styles for the non-input controls follow: the bottom divider, the photo placeholder,
            // the header with its four edge borders, and the first section title.
            ObriRex.EntrySet.Controls.DividerStyle EntrySetDividerStyle2 = new ObriRex.EntrySet.Controls.DividerStyle();
            ObriRex.EntrySet.Controls.LabelStyle EntrySetLabelStyle42 = new ObriRex.EntrySet.Controls.LabelStyle();
            // The header style takes four HeaderBorderStyle objects, wired further down as 5
            // bottom, 6 left, 7 right and 8 top.
            ObriRex.EntrySet.Controls.HeaderStyle EntrySetHeaderStyle2 = new ObriRex.EntrySet.Controls.HeaderStyle();
            ObriRex.EntrySet.Controls.HeaderBorderStyle EntrySetHeaderBorderStyle5 = new ObriRex.EntrySet.Controls.HeaderBorderStyle();
            ObriRex.EntrySet.Controls.HeaderBorderStyle EntrySetHeaderBorderStyle6 = new ObriRex.EntrySet.Controls.HeaderBorderStyle();
            ObriRex.EntrySet.Controls.HeaderBorderStyle EntrySetHeaderBorderStyle7 = new ObriRex.EntrySet.Controls.HeaderBorderStyle();
            ObriRex.EntrySet.Controls.HeaderBorderStyle EntrySetHeaderBorderStyle8 = new ObriRex.EntrySet.Controls.HeaderBorderStyle();
            ObriRex.EntrySet.Controls.LabelStyle EntrySetLabelStyle43 = new ObriRex.EntrySet.Controls.LabelStyle();

            // Visible controls are made through IDesignerHost.CreateComponent, not with new, so
            // each one is sited in the host's container; the style objects above are plain
            // objects. The name given to CreateComponent comes from GenerateNewName, fed with the
            // base name, the host and the reference service. Each "as" cast yields null if the
            // host returns another type, and every property assignment on that variable below
            // would then throw NullReferenceException.
            Label labelNotes = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelNotes", designerHost, referenceService)) as Label;
            Label labelHomePhone = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelHomePhone", designerHost, referenceService)) as Label;
            Label labelPostalCode = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelPostalCode", designerHost, referenceService)) as Label;
            Label labelRegion = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelRegion", designerHost, referenceService)) as Label;
            Label labelAddress = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelAddress", designerHost, referenceService)) as Label;
            Label labelCity = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCity", designerHost, referenceService)) as Label;
            Label labelCountry = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelCountry", designerHost, referenceService)) as Label;
            Label labelBirthDate = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelBirthDate", designerHost, referenceService)) as Label;
            Label labelExtension = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelExtension", designerHost, referenceService)) as Label;
            Label labelLastName = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelLastName", designerHost, referenceService)) as Label;
            Label labelEmployeeID = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelEmployeeID", designerHost, referenceService)) as Label;
            Label labelMobilePhone = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelMobilePhone", designerHost, referenceService)) as Label;
            Label labelFirstName = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelFirstName", designerHost, referenceService)) as Label;
            Label labelTitle = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelTitle", designerHost, referenceService)) as Label;
            Label labelReportsTo = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelReportsTo", designerHost, referenceService)) as Label;
            // The panel that becomes the single returned control; every other control below ends
            // up in its Controls collection.
            ContainerPanel containerPanelEmployee = designerHost.CreateComponent(typeof(ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelEmployee", designerHost, referenceService)) as ContainerPanel;
            Label labelSection2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSection2", designerHost, referenceService)) as Label;
            EditBox editBoxNotes = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxNotes", designerHost, referenceService)) as EditBox;
            EditBox editBoxCity = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxCity", designerHost, referenceService)) as EditBox;
            EditBox editBoxExtension = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxExtension", designerHost, referenceService)) as EditBox;
            EditBox editBoxMobilePhone = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxMobilePhone", designerHost, referenceService)) as EditBox;
            // Label and ComboBox here are the EntrySet control types, not the System.Windows.Forms
            // ones. They accept Style, StickyLabel and Mark objects below, and members of the
            // enclosing ObriRex.EntrySet.Controls namespace are found before the file's using
            // directives.
            ComboBox comboBoxReportsTo = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxReportsTo", designerHost, referenceService)) as ComboBox;
            EditBox editBoxTitle = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxTitle", designerHost, referenceService)) as EditBox;
            EditBox editBoxEmployeeID = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxEmployeeID", designerHost, referenceService)) as EditBox;
            ComboBox comboBoxRegion = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxRegion", designerHost, referenceService)) as ComboBox;
            EditBox editBoxBirthDate = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxBirthDate", designerHost, referenceService)) as EditBox;
            EditBox editBoxPostalCode = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxPostalCode", designerHost, referenceService)) as EditBox;
            EditBox editBoxHomePhone = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxHomePhone", designerHost, referenceService)) as EditBox;
            ComboBox comboBoxCountry = designerHost.CreateComponent(typeof(ComboBox), FormTemplateFactory.GenerateNewName("comboBoxCountry", designerHost, referenceService)) as ComboBox;
            EditBox editBoxAddress = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress", designerHost, referenceService)) as EditBox;
            EditBox editBoxFirstName = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxFirstName", designerHost, referenceService)) as EditBox;
            EditBox editBoxLastName = designerHost.CreateComponent(typeof(EditBox), FormTemplateFactory.GenerateNewName("editBoxLastName", designerHost, referenceService)) as EditBox;
            // divider1, label2, header1 and labelSection1 keep their generic base names. The
            // settings below make label2 the photo placeholder and header1 the title band.
            Divider divider1 = designerHost.CreateComponent(typeof(Divider), FormTemplateFactory.GenerateNewName("divider1", designerHost, referenceService)) as Divider;
            Label label2 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("label2", designerHost, referenceService)) as Label;
            Header header1 = designerHost.CreateComponent(typeof(Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService)) as Header;
            Label labelSection1 = designerHost.CreateComponent(typeof(Label), FormTemplateFactory.GenerateNewName("labelSection1", designerHost, referenceService)) as Label;

            // 
            // labelNotes
            // 
            labelNotes.BackColor = System.Drawing.Color.Transparent;
            // Caption labels set their own BackColor to Transparent and ForeColor to White. The
            // fill colour and rounded shape are carried separately by the LabelStyle assigned a
            // few lines later.
            labelNotes.ForeColor = System.Drawing.Color.White;
            // The notes caption spans x 16 to 429 and y 402 to 463. It wraps the notes editor (x
            // 16 to 428, y 420 to 464) and leaves an 18-pixel strip above it for the text. It is
            // the only caption that sits above its editor rather than beside it.
            labelNotes.Location = new System.Drawing.Point(16, 402);
            labelNotes.Name = "labelNotes";
            labelNotes.Size = new System.Drawing.Size(413, 61);
            // All caption styles except the employee-ID one use this same triple. It is also the
            // border colour of every editor and combo style and the fill of both section titles,
            // so a colour change means editing each occurrence.
            EntrySetLabelStyle26.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(162)), ((System.Byte)(128)));
            EntrySetLabelStyle26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            EntrySetLabelStyle26.ForeColor = System.Drawing.Color.White;
            // Rounded is set on every caption style; the two section-title styles leave Shape
            // alone and use a fading fill instead.
            EntrySetLabelStyle26.Shape = ObriRex.EntrySet.Shape.Rounded;
            labelNotes.Style = EntrySetLabelStyle26;
            // Caption TabIndex values such as 43 take no part in keyboard navigation, because
            // TabStop is false on the next line. The editors and combo boxes carry the real tab
            // order, 0 to 14.
            labelNotes.TabIndex = 43;
            // Every label in this panel sets TabStop to false, so Tab moves only between the input
            // controls.
            labelNotes.TabStop = false;
            labelNotes.Text = "Notes:";
            // 
            // labelHomePhone
            // 
            labelHomePhone.BackColor = System.Drawing.Color.Transparent;
            labelHomePhone.ForeColor = System.Drawing.Color.White;
            // The caption and its editor share a right edge: 219 + 206 = 425 and 292 + 133 = 425.
            // The 73 pixels of caption to the left of the editor hold its text. Every caption
            // beside an editor follows this rule, so moving or widening an editor means moving or
            // resizing its caption too.
            labelHomePhone.Location = new System.Drawing.Point(219, 320);
            labelHomePhone.Name = "labelHomePhone";
            labelHomePhone.Size = new System.Drawing.Size(206, 21);
            EntrySetLabelStyle27.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(162)), ((System.Byte)(128)));
            EntrySetLabelStyle27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            EntrySetLabelStyle27.ForeColor = System.Drawing.Color.White;
            EntrySetLabelStyle27.Shape = ObriRex.EntrySet.Shape.Rounded;
            labelHomePhone.Style = EntrySetLabelStyle27;
            labelHomePhone.TabIndex = 40;
            labelHomePhone.TabStop = false;
            labelHomePhone.Text = "Home Phone:";
            labelHomePhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPostalCode
            // 
            labelPostalCode.BackColor = System.Drawing.Color.Transparent;
            labelPostalCode.ForeColor = System.Drawing.Color.White;
            // The left column of the second section ends at x 208: 16 + 192 = 208 here, matching
            // the postal code editor's 84 + 124. The row sits at y 348, 28 pixels below the city
            // row.
            labelPostalCode.Location = new System.Drawing.Point(16, 348);
            labelPostalCode.Name = "labelPostalCode";
            labelPostalCode.Size = new System.Drawing.Size(192, 21);
            EntrySetLabelStyle28.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(162)), ((System.Byte)(128)));
            EntrySetLabelStyle28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            EntrySetLabelStyle28.ForeColor = System.Drawing.Color.White;
            EntrySetLabelStyle28.Shape = ObriRex.EntrySet.Shape.Rounded;
            labelPostalCode.Style = EntrySetLabelStyle28;
            labelPostalCode.TabIndex = 20;
            labelPostalCode.TabStop = false;
            labelPostalCode.Text = "Postal Code: ";
            labelPostalCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRegion
            // 
            labelRegion.BackColor = System.Drawing.Color.Transparent;
            labelRegion.ForeColor = System.Drawing.Color.White;
            // 39 + 169 = 208, the same right edge as the region combo box (84 + 124). At y 376
            // this is the last left-column row of the second section.
            labelRegion.Location = new System.Drawing.Point(39, 376);
            labelRegion.Name = "labelRegion";
            labelRegion.Size = new System.Drawing.Size(169, 21);
            EntrySetLabelStyle29.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(162)), ((System.Byte)(128)));
            EntrySetLabelStyle29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            EntrySetLabelStyle29.ForeColor = System.Drawing.Color.White;
            EntrySetLabelStyle29.Shape = ObriRex.EntrySet.Shape.Rounded;
            labelRegion.Style = EntrySetLabelStyle29;
            labelRegion.TabIndex = 21;
            labelRegion.TabStop = false;
            labelRegion.Text = "Region:";
            labelRegion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAddress
            // 
            labelAddress.BackColor = System.Drawing.Color.Transparent;
            labelAddress.ForeColor = System.Drawing.Color.White;
            // 35 + 390 = 425 spans both columns, like the address editor (84 + 341). The height is
            // 33 rather than 21 because the multiline address editor is 32 high.
            labelAddress.Location = new System.Drawing.Point(35, 280);
            labelAddress.Name = "labelAddress";
            labelAddress.Size = new System.Drawing.Size(390, 33);
            EntrySetLabelStyle30.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(162)), ((System.Byte)(128)));
            EntrySetLabelStyle30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            EntrySetLabelStyle30.ForeColor = System.Drawing.Color.White;
            EntrySetLabelStyle30.Shape = ObriRex.EntrySet.Shape.Rounded;
            labelAddress.Style = EntrySetLabelStyle30;
            labelAddress.TabIndex = 17;
            labelAddress.TabStop = false;
            labelAddress.Text = "Address:";
            labelAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCity
            // 
            labelCity.BackColor = System.Drawing.Color.Transparent;
            labelCity.ForeColor = System.Drawing.Color.White;
            // 56 + 152 = 208, the right edge of the city editor. The row at y 320 is shared with
            // the home phone pair in the right column.
            labelCity.Location = new System.Drawing.Point(56, 320);
            labelCity.Name = "labelCity";
            labelCity.Size = new System.Drawing.Size(152, 21);
            EntrySetLabelStyle31.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(162)), ((System.Byte)(128)));
            EntrySetLabelStyle31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            EntrySetLabelStyle31.ForeColor = System.Drawing.Color.White;
            EntrySetLabelStyle31.Shape = ObriRex.EntrySet.Shape.Rounded;
            labelCity.Style = EntrySetLabelStyle31;
            labelCity.TabIndex = 19;
            labelCity.TabStop = false;
            labelCity.Text = "City:";
            labelCity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCountry
            // 
            labelCountry.BackColor = System.Drawing.Color.Transparent;
            labelCountry.ForeColor = System.Drawing.Color.White;
            // 245 + 180 = 425, matching the country combo box (292 + 133). This row shares y 376
            // with region.
            labelCountry.Location = new System.Drawing.Point(245, 376);
            labelCountry.Name = "labelCountry";
            labelCountry.Size = new System.Drawing.Size(180, 21);
            EntrySetLabelStyle32.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(162)), ((System.Byte)(128)));
            EntrySetLabelStyle32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            EntrySetLabelStyle32.ForeColor = System.Drawing.Color.White;
            EntrySetLabelStyle32.Shape = ObriRex.EntrySet.Shape.Rounded;
            labelCountry.Style = EntrySetLabelStyle32;
            labelCountry.TabIndex = 42;
            labelCountry.TabStop = false;
            labelCountry.Text = "Country:";
            labelCountry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelBirthDate
            // 
            labelBirthDate.BackColor = System.Drawing.Color.Transparent;
            labelBirthDate.ForeColor = System.Drawing.Color.White;
            // 234 + 191 = 425, matching the birth date editor; this row shares y 348 with postal
            // code.
            labelBirthDate.Location = new System.Drawing.Point(234, 348);
            labelBirthDate.Name = "labelBirthDate";
            labelBirthDate.Size = new System.Drawing.Size(191, 21);
            EntrySetLabelStyle33.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(162)), ((System.Byte)(128)));
            EntrySetLabelStyle33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            EntrySetLabelStyle33.ForeColor = System.Drawing.Color.White;
            EntrySetLabelStyle33.Shape = ObriRex.EntrySet.Shape.Rounded;
            labelBirthDate.Style = EntrySetLabelStyle33;
            labelBirthDate.TabIndex = 41;
            labelBirthDate.TabStop = false;
            labelBirthDate.Text = "Birth Date:";
            labelBirthDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelExtension
            // 
            labelExtension.BackColor = System.Drawing.Color.Transparent;
            labelExtension.ForeColor = System.Drawing.Color.White;
            // The first section's column ends at x 264: 27 + 237 = 264, the same as the extension
            // editor's 84 + 180. At y 224 this is the seventh and last first-section row; rows
            // step by 28 pixels from 56.
            labelExtension.Location = new System.Drawing.Point(27, 224);
            labelExtension.Name = "labelExtension";
            labelExtension.Size = new System.Drawing.Size(237, 21);
            EntrySetLabelStyle34.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(162)), ((System.Byte)(128)));
            EntrySetLabelStyle34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            EntrySetLabelStyle34.ForeColor = System.Drawing.Color.White;
            EntrySetLabelStyle34.Shape = ObriRex.EntrySet.Shape.Rounded;
            labelExtension.Style = EntrySetLabelStyle34;
            labelExtension.TabIndex = 18;
            labelExtension.TabStop = false;
            labelExtension.Text = "Extension:";
            labelExtension.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelLastName
            // 
            labelLastName.BackColor = System.Drawing.Color.Transparent;
            labelLastName.ForeColor = System.Drawing.Color.White;
            // 22 + 242 = 264; the third first-section row at y 112.
            labelLastName.Location = new System.Drawing.Point(22, 112);
            labelLastName.Name = "labelLastName";
            labelLastName.Size = new System.Drawing.Size(242, 21);
            EntrySetLabelStyle35.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(162)), ((System.Byte)(128)));
            EntrySetLabelStyle35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            EntrySetLabelStyle35.ForeColor = System.Drawing.Color.White;
            EntrySetLabelStyle35.Shape = ObriRex.EntrySet.Shape.Rounded;
            labelLastName.Style = EntrySetLabelStyle35;
            labelLastName.TabIndex = 16;
            labelLastName.TabStop = false;
            labelLastName.Text = "Last Name:";
            labelLastName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelEmployeeID
            // 
            labelEmployeeID.BackColor = System.Drawing.Color.Transparent;
            labelEmployeeID.ForeColor = System.Drawing.Color.White;
            // 13 + 251 = 264. The first row starts at y 56, eight pixels below the first section
            // title, which ends at 32 + 16 = 48.
            labelEmployeeID.Location = new System.Drawing.Point(13, 56);
            labelEmployeeID.Name = "labelEmployeeID";
            labelEmployeeID.Size = new System.Drawing.Size(251, 21);
            // Only the employee-ID caption uses this second triple. The read-only ID editor
            // repeats it as its border colour, which sets that row apart from the editable ones.
            EntrySetLabelStyle36.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(223)), ((System.Byte)(123)), ((System.Byte)(98)));
            EntrySetLabelStyle36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            EntrySetLabelStyle36.ForeColor = System.Drawing.Color.White;
            EntrySetLabelStyle36.Shape = ObriRex.EntrySet.Shape.Rounded;
            labelEmployeeID.Style = EntrySetLabelStyle36;
            labelEmployeeID.TabIndex = 4;
            labelEmployeeID.TabStop = false;
            labelEmployeeID.Text = "Employee ID:";
            labelEmployeeID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMobilePhone
            // 
            labelMobilePhone.BackColor = System.Drawing.Color.Transparent;
            labelMobilePhone.ForeColor = System.Drawing.Color.White;
            // 8 + 256 = 264. This caption reaches furthest left of the first section, 76 pixels
            // before the editor at x 84.
            labelMobilePhone.Location = new System.Drawing.Point(8, 196);
            labelMobilePhone.Name = "labelMobilePhone";
            labelMobilePhone.Size = new System.Drawing.Size(256, 21);
            EntrySetLabelStyle37.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(162)), ((System.Byte)(128)));
            EntrySetLabelStyle37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            EntrySetLabelStyle37.ForeColor = System.Drawing.Color.White;
            EntrySetLabelStyle37.Shape = ObriRex.EntrySet.Shape.Rounded;
            labelMobilePhone.Style = EntrySetLabelStyle37;
            labelMobilePhone.TabIndex = 33;
            labelMobilePhone.TabStop = false;
            labelMobilePhone.Text = "Mobile Phone:";
            labelMobilePhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelFirstName
            // 
            labelFirstName.BackColor = System.Drawing.Color.Transparent;
            labelFirstName.ForeColor = System.Drawing.Color.White;
            // 23 + 241 = 264; the second first-section row at y 84, directly under the employee-ID
            // row.
            labelFirstName.Location = new System.Drawing.Point(23, 84);
            labelFirstName.Name = "labelFirstName";
            labelFirstName.Size = new System.Drawing.Size(241, 21);
            EntrySetLabelStyle38.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(162)), ((System.Byte)(128)));
            EntrySetLabelStyle38.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            EntrySetLabelStyle38.ForeColor = System.Drawing.Color.White;
            EntrySetLabelStyle38.Shape = ObriRex.EntrySet.Shape.Rounded;
            labelFirstName.Style = EntrySetLabelStyle38;
            labelFirstName.TabIndex = 14;
            labelFirstName.TabStop = false;
            labelFirstName.Text = "First Name:";
            labelFirstName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTitle
            // 
            labelTitle.BackColor = System.Drawing.Color.Transparent;
            labelTitle.ForeColor = System.Drawing.Color.White;
            // 53 + 211 = 264; the fourth row at y 140.
            labelTitle.Location = new System.Drawing.Point(53, 140);
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new System.Drawing.Size(211, 21);
            EntrySetLabelStyle39.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(162)), ((System.Byte)(128)));
            EntrySetLabelStyle39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            EntrySetLabelStyle39.ForeColor = System.Drawing.Color.White;
            EntrySetLabelStyle39.Shape = ObriRex.EntrySet.Shape.Rounded;
            labelTitle.Style = EntrySetLabelStyle39;
            labelTitle.TabIndex = 24;
            labelTitle.TabStop = false;
            labelTitle.Text = "Title:";
            labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelReportsTo
            // 
            labelReportsTo.BackColor = System.Drawing.Color.Transparent;
            labelReportsTo.ForeColor = System.Drawing.Color.White;
            // 20 + 244 = 264; the fifth row at y 168, beside the reports-to combo box.
            labelReportsTo.Location = new System.Drawing.Point(20, 168);
            labelReportsTo.Name = "labelReportsTo";
            labelReportsTo.Size = new System.Drawing.Size(244, 21);
            EntrySetLabelStyle40.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(162)), ((System.Byte)(128)));
            EntrySetLabelStyle40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            EntrySetLabelStyle40.ForeColor = System.Drawing.Color.White;
            EntrySetLabelStyle40.Shape = ObriRex.EntrySet.Shape.Rounded;
            labelReportsTo.Style = EntrySetLabelStyle40;
            labelReportsTo.TabIndex = 22;
            labelReportsTo.TabStop = false;
            labelReportsTo.Text = "Reports To:";
            labelReportsTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // containerPanelEmployee
            // 
            containerPanelEmployee.Border = ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom | ObriRex.EntrySet.Controls.ContainerPanelBorder.Top | ObriRex.EntrySet.Controls.ContainerPanelBorder.Right | ObriRex.EntrySet.Controls.ContainerPanelBorder.Left;
            // WinForms puts the first control added at the front of the z-order, so the editors
            // and combo boxes go in before any label. Since every caption overlaps its editor,
            // this keeps each editor in front of its caption background. Adding a caption first
            // would place it over its editor.
            containerPanelEmployee.Controls.Add(editBoxLastName);
            containerPanelEmployee.Controls.Add(editBoxFirstName);
            containerPanelEmployee.Controls.Add(editBoxEmployeeID);
            containerPanelEmployee.Controls.Add(editBoxTitle);
            containerPanelEmployee.Controls.Add(comboBoxReportsTo);
            containerPanelEmployee.Controls.Add(editBoxMobilePhone);
            containerPanelEmployee.Controls.Add(editBoxExtension);
            containerPanelEmployee.Controls.Add(editBoxNotes);
            containerPanelEmployee.Controls.Add(comboBoxCountry);
            containerPanelEmployee.Controls.Add(editBoxBirthDate);
            containerPanelEmployee.Controls.Add(editBoxHomePhone);
            containerPanelEmployee.Controls.Add(comboBoxRegion);
            containerPanelEmployee.Controls.Add(editBoxPostalCode);
            containerPanelEmployee.Controls.Add(editBoxCity);
            containerPanelEmployee.Controls.Add(editBoxAddress);
            // The section title and divider come after the editors but before the captions;
            // neither of them overlaps an input control.
            containerPanelEmployee.Controls.Add(labelSection2);
            containerPanelEmployee.Controls.Add(divider1);
            containerPanelEmployee.Controls.Add(labelLastName);
            containerPanelEmployee.Controls.Add(labelFirstName);
            containerPanelEmployee.Controls.Add(labelAddress);
            containerPanelEmployee.Controls.Add(labelCountry);
            containerPanelEmployee.Controls.Add(labelHomePhone);
            containerPanelEmployee.Controls.Add(labelPostalCode);
            containerPanelEmployee.Controls.Add(labelBirthDate);
            containerPanelEmployee.Controls.Add(labelRegion);
            containerPanelEmployee.Controls.Add(labelEmployeeID);
            containerPanelEmployee.Controls.Add(labelTitle);
            containerPanelEmployee.Controls.Add(labelReportsTo);
            containerPanelEmployee.Controls.Add(labelMobilePhone);
            containerPanelEmployee.Controls.Add(labelExtension);
            containerPanelEmployee.Controls.Add(labelCity);
            containerPanelEmployee.Controls.Add(labelNotes);
            // The photo placeholder spans x 276 to 428 and y 56 to 244. It lies to the right of
            // the first-section column, which ends at x 264, so it overlaps no editor.
            containerPanelEmployee.Controls.Add(label2);
            // header1 docks to the top and divider1 to the bottom. Because they dock to different
            // edges, their positions in the collection do not change where they end up.
            containerPanelEmployee.Controls.Add(header1);
            containerPanelEmployee.Controls.Add(labelSection1);
            // This location is relative to whatever parent the caller adds the panel to; every
            // child location below is relative to this panel.
            containerPanelEmployee.Location = new System.Drawing.Point(8, 16);
            containerPanelEmployee.Name = "containerPanelEmployee";
            // Every child is laid out against 440 by 480. The header and both section titles are
            // 440 wide, and the divider sits at y 475, which is 480 minus its height of 5.
            containerPanelEmployee.Size = new System.Drawing.Size(440, 480);
            // The only property set on the panel style is its background triple.
            EntrySetContainerPanelStyle2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(219)), ((System.Byte)(204)), ((System.Byte)(185)));
            containerPanelEmployee.Style = EntrySetContainerPanelStyle2;
            // This index orders the panel among its future siblings in the caller's parent, not
            // among its own children.
            containerPanelEmployee.TabIndex = 4;
            // 
            // labelSection2
            // 
            labelSection2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            labelSection2.BackColor = System.Drawing.Color.Transparent;
            labelSection2.ForeColor = System.Drawing.Color.White;
            // Section titles start at x 0 and span the full panel width. With the Top, Left and
            // Right anchor set above, widening the panel widens them by the same amount. This one
            // sits at y 256, between the last first-section row (224 to 244) and the address row
            // at 280.
            labelSection2.Location = new System.Drawing.Point(0, 256);
            labelSection2.Name = "labelSection2";
            labelSection2.Size = new System.Drawing.Size(440, 16);
            EntrySetLabelStyle41.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(162)), ((System.Byte)(128)));
            EntrySetLabelStyle41.FadeColor = System.Drawing.Color.Transparent;
            // HorizontalFading with a Transparent FadeColor is used only by the two section
            // titles; the caption styles leave FillStyle unset.
            EntrySetLabelStyle41.FillStyle = ObriRex.EntrySet.FillStyle.HorizontalFading;
            // Bold is the one font difference from the captions, which use the same 8.25-point
            // face without a style.
            EntrySetLabelStyle41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            EntrySetLabelStyle41.ForeColor = System.Drawing.Color.White;
            labelSection2.Style = EntrySetLabelStyle41;
            labelSection2.TabIndex = 46;
            labelSection2.TabStop = false;
            labelSection2.Text = "Personal Info";
            labelSection2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // editBoxNotes
            // 
            editBoxNotes.Description = null;
            editBoxNotes.HintText = "";
            // Each mark gets its style before it is attached as LeftMark or RightMark; no other
            // property is set on any mark.
            EntrySetMark71.Style = EntrySetMarkStyle71;
            editBoxNotes.LeftMark = EntrySetMark71;
            // Notes is the only editor at x 16; all others start at x 84 or x 292.
            editBoxNotes.Location = new System.Drawing.Point(16, 420);
            // Multiline with vertical scroll bars lets the notes text run past the 44-pixel
            // height. The address editor is also multiline but sets no scroll bars.
            editBoxNotes.Multiline = true;
            editBoxNotes.Name = "editBoxNotes";
            EntrySetMark72.Style = EntrySetMarkStyle72;
            editBoxNotes.RightMark = EntrySetMark72;
            editBoxNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            editBoxNotes.Size = new System.Drawing.Size(412, 44);
            // TopLeft matches the notes caption's geometry, where the text strip lies above the
            // editor. No other StickyLabel sets Alignment, and this one sets no Size.
            EntrySetStickyLabel47.Alignment = System.Drawing.ContentAlignment.TopLeft;
            EntrySetStickyLabel47.LabelControl = labelNotes;
            editBoxNotes.StickyLabel = EntrySetStickyLabel47;
            // The border uses the same triple as the caption fills, so each editor's outline
            // matches the caption behind it.
            EntrySetEditBoxStyle67.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(162)), ((System.Byte)(128)));
            EntrySetEditBoxStyle67.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            // Every editor and combo style in this panel chooses Theme.Classic.
            EntrySetEditBoxStyle67.Theme = ObriRex.EntrySet.Theme.Classic;
            editBoxNotes.Style = EntrySetEditBoxStyle67;
            // 14 is the highest input tab index, so Tab reaches notes after every other editor and
            // combo box.
            editBoxNotes.TabIndex = 14;
            // 
            // editBoxCity
            // 
            editBoxCity.Description = null;
            editBoxCity.HintText = "";
            EntrySetMark73.Style = EntrySetMarkStyle73;
            editBoxCity.LeftMark = EntrySetMark73;
            // City opens the left column of the second section, x 84 to 208, on the row at y 320.
            editBoxCity.Location = new System.Drawing.Point(84, 320);
            editBoxCity.Name = "editBoxCity";
            EntrySetMark74.Style = EntrySetMarkStyle74;
            editBoxCity.RightMark = EntrySetMark74;
            editBoxCity.Size = new System.Drawing.Size(124, 20);
            EntrySetStickyLabel48.LabelControl = labelCity;
            // StickyLabel.Size is 74 for the four left-column second-section controls (address,
            // city, postal code, region) and 80 for the seven first-section controls. Birth date,
            // home phone, country and notes leave it unset.
            EntrySetStickyLabel48.Size = 74;
            editBoxCity.StickyLabel = EntrySetStickyLabel48;
            EntrySetEditBoxStyle68.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(162)), ((System.Byte)(128)));
            EntrySetEditBoxStyle68.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            EntrySetEditBoxStyle68.Theme = ObriRex.EntrySet.Theme.Classic;
            editBoxCity.Style = EntrySetEditBoxStyle68;
            // TabIndex 8 makes city the next stop after address (7).
            editBoxCity.TabIndex = 8;
            // 
            // editBoxExtension
            // 
            editBoxExtension.Description = null;
            editBoxExtension.HintText = "";
            EntrySetMark75.Style = EntrySetMarkStyle75;
            editBoxExtension.LeftMark = EntrySetMark75;
            // Extension is on the last first-section row, y 224, 28 pixels below mobile phone.
            editBoxExtension.Location = new System.Drawing.Point(84, 224);
            editBoxExtension.Name = "editBoxExtension";
            EntrySetMark76.Style = EntrySetMarkStyle76;
            editBoxExtension.RightMark = EntrySetMark76;
            editBoxExtension.Size = new System.Drawing.Size(180, 20);
            EntrySetStickyLabel49.LabelControl = labelExtension;
            EntrySetStickyLabel49.Size = 80;
            editBoxExtension.StickyLabel = EntrySetStickyLabel49;
            EntrySetEditBoxStyle69.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(162)), ((System.Byte)(128)));
            EntrySetEditBoxStyle69.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            EntrySetEditBoxStyle69.Theme = ObriRex.EntrySet.Theme.Classic;
            editBoxExtension.Style = EntrySetEditBoxStyle69;
            // 6 follows mobile phone (5) and ends the first section before address (7).
            editBoxExtension.TabIndex = 6;
            // 
            // editBoxMobilePhone
            // 
            editBoxMobilePhone.Description = null;
            editBoxMobilePhone.HintText = "";
            EntrySetMark77.Style = EntrySetMarkStyle77;
            editBoxMobilePhone.LeftMark = EntrySetMark77;
            // The sixth first-section row, y 196; the editor is 180 wide and ends at x 264 like
            // the rest of that column.
            editBoxMobilePhone.Location = new System.Drawing.Point(84, 196);
            editBoxMobilePhone.Name = "editBoxMobilePhone";
            EntrySetMark78.Style = EntrySetMarkStyle78;
            editBoxMobilePhone.RightMark = EntrySetMark78;
            editBoxMobilePhone.Size = new System.Drawing.Size(180, 20);
            EntrySetStickyLabel50.LabelControl = labelMobilePhone;
            EntrySetStickyLabel50.Size = 80;
            editBoxMobilePhone.StickyLabel = EntrySetStickyLabel50;
            EntrySetEditBoxStyle70.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(162)), ((System.Byte)(128)));
            EntrySetEditBoxStyle70.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            EntrySetEditBoxStyle70.Theme = ObriRex.EntrySet.Theme.Classic;
            editBoxMobilePhone.Style = EntrySetEditBoxStyle70;
            // The first-section tab order runs top to bottom: ID 0, first name 1, last name 2,
            // title 3, reports-to 4, mobile phone 5, extension 6.
            editBoxMobilePhone.TabIndex = 5;
            // 
            // comboBoxReportsTo
            // 
            comboBoxReportsTo.Description = null;
            EntrySetMark79.Style = EntrySetMarkStyle79;
            comboBoxReportsTo.LeftMark = EntrySetMark79;
            comboBoxReportsTo.Location = new System.Drawing.Point(84, 168);
            comboBoxReportsTo.Name = "comboBoxReportsTo";
            EntrySetMark80.Style = EntrySetMarkStyle80;
            comboBoxReportsTo.RightMark = EntrySetMark80;
            // 180 by 20 matches the first-section editors, so the combo box lines up with the
            // column edge at x 264.
            comboBoxReportsTo.Size = new System.Drawing.Size(180, 20);
            EntrySetStickyLabel51.LabelControl = labelReportsTo;
            EntrySetStickyLabel51.Size = 80;
            comboBoxReportsTo.StickyLabel = EntrySetStickyLabel51;
            // The combo styles set border colour and theme but, unlike the editor styles, no Font.
            EntrySetComboBoxStyle43.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(162)), ((System.Byte)(128)));
            // The item style hangs off the list style, and the list style off the combo style; all
            // three are wired before Style is set on the control.
            EntrySetComboBoxStyleList1.ItemStyle = EntrySetComboBoxStyleListItem1;
            EntrySetComboBoxStyle43.ListStyle = EntrySetComboBoxStyleList1;
            EntrySetComboBoxStyle43.Theme = ObriRex.EntrySet.Theme.Classic;
            comboBoxReportsTo.Style = EntrySetComboBoxStyle43;
            // 4 places reports-to between title (3) and mobile phone (5), matching its row at y
            // 168.
            comboBoxReportsTo.TabIndex = 4;
            // 
            // editBoxTitle
            // 
            editBoxTitle.Description = null;
            editBoxTitle.HintText = "";
            EntrySetMark81.Style = EntrySetMarkStyle81;
            editBoxTitle.LeftMark = EntrySetMark81;
            editBoxTitle.Location = new System.Drawing.Point(84, 140);
            editBoxTitle.Name = "editBoxTitle";
            EntrySetMark82.Style = EntrySetMarkStyle82;
            editBoxTitle.RightMark = EntrySetMark82;
            editBoxTitle.Size = new System.Drawing.Size(180, 20);
            EntrySetStickyLabel52.LabelControl = labelTitle;
            EntrySetStickyLabel52.Size = 80;
            editBoxTitle.StickyLabel = EntrySetStickyLabel52;
            EntrySetEditBoxStyle71.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(162)), ((System.Byte)(128)));
            EntrySetEditBoxStyle71.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            EntrySetEditBoxStyle71.Theme = ObriRex.EntrySet.Theme.Classic;
            editBoxTitle.Style = EntrySetEditBoxStyle71;
            // 3 follows last name on the row above, at y 112.
            editBoxTitle.TabIndex = 3;
            // 
            // editBoxEmployeeID
            // 
            editBoxEmployeeID.Description = null;
            editBoxEmployeeID.HintText = "";
            EntrySetMark83.Style = EntrySetMarkStyle83;
            editBoxEmployeeID.LeftMark = EntrySetMark83;
            editBoxEmployeeID.Location = new System.Drawing.Point(84, 56);
            editBoxEmployeeID.Name = "editBoxEmployeeID";
            // Only the employee-ID editor is read-only. It still carries TabIndex 0, the first
            // position in the tab order.
            editBoxEmployeeID.ReadOnly = true;
            EntrySetMark84.Style = EntrySetMarkStyle84;
            editBoxEmployeeID.RightMark = EntrySetMark84;
            editBoxEmployeeID.Size = new System.Drawing.Size(180, 20);
            EntrySetStickyLabel53.LabelControl = labelEmployeeID;
            EntrySetStickyLabel53.Size = 80;
            editBoxEmployeeID.StickyLabel = EntrySetStickyLabel53;
            // Only this editor's style sets BackColor, to LemonChiffon; the other editor styles
            // leave it unset.
            EntrySetEditBoxStyle72.BackColor = System.Drawing.Color.LemonChiffon;
            // This border repeats the employee-ID caption's fill triple rather than the shared
            // one.
            EntrySetEditBoxStyle72.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(223)), ((System.Byte)(123)), ((System.Byte)(98)));
            EntrySetEditBoxStyle72.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            EntrySetEditBoxStyle72.Theme = ObriRex.EntrySet.Theme.Classic;
            editBoxEmployeeID.Style = EntrySetEditBoxStyle72;
            editBoxEmployeeID.TabIndex = 0;
            // 
            // comboBoxRegion
            // 
            comboBoxRegion.Description = null;
            EntrySetMark85.Style = EntrySetMarkStyle85;
            comboBoxRegion.LeftMark = EntrySetMark85;
            // Region is the third left-column row at y 376; its 124 width ends at x 208 like city
            // and postal code above it.
            comboBoxRegion.Location = new System.Drawing.Point(84, 376);
            comboBoxRegion.Name = "comboBoxRegion";
            EntrySetMark86.Style = EntrySetMarkStyle86;
            comboBoxRegion.RightMark = EntrySetMark86;
            comboBoxRegion.Size = new System.Drawing.Size(124, 20);
            EntrySetStickyLabel54.LabelControl = labelRegion;
            EntrySetStickyLabel54.Size = 74;
            comboBoxRegion.StickyLabel = EntrySetStickyLabel54;
            EntrySetComboBoxStyle44.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(162)), ((System.Byte)(128)));
            EntrySetComboBoxStyleList2.ItemStyle = EntrySetComboBoxStyleListItem2;
            EntrySetComboBoxStyle44.ListStyle = EntrySetComboBoxStyleList2;
            EntrySetComboBoxStyle44.Theme = ObriRex.EntrySet.Theme.Classic;
            comboBoxRegion.Style = EntrySetComboBoxStyle44;
            // 10 closes the left column (city 8, postal code 9, region 10) before the right column
            // starts.
            comboBoxRegion.TabIndex = 10;
            // 
            // editBoxBirthDate
            // 
            editBoxBirthDate.Description = null;
            editBoxBirthDate.HintText = "";
            EntrySetMark87.Style = EntrySetMarkStyle87;
            editBoxBirthDate.LeftMark = EntrySetMark87;
            // The right column of the second section runs from x 292 to 425; birth date is its
            // middle row at y 348.
            editBoxBirthDate.Location = new System.Drawing.Point(292, 348);
            editBoxBirthDate.Name = "editBoxBirthDate";
            EntrySetMark88.Style = EntrySetMarkStyle88;
            editBoxBirthDate.RightMark = EntrySetMark88;
            editBoxBirthDate.Size = new System.Drawing.Size(133, 20);
            // Birth date, home phone and country assign a StickyLabel without setting Size, so
            // that property keeps whatever value a new StickyLabel starts with.
            EntrySetStickyLabel55.LabelControl = labelBirthDate;
            editBoxBirthDate.StickyLabel = EntrySetStickyLabel55;
            EntrySetEditBoxStyle73.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(162)), ((System.Byte)(128)));
            EntrySetEditBoxStyle73.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            EntrySetEditBoxStyle73.Theme = ObriRex.EntrySet.Theme.Classic;
            editBoxBirthDate.Style = EntrySetEditBoxStyle73;
            // 12 sits between home phone (11) and country (13), following the right column from
            // top to bottom.
            editBoxBirthDate.TabIndex = 12;
            // 
            // editBoxPostalCode
            // 
            editBoxPostalCode.Description = null;
            editBoxPostalCode.HintText = "";
            EntrySetMark89.Style = EntrySetMarkStyle89;
            editBoxPostalCode.LeftMark = EntrySetMark89;
            // Postal code is the middle left-column row, x 84 to 208 at y 348.
            editBoxPostalCode.Location = new System.Drawing.Point(84, 348);
            editBoxPostalCode.Name = "editBoxPostalCode";
            EntrySetMark90.Style = EntrySetMarkStyle90;
            editBoxPostalCode.RightMark = EntrySetMark90;
            editBoxPostalCode.Size = new System.Drawing.Size(124, 20);
            EntrySetStickyLabel56.LabelControl = labelPostalCode;
            EntrySetStickyLabel56.Size = 74;
            editBoxPostalCode.StickyLabel = EntrySetStickyLabel56;
            EntrySetEditBoxStyle74.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(162)), ((System.Byte)(128)));
            EntrySetEditBoxStyle74.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            EntrySetEditBoxStyle74.Theme = ObriRex.EntrySet.Theme.Classic;
            editBoxPostalCode.Style = EntrySetEditBoxStyle74;
            // 9 follows city (8) on the row above.
            editBoxPostalCode.TabIndex = 9;
            // 
            // editBoxHomePhone
            // 
            editBoxHomePhone.Description = null;
            editBoxHomePhone.HintText = "";
            EntrySetMark91.Style = EntrySetMarkStyle91;
            editBoxHomePhone.LeftMark = EntrySetMark91;
            // Home phone opens the right column on the y 320 row beside city.
            editBoxHomePhone.Location = new System.Drawing.Point(292, 320);
            editBoxHomePhone.Name = "editBoxHomePhone";
            EntrySetMark92.Style = EntrySetMarkStyle92;
            editBoxHomePhone.RightMark = EntrySetMark92;
            editBoxHomePhone.Size = new System.Drawing.Size(133, 20);
            EntrySetStickyLabel57.LabelControl = labelHomePhone;
            editBoxHomePhone.StickyLabel = EntrySetStickyLabel57;
            EntrySetEditBoxStyle75.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(162)), ((System.Byte)(128)));
            EntrySetEditBoxStyle75.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            EntrySetEditBoxStyle75.Theme = ObriRex.EntrySet.Theme.Classic;
            editBoxHomePhone.Style = EntrySetEditBoxStyle75;
            // 11 makes home phone the first right-column stop, reached only after the whole left
            // column.
            editBoxHomePhone.TabIndex = 11;
            // 
            // comboBoxCountry
            // 
            comboBoxCountry.Description = null;
            EntrySetMark93.Style = EntrySetMarkStyle93;
            comboBoxCountry.LeftMark = EntrySetMark93;
            // Country is the last right-column row, at y 376 beside region.
            comboBoxCountry.Location = new System.Drawing.Point(292, 376);
            comboBoxCountry.Name = "comboBoxCountry";
            EntrySetMark94.Style = EntrySetMarkStyle94;
            comboBoxCountry.RightMark = EntrySetMark94;
            comboBoxCountry.Size = new System.Drawing.Size(133, 20);
            EntrySetStickyLabel58.LabelControl = labelCountry;
            comboBoxCountry.StickyLabel = EntrySetStickyLabel58;
            EntrySetComboBoxStyle45.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(162)), ((System.Byte)(128)));
            EntrySetComboBoxStyleList3.ItemStyle = EntrySetComboBoxStyleListItem3;
            EntrySetComboBoxStyle45.ListStyle = EntrySetComboBoxStyleList3;
            EntrySetComboBoxStyle45.Theme = ObriRex.EntrySet.Theme.Classic;
            comboBoxCountry.Style = EntrySetComboBoxStyle45;
            // 13 is the last stop before notes (14).
            comboBoxCountry.TabIndex = 13;
            // 
            // editBoxAddress
            // 
            editBoxAddress.Description = null;
            editBoxAddress.HintText = "";
            EntrySetMark95.Style = EntrySetMarkStyle95;
            editBoxAddress.LeftMark = EntrySetMark95;
            editBoxAddress.Location = new System.Drawing.Point(84, 280);
            // Address is multiline and 32 high instead of 20, which is why its row runs from 280
            // to 312 and the next row starts at 320.
            editBoxAddress.Multiline = true;
            editBoxAddress.Name = "editBoxAddress";
            EntrySetMark96.Style = EntrySetMarkStyle96;
            editBoxAddress.RightMark = EntrySetMark96;
            // 341 wide, from x 84 to 425, so the address spans both columns of the second section.
            editBoxAddress.Size = new System.Drawing.Size(341, 32);
            EntrySetStickyLabel59.LabelControl = labelAddress;
            EntrySetStickyLabel59.Size = 74;
            editBoxAddress.StickyLabel = EntrySetStickyLabel59;
            EntrySetEditBoxStyle76.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(162)), ((System.Byte)(128)));
            EntrySetEditBoxStyle76.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            EntrySetEditBoxStyle76.Theme = ObriRex.EntrySet.Theme.Classic;
            editBoxAddress.Style = EntrySetEditBoxStyle76;
            // 7 makes address the first stop of the second section, right after extension (6).
            editBoxAddress.TabIndex = 7;
            // 
            // editBoxFirstName
            // 
            editBoxFirstName.Description = null;
            editBoxFirstName.HintText = "";
            EntrySetMark97.Style = EntrySetMarkStyle97;
            editBoxFirstName.LeftMark = EntrySetMark97;
            // First name is the second first-section row, y 84.
            editBoxFirstName.Location = new System.Drawing.Point(84, 84);
            editBoxFirstName.Name = "editBoxFirstName";
            EntrySetMark98.Style = EntrySetMarkStyle98;
            editBoxFirstName.RightMark = EntrySetMark98;
            editBoxFirstName.Size = new System.Drawing.Size(180, 20);
            EntrySetStickyLabel60.LabelControl = labelFirstName;
            EntrySetStickyLabel60.Size = 80;
            editBoxFirstName.StickyLabel = EntrySetStickyLabel60;
            EntrySetEditBoxStyle77.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(162)), ((System.Byte)(128)));
            EntrySetEditBoxStyle77.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            EntrySetEditBoxStyle77.Theme = ObriRex.EntrySet.Theme.Classic;
            editBoxFirstName.Style = EntrySetEditBoxStyle77;
            // 1 puts first name directly after the read-only ID.
            editBoxFirstName.TabIndex = 1;
            // 
            // editBoxLastName
            // 
            editBoxLastName.Description = null;
            editBoxLastName.HintText = "";
            EntrySetMark99.Style = EntrySetMarkStyle99;
            editBoxLastName.LeftMark = EntrySetMark99;
            editBoxLastName.Location = new System.Drawing.Point(84, 112);
            // Only the last-name editor sets MaxLength, to 0.
            editBoxLastName.MaxLength = 0;
            editBoxLastName.Name = "editBoxLastName";
            EntrySetMark100.Style = EntrySetMarkStyle100;
            editBoxLastName.RightMark = EntrySetMark100;
            editBoxLastName.Size = new System.Drawing.Size(180, 20);
            EntrySetStickyLabel61.LabelControl = labelLastName;
            EntrySetStickyLabel61.Size = 80;
            editBoxLastName.StickyLabel = EntrySetStickyLabel61;
            EntrySetEditBoxStyle78.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(162)), ((System.Byte)(128)));
            EntrySetEditBoxStyle78.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            EntrySetEditBoxStyle78.Theme = ObriRex.EntrySet.Theme.Classic;
            editBoxLastName.Style = EntrySetEditBoxStyle78;
            // 2 follows first name (1) and comes before title (3).
            editBoxLastName.TabIndex = 2;
            // 
            // divider1
            // 
            divider1.Dock = System.Windows.Forms.DockStyle.Bottom;
            divider1.Location = new System.Drawing.Point(0, 475);
            divider1.Name = "divider1";
            divider1.Size = new System.Drawing.Size(440, 5);
            EntrySetDividerStyle2.FadeColor = System.Drawing.Color.RoyalBlue;
            EntrySetDividerStyle2.Fading = ObriRex.EntrySet.Controls.DividerFading.None;
            // The line colour repeats the header's bottom border colour, and Size 5 matches that
            // border's Width of 5, so the top band and the bottom edge of the panel carry the same
            // rule.
            EntrySetDividerStyle2.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(134)), ((System.Byte)(114)), ((System.Byte)(90)));
            EntrySetDividerStyle2.Size = 5;
            divider1.Style = EntrySetDividerStyle2;
            divider1.TabIndex = 45;
            divider1.TabStop = false;
            // 
            // label2
            // 
            label2.BackColor = System.Drawing.Color.Transparent;
            // The placeholder text uses the shared triple as its fore colour, the same triple its
            // style uses below for border and text.
            label2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(162)), ((System.Byte)(128)));
            label2.Location = new System.Drawing.Point(276, 56);
            label2.Name = "label2";
            // 152 by 188 covers the first six first-section rows, from y 56 to 244, in the space
            // to the right of the editors.
            label2.Size = new System.Drawing.Size(152, 188);
            EntrySetLabelStyle42.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(236)), ((System.Byte)(219)), ((System.Byte)(199)));
            EntrySetLabelStyle42.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(162)), ((System.Byte)(128)));
            // A Solid border outlines the photo area; no other label style in this panel sets
            // BorderStyle.
            EntrySetLabelStyle42.BorderStyle = ObriRex.EntrySet.BorderStyle.Solid;
            EntrySetLabelStyle42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            EntrySetLabelStyle42.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(162)), ((System.Byte)(128)));
            EntrySetLabelStyle42.Shape = ObriRex.EntrySet.Shape.Rounded;
            label2.Style = EntrySetLabelStyle42;
            label2.TabIndex = 32;
            label2.TabStop = false;
            label2.Text = "Photo";
            // MiddleCenter centres the placeholder text, while every caption except notes uses
            // MiddleLeft.
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // header1
            // 
            header1.BackColor = System.Drawing.Color.Transparent;
            // Docking to the top stretches the header across the panel width. The Size of 440 by
            // 32 given below matches that and defines the 32-pixel band under which the first
            // section title starts.
            header1.Dock = System.Windows.Forms.DockStyle.Top;
            // No image is set; ImageAlign is still given a value.
            header1.Image = null;
            header1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            header1.Location = new System.Drawing.Point(0, 0);
            header1.Name = "header1";
            header1.Size = new System.Drawing.Size(440, 32);
            EntrySetHeaderStyle2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(162)), ((System.Byte)(128)));
            // The bottom border is the only header edge with a non-zero width, 5. Its line colour
            // matches divider1's LineColor.
            EntrySetHeaderBorderStyle5.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(134)), ((System.Byte)(114)), ((System.Byte)(90)));
            EntrySetHeaderBorderStyle5.Width = 5;
            EntrySetHeaderStyle2.BorderBottom = EntrySetHeaderBorderStyle5;
            EntrySetHeaderBorderStyle6.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            EntrySetHeaderBorderStyle6.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            // Left, right and top borders get colours but a Width of 0.
            EntrySetHeaderBorderStyle6.Width = 0;
            EntrySetHeaderStyle2.BorderLeft = EntrySetHeaderBorderStyle6;
            EntrySetHeaderBorderStyle7.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            EntrySetHeaderBorderStyle7.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
            EntrySetHeaderBorderStyle7.Width = 0;
            EntrySetHeaderStyle2.BorderRight = EntrySetHeaderBorderStyle7;
            EntrySetHeaderBorderStyle8.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(191)), ((System.Byte)(245)));
            EntrySetHeaderBorderStyle8.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
            EntrySetHeaderBorderStyle8.Width = 0;
            EntrySetHeaderStyle2.BorderTop = EntrySetHeaderBorderStyle8;
            EntrySetHeaderStyle2.FadeColor = System.Drawing.Color.Teal;
            // Flat is set as the fill style, with FadeColor Teal stored alongside.
            EntrySetHeaderStyle2.FillStyle = ObriRex.EntrySet.FillStyle.Flat;
            // Verdana 12.75-point bold makes the title the only text not in the 8.25-point
            // Microsoft Sans Serif used by the other styles.
            EntrySetHeaderStyle2.Font = new System.Drawing.Font("Verdana", 12.75F, System.Drawing.FontStyle.Bold);
            header1.Style = EntrySetHeaderStyle2;
            // Unlike the labels, the header does not set TabStop to false; it carries TabIndex 26.
            header1.TabIndex = 26;
            header1.Text = "Employees";
            header1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSection1
            // 
            labelSection1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            labelSection1.BackColor = System.Drawing.Color.Transparent;
            labelSection1.ForeColor = System.Drawing.Color.White;
            // Starts at y 32, directly under the 32-pixel header, and ends at 48, leaving eight
            // pixels before the first row at y 56.
            labelSection1.Location = new System.Drawing.Point(0, 32);
            labelSection1.Name = "labelSection1";
            labelSection1.Size = new System.Drawing.Size(440, 16);
            EntrySetLabelStyle43.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(162)), ((System.Byte)(128)));
            EntrySetLabelStyle43.FadeColor = System.Drawing.Color.Transparent;
            EntrySetLabelStyle43.FillStyle = ObriRex.EntrySet.FillStyle.HorizontalFading;
            EntrySetLabelStyle43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            EntrySetLabelStyle43.ForeColor = System.Drawing.Color.White;
            labelSection1.Style = EntrySetLabelStyle43;
            // This TabIndex equals the ID editor's 0. TabStop is false on this label, so Tab still
            // goes to the ID editor.
            labelSection1.TabIndex = 0;
            labelSection1.TabStop = false;
            labelSection1.Text = "Company Info";
            labelSection1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // Only the panel is returned. Every other control created above is reachable through
            // its Controls collection, and each style object through the Style, mark or
            // sticky-label property it was assigned to.
            return containerPanelEmployee;
        }
    }
}
