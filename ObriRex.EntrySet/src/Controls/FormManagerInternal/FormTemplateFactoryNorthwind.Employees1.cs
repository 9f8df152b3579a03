/*
 * Builds a fixed employee entry form for a designer and returns it as one bordered container
 * panel. The visible controls are created through the designer host with names from
 * FormTemplateFactory.GenerateNewName. Their style, mark and sticky-label helpers are built with
 * plain constructors and exist only as values assigned to the controls' properties. The code sets
 * positions, sizes, styles and tab indexes, then parents the controls to the container. The form
 * has a docked title header, a Company Info section of seven caption-and-box rows beside a label
 * reading Photo, and a Personal Info section with address, city, postal code, region, phone, birth
 * date, country and notes fields. Every coordinate is a fixed pixel value, so moving one field
 * usually means moving the caption label that ends at the same right edge.
 */
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Controls.FormManagerInternal
{
	partial class FormTemplateFactoryNorthwind
	{
		/// <summary>
		/// Works in three passes: declare the helper objects, create the designer components, then
		/// configure and parent them. It returns the container with all its children already added.
		/// designerHost is used both to create components and to pick names, while referenceService
		/// is passed only to GenerateNewName. The host must return exactly the requested control
		/// types, because a mismatch makes the as casts yield null and the property assignments
		/// below would then throw.
		/// </summary>
		public static System.Windows.Forms.Control CreateEmployees1Controls(System.ComponentModel.Design.IDesignerHost designerHost, System.ComponentModel.Design.IReferenceService referenceService)
		{
			// The fifteen LabelStyle objects pair one-to-one, in creation order, with the fifteen
			// caption labels created below: style goes to labelNotes, style2 to labelCity, and so
			// on up to style15 and labelLastName. Each label gets its own instance even though all
			// of them end up with the same font and colour, so no style object is shared between
			// controls.
			ObriRex.EntrySet.Controls.LabelStyle style = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle style2 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle style3 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle style4 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle style5 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle style6 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle style7 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle style8 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle style9 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle style10 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle style11 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle style12 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle style13 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle style14 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle style15 = new ObriRex.EntrySet.Controls.LabelStyle();
			// style16 is assigned to the container panel but never changed, so the panel keeps the
			// ContainerPanelStyle defaults.
			ObriRex.EntrySet.Controls.ContainerPanelStyle style16 = new ObriRex.EntrySet.Controls.ContainerPanelStyle();
			// From here each input field gets a group of helpers declared together: a left and a
			// right Mark, each with its own MarkStyle, a StickyLabel, and the field's own style.
			// The three combo boxes also get a ComboBoxStyleList and a list item style. None of
			// the MarkStyle objects is changed after construction, so every mark on the form uses
			// MarkStyle defaults.
			ObriRex.EntrySet.Mark mark = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle style17 = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark mark2 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle style18 = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Controls.StickyLabel label = new ObriRex.EntrySet.Controls.StickyLabel();
			ObriRex.EntrySet.Controls.ComboBoxStyle style19 = new ObriRex.EntrySet.Controls.ComboBoxStyle();
			ObriRex.EntrySet.Controls.ComboBoxStyleList list = new ObriRex.EntrySet.Controls.ComboBoxStyleList();
			ObriRex.EntrySet.Controls.ComboBoxStyleListItem itemStyle = new ObriRex.EntrySet.Controls.ComboBoxStyleListItem();
			ObriRex.EntrySet.Mark mark3 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle style20 = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark mark4 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle style21 = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Controls.StickyLabel label2 = new ObriRex.EntrySet.Controls.StickyLabel();
			ObriRex.EntrySet.Controls.EditBoxStyle style22 = new ObriRex.EntrySet.Controls.EditBoxStyle();
			ObriRex.EntrySet.Mark mark5 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle style23 = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark mark6 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle style24 = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Controls.StickyLabel label3 = new ObriRex.EntrySet.Controls.StickyLabel();
			ObriRex.EntrySet.Controls.EditBoxStyle style25 = new ObriRex.EntrySet.Controls.EditBoxStyle();
			ObriRex.EntrySet.Mark mark7 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle style26 = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark mark8 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle style27 = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Controls.StickyLabel label4 = new ObriRex.EntrySet.Controls.StickyLabel();
			ObriRex.EntrySet.Controls.EditBoxStyle style28 = new ObriRex.EntrySet.Controls.EditBoxStyle();
			ObriRex.EntrySet.Mark mark9 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle style29 = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark mark10 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle style30 = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Controls.StickyLabel label5 = new ObriRex.EntrySet.Controls.StickyLabel();
			ObriRex.EntrySet.Controls.ComboBoxStyle style31 = new ObriRex.EntrySet.Controls.ComboBoxStyle();
			ObriRex.EntrySet.Controls.ComboBoxStyleList list2 = new ObriRex.EntrySet.Controls.ComboBoxStyleList();
			ObriRex.EntrySet.Controls.ComboBoxStyleListItem item2 = new ObriRex.EntrySet.Controls.ComboBoxStyleListItem();
			ObriRex.EntrySet.Mark mark11 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle style32 = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark mark12 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle style33 = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Controls.StickyLabel label6 = new ObriRex.EntrySet.Controls.StickyLabel();
			ObriRex.EntrySet.Controls.EditBoxStyle style34 = new ObriRex.EntrySet.Controls.EditBoxStyle();
			ObriRex.EntrySet.Mark mark13 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle style35 = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark mark14 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle style36 = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Controls.StickyLabel label7 = new ObriRex.EntrySet.Controls.StickyLabel();
			ObriRex.EntrySet.Controls.EditBoxStyle style37 = new ObriRex.EntrySet.Controls.EditBoxStyle();
			ObriRex.EntrySet.Mark mark15 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle style38 = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark mark16 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle style39 = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Controls.StickyLabel label8 = new ObriRex.EntrySet.Controls.StickyLabel();
			ObriRex.EntrySet.Controls.EditBoxStyle style40 = new ObriRex.EntrySet.Controls.EditBoxStyle();
			ObriRex.EntrySet.Mark mark17 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle style41 = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark mark18 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle style42 = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Controls.StickyLabel label9 = new ObriRex.EntrySet.Controls.StickyLabel();
			ObriRex.EntrySet.Controls.EditBoxStyle style43 = new ObriRex.EntrySet.Controls.EditBoxStyle();
			ObriRex.EntrySet.Mark mark19 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle style44 = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark mark20 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle style45 = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Controls.StickyLabel label10 = new ObriRex.EntrySet.Controls.StickyLabel();
			ObriRex.EntrySet.Controls.EditBoxStyle style46 = new ObriRex.EntrySet.Controls.EditBoxStyle();
			ObriRex.EntrySet.Mark mark21 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle style47 = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark mark22 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle style48 = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Controls.StickyLabel label11 = new ObriRex.EntrySet.Controls.StickyLabel();
			ObriRex.EntrySet.Controls.ComboBoxStyle style49 = new ObriRex.EntrySet.Controls.ComboBoxStyle();
			ObriRex.EntrySet.Controls.ComboBoxStyleList list3 = new ObriRex.EntrySet.Controls.ComboBoxStyleList();
			ObriRex.EntrySet.Controls.ComboBoxStyleListItem item3 = new ObriRex.EntrySet.Controls.ComboBoxStyleListItem();
			ObriRex.EntrySet.Mark mark23 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle style50 = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark mark24 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle style51 = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Controls.StickyLabel label12 = new ObriRex.EntrySet.Controls.StickyLabel();
			ObriRex.EntrySet.Controls.EditBoxStyle style52 = new ObriRex.EntrySet.Controls.EditBoxStyle();
			ObriRex.EntrySet.Mark mark25 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle style53 = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark mark26 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle style54 = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Controls.StickyLabel label13 = new ObriRex.EntrySet.Controls.StickyLabel();
			ObriRex.EntrySet.Controls.EditBoxStyle style55 = new ObriRex.EntrySet.Controls.EditBoxStyle();
			ObriRex.EntrySet.Mark mark27 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle style56 = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark mark28 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle style57 = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Controls.StickyLabel label14 = new ObriRex.EntrySet.Controls.StickyLabel();
			ObriRex.EntrySet.Controls.EditBoxStyle style58 = new ObriRex.EntrySet.Controls.EditBoxStyle();
			ObriRex.EntrySet.Mark mark29 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle style59 = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Mark mark30 = new ObriRex.EntrySet.Mark();
			ObriRex.EntrySet.MarkStyle style60 = new ObriRex.EntrySet.MarkStyle();
			ObriRex.EntrySet.Controls.StickyLabel label15 = new ObriRex.EntrySet.Controls.StickyLabel();
			ObriRex.EntrySet.Controls.EditBoxStyle style61 = new ObriRex.EntrySet.Controls.EditBoxStyle();
			// The remaining styles belong to the decorative controls. style62 goes to the Photo
			// label, style63 and style70 to the two dividers, style64 and style71 to the section
			// captions, and style72 to label4. style65 takes the four HeaderBorderStyle objects
			// style66 to style69 as its bottom, left, right and top borders.
			ObriRex.EntrySet.Controls.LabelStyle style62 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.DividerStyle style63 = new ObriRex.EntrySet.Controls.DividerStyle();
			ObriRex.EntrySet.Controls.LabelStyle style64 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.HeaderStyle style65 = new ObriRex.EntrySet.Controls.HeaderStyle();
			ObriRex.EntrySet.Controls.HeaderBorderStyle style66 = new ObriRex.EntrySet.Controls.HeaderBorderStyle();
			ObriRex.EntrySet.Controls.HeaderBorderStyle style67 = new ObriRex.EntrySet.Controls.HeaderBorderStyle();
			ObriRex.EntrySet.Controls.HeaderBorderStyle style68 = new ObriRex.EntrySet.Controls.HeaderBorderStyle();
			ObriRex.EntrySet.Controls.HeaderBorderStyle style69 = new ObriRex.EntrySet.Controls.HeaderBorderStyle();
			ObriRex.EntrySet.Controls.DividerStyle style70 = new ObriRex.EntrySet.Controls.DividerStyle();
			ObriRex.EntrySet.Controls.LabelStyle style71 = new ObriRex.EntrySet.Controls.LabelStyle();
			ObriRex.EntrySet.Controls.LabelStyle style72 = new ObriRex.EntrySet.Controls.LabelStyle();
			// Controls are created through CreateComponent rather than new, so the host adds each
			// one to its container as a designable component. GenerateNewName receives a base name
			// per control, and the same base names are assigned again to the Name properties
			// further down.
			ObriRex.EntrySet.Controls.Label label16 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelNotes", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
			ObriRex.EntrySet.Controls.Label label17 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelCity", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
			ObriRex.EntrySet.Controls.Label label18 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelExtension", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
			ObriRex.EntrySet.Controls.Label label19 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelMobilePhone", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
			ObriRex.EntrySet.Controls.Label label20 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelReportsTo", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
			ObriRex.EntrySet.Controls.Label label21 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelTitle", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
			ObriRex.EntrySet.Controls.Label label22 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelEmployeeID", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
			ObriRex.EntrySet.Controls.Label label23 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelRegion", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
			ObriRex.EntrySet.Controls.Label label24 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelBirthDate", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
			ObriRex.EntrySet.Controls.Label label25 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelPostalCode", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
			ObriRex.EntrySet.Controls.Label label26 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelHomePhone", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
			ObriRex.EntrySet.Controls.Label label27 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelCountry", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
			ObriRex.EntrySet.Controls.Label label28 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelAddress", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
			ObriRex.EntrySet.Controls.Label label29 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelFirstName", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
			ObriRex.EntrySet.Controls.Label label30 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelLastName", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
			// The container panel is the only control returned; every other visible control
			// created here becomes its child, except label4.
			ObriRex.EntrySet.Controls.ContainerPanel container = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ContainerPanel), FormTemplateFactory.GenerateNewName("containerPanelEmployee", designerHost, referenceService)) as ObriRex.EntrySet.Controls.ContainerPanel;
			ObriRex.EntrySet.Controls.ComboBox box = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ComboBox), FormTemplateFactory.GenerateNewName("comboBoxCountry", designerHost, referenceService)) as ObriRex.EntrySet.Controls.ComboBox;
			ObriRex.EntrySet.Controls.EditBox box2 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), FormTemplateFactory.GenerateNewName("editBoxHomePhone", designerHost, referenceService)) as ObriRex.EntrySet.Controls.EditBox;
			ObriRex.EntrySet.Controls.EditBox box3 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), FormTemplateFactory.GenerateNewName("editBoxBirthDate", designerHost, referenceService)) as ObriRex.EntrySet.Controls.EditBox;
			ObriRex.EntrySet.Controls.EditBox box4 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), FormTemplateFactory.GenerateNewName("editBoxNotes", designerHost, referenceService)) as ObriRex.EntrySet.Controls.EditBox;
			ObriRex.EntrySet.Controls.ComboBox box5 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ComboBox), FormTemplateFactory.GenerateNewName("comboBoxRegion", designerHost, referenceService)) as ObriRex.EntrySet.Controls.ComboBox;
			ObriRex.EntrySet.Controls.EditBox box6 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), FormTemplateFactory.GenerateNewName("editBoxPostalCode", designerHost, referenceService)) as ObriRex.EntrySet.Controls.EditBox;
			ObriRex.EntrySet.Controls.EditBox box7 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), FormTemplateFactory.GenerateNewName("editBoxAddress", designerHost, referenceService)) as ObriRex.EntrySet.Controls.EditBox;
			ObriRex.EntrySet.Controls.EditBox box8 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), FormTemplateFactory.GenerateNewName("editBoxCity", designerHost, referenceService)) as ObriRex.EntrySet.Controls.EditBox;
			ObriRex.EntrySet.Controls.EditBox box9 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), FormTemplateFactory.GenerateNewName("editBoxExtension", designerHost, referenceService)) as ObriRex.EntrySet.Controls.EditBox;
			ObriRex.EntrySet.Controls.EditBox box10 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), FormTemplateFactory.GenerateNewName("editBoxMobilePhone", designerHost, referenceService)) as ObriRex.EntrySet.Controls.EditBox;
			ObriRex.EntrySet.Controls.ComboBox box11 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.ComboBox), FormTemplateFactory.GenerateNewName("comboBoxReportsTo", designerHost, referenceService)) as ObriRex.EntrySet.Controls.ComboBox;
			ObriRex.EntrySet.Controls.EditBox box12 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), FormTemplateFactory.GenerateNewName("editBoxTitle", designerHost, referenceService)) as ObriRex.EntrySet.Controls.EditBox;
			ObriRex.EntrySet.Controls.EditBox box13 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), FormTemplateFactory.GenerateNewName("editBoxLastName", designerHost, referenceService)) as ObriRex.EntrySet.Controls.EditBox;
			ObriRex.EntrySet.Controls.EditBox box14 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), FormTemplateFactory.GenerateNewName("editBoxFirstName", designerHost, referenceService)) as ObriRex.EntrySet.Controls.EditBox;
			ObriRex.EntrySet.Controls.EditBox box15 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.EditBox), FormTemplateFactory.GenerateNewName("editBoxEmployeeID", designerHost, referenceService)) as ObriRex.EntrySet.Controls.EditBox;
			// These decorative controls carry no data: label2 is the photo placeholder, divider2
			// and dividerSection1 underline the section captions, and header1 is the docked title
			// bar.
			ObriRex.EntrySet.Controls.Label label31 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("label2", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
			ObriRex.EntrySet.Controls.Divider divider = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Divider), FormTemplateFactory.GenerateNewName("divider2", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Divider;
			ObriRex.EntrySet.Controls.Label label32 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelSection2", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
			ObriRex.EntrySet.Controls.Header header = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Header), FormTemplateFactory.GenerateNewName("header1", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Header;
			ObriRex.EntrySet.Controls.Divider divider2 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Divider), FormTemplateFactory.GenerateNewName("dividerSection1", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Divider;
			ObriRex.EntrySet.Controls.Label label33 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("labelSection1", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
			ObriRex.EntrySet.Controls.Label label34 = designerHost.CreateComponent(typeof(ObriRex.EntrySet.Controls.Label), FormTemplateFactory.GenerateNewName("label4", designerHost, referenceService)) as ObriRex.EntrySet.Controls.Label;
			// Each caption label follows one pattern: transparent background, DimGray text set on
			// both the control and its style, a fixed location and size, no tab stop, and text
			// ending in a colon. labelNotes keeps the default TextAlign and is 0x3d (61) pixels
			// high. At y 0x16a (362) it starts 18 pixels above editBoxNotes at y 380 and reaches
			// 423, covering the box's 380 to 424 span except for its last pixel.
			label16.BackColor = Color.Transparent;
			label16.ForeColor = Color.DimGray;
			label16.Location = new Point(15, 0x16a);
			label16.Name = "labelNotes";
			label16.Size = new Size(0x19b, 0x3d);
			// A new Font object is built for every style instead of sharing one, so each style
			// keeps its own font value.
			style.Font = new Font("Microsoft Sans Serif", 8.25f);
			style.ForeColor = Color.DimGray;
			label16.Style = style;
			label16.TabIndex = 0x2b;
			label16.TabStop = false;
			label16.Text = "Notes:";
			label17.BackColor = Color.Transparent;
			label17.ForeColor = Color.DimGray;
			// labelCity starts at x 0x38 (56) and is 0x98 (152) wide, so it ends at 208. That is
			// exactly where editBoxCity ends: 0x54 (84) plus 0x7c (124). Every caption label is
			// laid out this way: it starts left of its box, runs underneath it, and ends at the
			// box's right edge, with the text left-aligned and the height of 20 matching the box.
			label17.Location = new Point(0x38, 0x124);
			label17.Name = "labelCity";
			label17.Size = new Size(0x98, 20);
			style2.Font = new Font("Microsoft Sans Serif", 8.25f);
			style2.ForeColor = Color.DimGray;
			label17.Style = style2;
			label17.TabIndex = 0x13;
			label17.TabStop = false;
			label17.Text = "City:";
			label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			label18.BackColor = Color.Transparent;
			label18.ForeColor = Color.DimGray;
			// labelExtension sits on the last Company Info row at y 200, the same y as
			// editBoxExtension. It ends at x 27 + 0xed (237) = 264, the right edge of the
			// 180-pixel-wide company boxes starting at 84.
			label18.Location = new Point(0x1b, 200);
			label18.Name = "labelExtension";
			label18.Size = new Size(0xed, 20);
			style3.Font = new Font("Microsoft Sans Serif", 8.25f);
			style3.ForeColor = Color.DimGray;
			label18.Style = style3;
			label18.TabIndex = 0x12;
			label18.TabStop = false;
			label18.Text = "Extension:";
			label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			label19.BackColor = Color.Transparent;
			label19.ForeColor = Color.Black;
			label19.Location = new Point(8, 0xb0);
			label19.Name = "labelMobilePhone";
			label19.Size = new Size(0x100, 20);
			style4.Font = new Font("Microsoft Sans Serif", 8.25f);
			style4.ForeColor = Color.DimGray;
			label19.Style = style4;
			label19.TabIndex = 0x21;
			label19.TabStop = false;
			label19.Text = "Mobile Phone:";
			label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			label20.BackColor = Color.Transparent;
			label20.ForeColor = Color.DimGray;
			label20.Location = new Point(20, 0x98);
			label20.Name = "labelReportsTo";
			label20.Size = new Size(0xf4, 20);
			style5.Font = new Font("Microsoft Sans Serif", 8.25f);
			style5.ForeColor = Color.DimGray;
			label20.Style = style5;
			label20.TabIndex = 0x16;
			label20.TabStop = false;
			label20.Text = "Reports To:";
			label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			label21.BackColor = Color.Transparent;
			label21.ForeColor = Color.DimGray;
			label21.Location = new Point(0x35, 0x80);
			label21.Name = "labelTitle";
			label21.Size = new Size(0xd3, 20);
			style6.Font = new Font("Microsoft Sans Serif", 8.25f);
			style6.ForeColor = Color.DimGray;
			label21.Style = style6;
			label21.TabIndex = 0x18;
			label21.TabStop = false;
			label21.Text = "Title:";
			label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// labelEmployeeID alone uses DarkOrange, in both ForeColor and style. This matches the
			// DarkOrange border of the read-only editBoxEmployeeID and the DarkOrange lines of
			// both dividers.
			label22.BackColor = Color.Transparent;
			label22.ForeColor = Color.DarkOrange;
			// Company Info rows sit 0x18 (24) pixels apart: 0x38 (56), 80, 0x68 (104), 0x80 (128),
			// 0x98 (152), 0xb0 (176) and 200. Each row is a 20-pixel control plus a 4-pixel gap. A
			// new row inserted here would push every later row, and the Photo label's 164-pixel
			// height, out of line.
			label22.Location = new Point(13, 0x38);
			label22.Name = "labelEmployeeID";
			label22.Size = new Size(0xfb, 20);
			style7.Font = new Font("Microsoft Sans Serif", 8.25f);
			style7.ForeColor = Color.DarkOrange;
			label22.Style = style7;
			label22.TabIndex = 4;
			label22.TabStop = false;
			label22.Text = "Employee ID:";
			label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			label23.BackColor = Color.Transparent;
			label23.ForeColor = Color.DimGray;
			// Personal Info rows below the address block use y 0x124 (292), 0x13c (316) and 0x154
			// (340), again 24 apart. The left column ends at x 208 and the right column at x 425.
			// labelRegion ends at 0x27 (39) + 0xa9 (169) = 208.
			label23.Location = new Point(0x27, 0x154);
			label23.Name = "labelRegion";
			label23.Size = new Size(0xa9, 20);
			style8.Font = new Font("Microsoft Sans Serif", 8.25f);
			style8.ForeColor = Color.DimGray;
			label23.Style = style8;
			label23.TabIndex = 0x15;
			label23.TabStop = false;
			label23.Text = "Region:";
			label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			label24.BackColor = Color.Transparent;
			label24.ForeColor = Color.DimGray;
			// labelBirthDate is in the right column: 0xea (234) + 0xbf (191) = 425, the right edge
			// of editBoxBirthDate at 0x124 (292) + 0x85 (133).
			label24.Location = new Point(0xea, 0x13c);
			label24.Name = "labelBirthDate";
			label24.Size = new Size(0xbf, 20);
			style9.Font = new Font("Microsoft Sans Serif", 8.25f);
			style9.ForeColor = Color.DimGray;
			label24.Style = style9;
			label24.TabIndex = 0x29;
			label24.TabStop = false;
			label24.Text = "Birth Date:";
			label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			label25.BackColor = Color.Transparent;
			label25.ForeColor = Color.DimGray;
			label25.Location = new Point(0x10, 0x13c);
			label25.Name = "labelPostalCode";
			label25.Size = new Size(0xc0, 20);
			style10.Font = new Font("Microsoft Sans Serif", 8.25f);
			style10.ForeColor = Color.DimGray;
			label25.Style = style10;
			label25.TabIndex = 20;
			label25.TabStop = false;
			label25.Text = "Postal Code: ";
			label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			label26.BackColor = Color.Transparent;
			label26.ForeColor = Color.DimGray;
			label26.Location = new Point(0xdb, 0x124);
			label26.Name = "labelHomePhone";
			label26.Size = new Size(0xce, 20);
			style11.Font = new Font("Microsoft Sans Serif", 8.25f);
			style11.ForeColor = Color.DimGray;
			label26.Style = style11;
			label26.TabIndex = 40;
			label26.TabStop = false;
			label26.Text = "Home Phone:";
			label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			label27.BackColor = Color.Transparent;
			label27.ForeColor = Color.DimGray;
			label27.Location = new Point(0xf5, 0x154);
			label27.Name = "labelCountry";
			label27.Size = new Size(180, 20);
			style12.Font = new Font("Microsoft Sans Serif", 8.25f);
			style12.ForeColor = Color.DimGray;
			label27.Style = style12;
			label27.TabIndex = 0x2a;
			label27.TabStop = false;
			label27.Text = "Country:";
			label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			label28.BackColor = Color.Transparent;
			label28.ForeColor = Color.DimGray;
			label28.Location = new Point(0x23, 0x100);
			label28.Name = "labelAddress";
			// labelAddress is 390 wide and 0x20 (32) high to match the multiline address box.
			// Since that box spans both personal columns, 0x54 (84) + 0x155 (341) = 425, the label
			// runs from x 0x23 (35) to the same right edge, 425.
			label28.Size = new Size(390, 0x20);
			style13.Font = new Font("Microsoft Sans Serif", 8.25f);
			style13.ForeColor = Color.DimGray;
			label28.Style = style13;
			label28.TabIndex = 0x11;
			label28.TabStop = false;
			label28.Text = "Address:";
			label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			label29.BackColor = Color.Transparent;
			label29.ForeColor = Color.DimGray;
			label29.Location = new Point(0x17, 80);
			label29.Name = "labelFirstName";
			label29.Size = new Size(0xf1, 20);
			style14.Font = new Font("Microsoft Sans Serif", 8.25f);
			style14.ForeColor = Color.DimGray;
			label29.Style = style14;
			label29.TabIndex = 14;
			label29.TabStop = false;
			label29.Text = "First Name:";
			label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			label30.BackColor = Color.Transparent;
			label30.ForeColor = Color.DimGray;
			label30.Location = new Point(0x16, 0x68);
			label30.Name = "labelLastName";
			label30.Size = new Size(0xf2, 20);
			style15.Font = new Font("Microsoft Sans Serif", 8.25f);
			style15.ForeColor = Color.DimGray;
			label30.Style = style15;
			label30.TabIndex = 0x10;
			label30.TabStop = false;
			label30.Text = "Last Name:";
			label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// The four border flags are combined so the panel draws a border on every side.
			container.Border = ContainerPanelBorder.Left | ContainerPanelBorder.Right | ContainerPanelBorder.Top | ContainerPanelBorder.Bottom;
			// Children are added in this order: the input boxes first, then the caption labels,
			// then the decorative controls. In Windows Forms the first child added sits at the
			// front of the z-order. That keeps each box drawn over the caption label that extends
			// beneath it; adding the labels first would put them on top of the boxes.
			container.Controls.Add(box15);
			container.Controls.Add(box12);
			container.Controls.Add(box14);
			container.Controls.Add(box11);
			container.Controls.Add(box9);
			container.Controls.Add(box13);
			container.Controls.Add(box10);
			container.Controls.Add(box);
			container.Controls.Add(box7);
			container.Controls.Add(box3);
			container.Controls.Add(box6);
			container.Controls.Add(box8);
			container.Controls.Add(box5);
			container.Controls.Add(box2);
			container.Controls.Add(box4);
			container.Controls.Add(label30);
			container.Controls.Add(label29);
			container.Controls.Add(label28);
			container.Controls.Add(label27);
			container.Controls.Add(label26);
			container.Controls.Add(label25);
			container.Controls.Add(label24);
			container.Controls.Add(label23);
			container.Controls.Add(label22);
			container.Controls.Add(label21);
			container.Controls.Add(label20);
			container.Controls.Add(label19);
			container.Controls.Add(label18);
			container.Controls.Add(label17);
			container.Controls.Add(label16);
			container.Controls.Add(label31);
			container.Controls.Add(divider);
			container.Controls.Add(label32);
			container.Controls.Add(header);
			container.Controls.Add(divider2);
			container.Controls.Add(label33);
			// The container sits 12 pixels in from its parent's corner. Its 0x1bc (444) by 440
			// size holds every child: the lowest is editBoxNotes, ending at y 380 + 44 = 424. The
			// rightmost edges are the Photo label and both dividers at x 428.
			container.Location = new Point(12, 12);
			container.Name = "containerPanelEmployee";
			container.Size = new Size(0x1bc, 440);
			container.Style = style16;
			container.TabIndex = 3;
			// combo boxes set no HintText, while every edit box sets it to an empty string. All
			// fifteen input fields set Description to null.
			box.Description = null;
			mark.Style = style17;
			box.LeftMark = mark;
			box.Location = new Point(0x124, 0x154);
			box.Name = "comboBoxCountry";
			mark2.Style = style18;
			box.RightMark = mark2;
			box.Size = new Size(0x85, 20);
			// The sticky label ties the box to its caption label through LabelControl.
			// Sticky-label Size values come in groups: 0x4d (77) for the Company Info rows, 70 for
			// the left personal column and the address, 0x4a (74) for the right personal column,
			// and 20 for the notes box.
			label.LabelControl = label27;
			label.Size = 0x4a;
			box.StickyLabel = label;
			// The nesting is built inside out: the item style goes into the list, the list into
			// the combo style, and only then is the style assigned to the box. No combo style sets
			// a font, unlike every edit box style.
			list.ItemStyle = itemStyle;
			style19.ListStyle = list;
			box.Style = style19;
			box.TabIndex = 13;
			box2.Description = null;
			box2.HintText = "";
			mark3.Style = style20;
			box2.LeftMark = mark3;
			// editBoxHomePhone opens the right personal column at (0x124, 0x124), that is (292,
			// 292). The right column's boxes are 0x85 (133) wide, ending at 425.
			box2.Location = new Point(0x124, 0x124);
			box2.Name = "editBoxHomePhone";
			mark4.Style = style21;
			box2.RightMark = mark4;
			box2.Size = new Size(0x85, 20);
			label2.LabelControl = label26;
			label2.Size = 0x4a;
			box2.StickyLabel = label2;
			style22.Font = new Font("Microsoft Sans Serif", 8.25f);
			box2.Style = style22;
			box2.TabIndex = 11;
			box3.Description = null;
			box3.HintText = "";
			mark5.Style = style23;
			box3.LeftMark = mark5;
			box3.Location = new Point(0x124, 0x13c);
			box3.Name = "editBoxBirthDate";
			mark6.Style = style24;
			box3.RightMark = mark6;
			box3.Size = new Size(0x85, 20);
			label3.LabelControl = label24;
			label3.Size = 0x4a;
			box3.StickyLabel = label3;
			style25.Font = new Font("Microsoft Sans Serif", 8.25f);
			box3.Style = style25;
			box3.TabIndex = 12;
			box4.Description = null;
			box4.HintText = "";
			mark7.Style = style26;
			box4.LeftMark = mark7;
			// editBoxNotes is the only field spanning almost the whole panel: 0x19b (411) wide
			// from x 15, ending at 426. It is 0x2c (44) high, with multiline text and a vertical
			// scroll bar.
			box4.Location = new Point(15, 0x17c);
			box4.Multiline = true;
			box4.Name = "editBoxNotes";
			mark8.Style = style27;
			box4.RightMark = mark8;
			box4.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			box4.Size = new Size(0x19b, 0x2c);
			// This is the only sticky label that sets an Alignment, TopLeft; all the others keep
			// the default.
			label4.Alignment = System.Drawing.ContentAlignment.TopLeft;
			label4.LabelControl = label16;
			label4.Size = 20;
			box4.StickyLabel = label4;
			style28.Font = new Font("Microsoft Sans Serif", 8.25f);
			box4.Style = style28;
			box4.TabIndex = 14;
			box5.Description = null;
			mark9.Style = style29;
			box5.LeftMark = mark9;
			// The left personal column starts at x 0x54 (84), the same x as the company boxes, but
			// its boxes are only 0x7c (124) wide. That leaves room for the right column's
			// captions, the first of which begins at x 0xdb (219).
			box5.Location = new Point(0x54, 0x154);
			box5.Name = "comboBoxRegion";
			mark10.Style = style30;
			box5.RightMark = mark10;
			box5.Size = new Size(0x7c, 20);
			label5.LabelControl = label23;
			label5.Size = 70;
			box5.StickyLabel = label5;
			list2.ItemStyle = item2;
			style31.ListStyle = list2;
			box5.Style = style31;
			box5.TabIndex = 10;
			box6.Description = null;
			box6.HintText = "";
			mark11.Style = style32;
			box6.LeftMark = mark11;
			box6.Location = new Point(0x54, 0x13c);
			box6.Name = "editBoxPostalCode";
			mark12.Style = style33;
			box6.RightMark = mark12;
			box6.Size = new Size(0x7c, 20);
			label6.LabelControl = label25;
			label6.Size = 70;
			box6.StickyLabel = label6;
			style34.Font = new Font("Microsoft Sans Serif", 8.25f);
			box6.Style = style34;
			box6.TabIndex = 9;
			box7.Description = null;
			box7.HintText = "";
			mark13.Style = style35;
			box7.LeftMark = mark13;
			// editBoxAddress is multiline and 0x20 (32) high, so it takes a taller slot from y 256
			// to 288. The next row starts 4 pixels later at 0x124 (292), keeping the usual 4-pixel
			// gap.
			box7.Location = new Point(0x54, 0x100);
			box7.Multiline = true;
			box7.Name = "editBoxAddress";
			mark14.Style = style36;
			box7.RightMark = mark14;
			box7.Size = new Size(0x155, 0x20);
			label7.LabelControl = label28;
			label7.Size = 70;
			box7.StickyLabel = label7;
			style37.Font = new Font("Microsoft Sans Serif", 8.25f);
			box7.Style = style37;
			box7.TabIndex = 7;
			box8.Description = null;
			box8.HintText = "";
			mark15.Style = style38;
			box8.LeftMark = mark15;
			box8.Location = new Point(0x54, 0x124);
			box8.Name = "editBoxCity";
			mark16.Style = style39;
			box8.RightMark = mark16;
			box8.Size = new Size(0x7c, 20);
			label8.LabelControl = label17;
			label8.Size = 70;
			box8.StickyLabel = label8;
			style40.Font = new Font("Microsoft Sans Serif", 8.25f);
			box8.Style = style40;
			box8.TabIndex = 8;
			box9.Description = null;
			box9.HintText = "";
			mark17.Style = style41;
			box9.LeftMark = mark17;
			// The Company Info boxes are all 180 wide starting at x 0x54 (84), so they end at 264.
			// The Photo label starts at 272, 8 pixels further right.
			box9.Location = new Point(0x54, 200);
			box9.Name = "editBoxExtension";
			mark18.Style = style42;
			box9.RightMark = mark18;
			box9.Size = new Size(180, 20);
			label9.LabelControl = label18;
			label9.Size = 0x4d;
			box9.StickyLabel = label9;
			style43.Font = new Font("Microsoft Sans Serif", 8.25f);
			box9.Style = style43;
			box9.TabIndex = 6;
			box10.Description = null;
			box10.HintText = "";
			mark19.Style = style44;
			box10.LeftMark = mark19;
			box10.Location = new Point(0x54, 0xb0);
			box10.Name = "editBoxMobilePhone";
			mark20.Style = style45;
			box10.RightMark = mark20;
			box10.Size = new Size(180, 20);
			label10.LabelControl = label19;
			label10.Size = 0x4d;
			box10.StickyLabel = label10;
			style46.Font = new Font("Microsoft Sans Serif", 8.25f);
			box10.Style = style46;
			box10.TabIndex = 5;
			box11.Description = null;
			mark21.Style = style47;
			box11.LeftMark = mark21;
			box11.Location = new Point(0x54, 0x98);
			box11.Name = "comboBoxReportsTo";
			mark22.Style = style48;
			box11.RightMark = mark22;
			box11.Size = new Size(180, 20);
			label11.LabelControl = label20;
			label11.Size = 0x4d;
			box11.StickyLabel = label11;
			list3.ItemStyle = item3;
			style49.ListStyle = list3;
			box11.Style = style49;
			// TabIndex values run from 0 to 14 over the fifteen inputs. The order is EmployeeID,
			// FirstName, LastName, Title, ReportsTo, MobilePhone and Extension, then Address,
			// City, PostalCode, Region, HomePhone, BirthDate, Country and Notes. Captions and
			// decorations set TabStop to false, so their TabIndex values do not affect keyboard
			// movement. When inserting a field, renumber the later inputs so the sequence stays
			// unique and in reading order.
			box11.TabIndex = 4;
			box12.Description = null;
			box12.HintText = "";
			mark23.Style = style50;
			box12.LeftMark = mark23;
			box12.Location = new Point(0x54, 0x80);
			box12.Name = "editBoxTitle";
			mark24.Style = style51;
			box12.RightMark = mark24;
			box12.Size = new Size(180, 20);
			label12.LabelControl = label21;
			label12.Size = 0x4d;
			box12.StickyLabel = label12;
			style52.Font = new Font("Microsoft Sans Serif", 8.25f);
			box12.Style = style52;
			box12.TabIndex = 3;
			box13.Description = null;
			box13.HintText = "";
			mark25.Style = style53;
			box13.LeftMark = mark25;
			box13.Location = new Point(0x54, 0x68);
			box13.MaxLength = 0;
			box13.Name = "editBoxLastName";
			mark26.Style = style54;
			box13.RightMark = mark26;
			box13.Size = new Size(180, 20);
			label13.LabelControl = label30;
			label13.Size = 0x4d;
			box13.StickyLabel = label13;
			style55.Font = new Font("Microsoft Sans Serif", 8.25f);
			box13.Style = style55;
			box13.TabIndex = 2;
			box14.Description = null;
			box14.HintText = "";
			mark27.Style = style56;
			box14.LeftMark = mark27;
			box14.Location = new Point(0x54, 80);
			box14.Name = "editBoxFirstName";
			mark28.Style = style57;
			box14.RightMark = mark28;
			box14.Size = new Size(180, 20);
			label14.LabelControl = label29;
			label14.Size = 0x4d;
			box14.StickyLabel = label14;
			style58.Font = new Font("Microsoft Sans Serif", 8.25f);
			box14.Style = style58;
			box14.TabIndex = 1;
			box15.Description = null;
			box15.HintText = "";
			mark29.Style = style59;
			box15.LeftMark = mark29;
			box15.Location = new Point(0x54, 0x38);
			box15.Name = "editBoxEmployeeID";
			// editBoxEmployeeID is the only read-only field. style61 gives it a NavajoWhite
			// background and a DarkOrange border, matching its DarkOrange caption.
			box15.ReadOnly = true;
			mark30.Style = style60;
			box15.RightMark = mark30;
			box15.Size = new Size(180, 20);
			label15.LabelControl = label22;
			label15.Size = 0x4d;
			box15.StickyLabel = label15;
			style61.BackColor = Color.NavajoWhite;
			style61.BorderColor = Color.DarkOrange;
			style61.Font = new Font("Microsoft Sans Serif", 8.25f);
			box15.Style = style61;
			box15.TabIndex = 0;
			// label2 is the photo placeholder: a rounded, solid-bordered WhiteSmoke box reading
			// Photo, centred. It sits at x 0x110 (272), y 0x38 (56), and is 0x9c (156) by 0xa4
			// (164), so it spans from the first company row at 56 to 220, the bottom of the
			// Extension row at 200 plus 20.
			label31.BackColor = Color.Transparent;
			label31.ForeColor = Color.DarkGray;
			label31.Location = new Point(0x110, 0x38);
			label31.Name = "label2";
			label31.Size = new Size(0x9c, 0xa4);
			style62.BackColor = Color.WhiteSmoke;
			style62.BorderColor = Color.Silver;
			style62.BorderStyle = BorderStyle.Solid;
			style62.Font = new Font("Microsoft Sans Serif", 8.25f);
			style62.ForeColor = Color.DarkGray;
			style62.Shape = Shape.Rounded;
			label31.Style = style62;
			label31.TabIndex = 0x20;
			label31.TabStop = false;
			label31.Text = "Photo";
			label31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// divider2 underlines the Personal Info caption. It runs from x 0x5c (92) across 0x150
			// (336) to 428, at y 240, just above the address row at 256. Both dividers use the
			// same style values: a DarkOrange line with DividerFading.None.
			divider.Location = new Point(0x5c, 240);
			divider.Name = "divider2";
			divider.Size = new Size(0x150, 8);
			style63.FadeColor = Color.FromArgb(0xba, 0xde, 0xdd);
			style63.Fading = DividerFading.None;
			style63.LineColor = Color.DarkOrange;
			divider.Style = style63;
			divider.TabIndex = 0x1f;
			divider.TabStop = false;
			// labelSection2 sets AutoSize together with a Size of 0x4e (78) by 0x13 (19). At x 12
			// that width ends at 90, 2 pixels before the divider starts at 92. At y 0xe8 (232),
			// the caption overlaps the divider's 240 to 248 band vertically.
			label32.AutoSize = true;
			label32.BackColor = Color.Transparent;
			label32.ForeColor = Color.Teal;
			label32.Location = new Point(12, 0xe8);
			label32.Name = "labelSection2";
			label32.Size = new Size(0x4e, 0x13);
			style64.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
			style64.ForeColor = Color.Teal;
			label32.Style = style64;
			label32.TabIndex = 30;
			label32.TabStop = false;
			label32.Text = "Personal Info";
			// The header is docked to the top of the container. Its explicit Location of (0, 0)
			// and width of 0x1bc (444) match the container's origin and width, and its 0x18 (24)
			// height leaves the Company Info caption at y 32 eight pixels below it.
			header.BackColor = Color.Transparent;
			header.Dock = System.Windows.Forms.DockStyle.Top;
			header.Image = null;
			header.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			header.Location = new Point(0, 0);
			header.Name = "header1";
			header.Size = new Size(0x1bc, 0x18);
			// The header style fills LightSeaGreen with Teal as its FadeColor. Only the bottom
			// border has a nonzero Width, 3. The left, right and top borders have colours assigned
			// but a Width of 0.
			style65.BackColor = Color.LightSeaGreen;
			style66.Width = 3;
			style65.BorderBottom = style66;
			style67.FadeColor = Color.FromArgb(160, 0xbf, 0xf5);
			style67.LineColor = Color.FromArgb(160, 0xbf, 0xf5);
			style67.Width = 0;
			style65.BorderLeft = style67;
			style68.FadeColor = Color.FromArgb(160, 0xbf, 0xf5);
			style68.LineColor = Color.FromArgb(0x9e, 0xbe, 0xf5);
			style68.Width = 0;
			style65.BorderRight = style68;
			style69.FadeColor = Color.FromArgb(160, 0xbf, 0xf5);
			style69.LineColor = Color.FromArgb(0x9e, 0xbe, 0xf5);
			style69.Width = 0;
			style65.BorderTop = style69;
			style65.FadeColor = Color.Teal;
			style65.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
			header.Style = style65;
			header.TabIndex = 0x1a;
			header.Text = "Employees";
			header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// dividerSection1 underlines the Company Info caption. It runs from x 0x60 (96) across
			// 0x14c (332) to 428, at y 40, above the first company row at 56.
			divider2.Location = new Point(0x60, 40);
			divider2.Name = "dividerSection1";
			divider2.Size = new Size(0x14c, 8);
			style70.FadeColor = Color.FromArgb(0xba, 0xde, 0xdd);
			style70.Fading = DividerFading.None;
			style70.LineColor = Color.DarkOrange;
			divider2.Style = style70;
			divider2.TabIndex = 1;
			divider2.TabStop = false;
			// labelSection1 at (12, 32) is 0x51 (81) wide, so it ends at 93, 3 pixels before
			// dividerSection1 starts at 96. Like the other section caption, it is bold Teal and is
			// not a tab stop.
			label33.AutoSize = true;
			label33.BackColor = Color.Transparent;
			label33.ForeColor = Color.Teal;
			label33.Location = new Point(12, 0x20);
			label33.Name = "labelSection1";
			label33.Size = new Size(0x51, 0x13);
			style71.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
			style71.ForeColor = Color.Teal;
			label33.Style = style71;
			label33.TabIndex = 0;
			label33.TabStop = false;
			label33.Text = "Company Info";
			// label4 gets a location, a style and TabStop false. Unlike the other controls it is
			// never passed to container.Controls.Add, and it keeps whatever size and text the
			// Label type starts with.
			label34.BackColor = Color.Transparent;
			label34.ForeColor = Color.Black;
			label34.Location = new Point(0, 0);
			label34.Name = "label4";
			style72.Font = new Font("Microsoft Sans Serif", 8.25f);
			label34.Style = style72;
			label34.TabIndex = 0;
			label34.TabStop = false;
			// Only the container is returned. Its children are reached through its Controls
			// collection, and as components created by designerHost they also belong to the host's
			// container.
			return container;
		}
	}
}
