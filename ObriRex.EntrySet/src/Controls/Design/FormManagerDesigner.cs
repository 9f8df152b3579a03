/*
 * Supplies the design-time behaviour of a FormManager component. When a manager is first dropped
 * on a form, it is given a fixed set of colour styles, created as sited components, and those
 * styles are destroyed again when the designer is disposed. On every selection change, two
 * designer verbs are removed and re-added according to what is selected. The template verb shows a
 * picker dialog, builds the chosen control tree through the designer host, grows the selected
 * container to fit, inserts the tree and selects it. The builder verb reads column names from a
 * selected adapter, command or DataSet, shows a floating tool form listing them, and wires drag
 * handlers onto the root's containers, so that a dropped column becomes a new control built with
 * settings read from disk. Initialize has to run before any other member, because it caches the
 * services the rest of the class reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ObriRex.EntrySet.Controls.FormManagerInternal;

namespace ObriRex.EntrySet.Controls.Design
{
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
    internal sealed class FormManagerDesigner : ComponentDesigner
    {
        /// <summary>
        /// Cached in Initialize. It decides which verbs are offered, gives the target of the
        /// template verb and the source of the builder verb, and its SelectionChanged event is
        /// subscribed in Initialize and unsubscribed in Dispose.
        /// </summary>
        ISelectionService m_SelectionService;
        /// <summary>
        /// Created once per designer instance, so that the same object can later be removed from
        /// the menu service by reference. Verbs added by other instances of this designer are found
        /// by their text instead.
        /// </summary>
        DesignerVerb m_VerbControlFormBuilder;
        DesignerVerb m_VerbControlFormTemplate;
        /// <summary>
        /// Cached host through which templates and dropped controls are created. Its RootComponent
        /// is walked for drop targets and also serves as the anchor for placing the tool form on
        /// screen.
        /// </summary>
        IDesignerHost m_DesignerHost;
        /// <summary>
        /// The floating column list. It stays null until the builder verb reaches one of its
        /// tool-form steps, is replaced on each later run, and is closed in Dispose.
        /// </summary>
        FormBuilderToolForm m_ToolForm;
        /// <summary>
        /// Cached in Initialize and passed to every factory call that creates components.
        /// InitializeNewComponent also reads it to copy each new style's design-time name into its
        /// Name property.
        /// </summary>
        IReferenceService m_ReferenceService;

        public FormManagerDesigner()
        {
            // These verb texts must match the string literals compared in Dispose and
            // OnSelectionServiceChanged, which find leftover verbs by text. Renaming one without
            // the others would leave duplicate entries in the verb menu.
            m_VerbControlFormBuilder = new DesignerVerb("EntrySet Form Builder...", OnControlFormBuilder);
            m_VerbControlFormTemplate = new DesignerVerb("EntrySet Form Templates...", OnControlFormTemplate);
        }
        
        /// <summary>
        /// Each new FormManager is seeded with eight colour themes, each made of three styles:
        /// container, edit box and label. Every style is created through the designer host, so it
        /// becomes a sited component that is serialized with the form. Names come from
        /// GenerateNewName, so adding a second manager gives unique names.
        /// </summary>
        public override void InitializeNewComponent(IDictionary defaultValues)
        {
            // The base call runs first, so the manager is sited and its default values are applied
            // before any style component is created beside it.
            base.InitializeNewComponent(defaultValues);
            FormManager fm = (FormManager)Component;
            IDesignerHost host = (IDesignerHost)GetService(typeof(IDesignerHost));
            IReferenceService refService = (IReferenceService)GetService(typeof(IReferenceService));

            // Twenty-four styles are created in a fixed order: eight themes, each with container,
            // edit box and label. The 'as' cast yields null only when the host returns something
            // other than a FormManagerStyle, and such a null would fail at the first property
            // assignment below.
            FormManagerStyle Forest_Container = host.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Forest_Container", host, refService)) as FormManagerStyle;
            FormManagerStyle Forest_EditBox = host.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Forest_EditBox", host, refService)) as FormManagerStyle;
            FormManagerStyle Forest_Label = host.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Forest_Label", host, refService)) as FormManagerStyle;

            FormManagerStyle Gold_Container = host.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Gold_Container", host, refService)) as FormManagerStyle;
            FormManagerStyle Gold_EditBox = host.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Gold_EditBox", host, refService)) as FormManagerStyle;
            FormManagerStyle Gold_Label = host.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Gold_Label", host, refService)) as FormManagerStyle;

            FormManagerStyle Ocean_Container = host.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Ocean_Container", host, refService)) as FormManagerStyle;
            FormManagerStyle Ocean_EditBox = host.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Ocean_EditBox", host, refService)) as FormManagerStyle;
            FormManagerStyle Ocean_Label = host.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Ocean_Label", host, refService)) as FormManagerStyle;

            FormManagerStyle Rose_Container = host.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Rose_Container", host, refService)) as FormManagerStyle;
            FormManagerStyle Rose_EditBox = host.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Rose_EditBox", host, refService)) as FormManagerStyle;
            FormManagerStyle Rose_Label = host.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Rose_Label", host, refService)) as FormManagerStyle;

            FormManagerStyle Silver_Container = host.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Silver_Container", host, refService)) as FormManagerStyle;
            FormManagerStyle Silver_EditBox = host.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Silver_EditBox", host, refService)) as FormManagerStyle;
            FormManagerStyle Silver_Label = host.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Silver_Label", host, refService)) as FormManagerStyle;

            FormManagerStyle Sky_Container = host.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Sky_Container", host, refService)) as FormManagerStyle;
            FormManagerStyle Sky_EditBox = host.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Sky_EditBox", host, refService)) as FormManagerStyle;
            FormManagerStyle Sky_Label = host.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Sky_Label", host, refService)) as FormManagerStyle;

            FormManagerStyle Sunset_Container = host.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Sunset_Container", host, refService)) as FormManagerStyle;
            FormManagerStyle Sunset_EditBox = host.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Sunset_EditBox", host, refService)) as FormManagerStyle;
            FormManagerStyle Sunset_Label = host.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Sunset_Label", host, refService)) as FormManagerStyle;

            FormManagerStyle Wood_Container = host.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Wood_Container", host, refService)) as FormManagerStyle;
            FormManagerStyle Wood_EditBox = host.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Wood_EditBox", host, refService)) as FormManagerStyle;
            FormManagerStyle Wood_Label = host.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Wood_Label", host, refService)) as FormManagerStyle;


            // Only the container styles set FillStyle. The edit-box and label styles keep the
            // FormManagerStyle default. Each container pairs a BackColor with a separate
            // FadeColor, and both of these are used together with the fill style.
            Forest_Container.BackColor = Color.FromArgb(195, 234, 198);
            Forest_Container.BorderColor = Color.DarkGreen;
            Forest_Container.FadeColor = Color.FromArgb(125, 196, 126);
            Forest_Container.FillStyle = FillStyle.DiagonalForward;
            Forest_Container.ForeColor = Color.Black;
            // Uses the field set in Initialize, which runs before InitializeNewComponent. The
            // local refService above is used only for naming.
            Forest_Container.Name = m_ReferenceService.GetName(Forest_Container);
            // Every edit-box style in the eight themes fades to White and uses Black text, while
            // every label style uses White text on its own BackColor. Each theme below repeats
            // this three-role pattern with different colours.
            Forest_EditBox.BackColor = Color.FromArgb(181, 251, 187);
            Forest_EditBox.BorderColor = Color.ForestGreen;
            Forest_EditBox.FadeColor = Color.White;
            Forest_EditBox.ForeColor = Color.Black;
            Forest_EditBox.Name = m_ReferenceService.GetName(Forest_EditBox);
            Forest_Label.BackColor = Color.DarkSeaGreen;
            Forest_Label.BorderColor = Color.FromArgb(0, 72, 0);
            Forest_Label.FadeColor = Color.DarkGreen;
            Forest_Label.ForeColor = Color.White;
            Forest_Label.Name = m_ReferenceService.GetName(Forest_Label);

            // Gold has the same layout as Forest: a container with a diagonal fill, an edit box
            // fading to white, and a label with white text over a goldenrod back colour.
            Gold_Container.BackColor = Color.FromArgb(254, 246, 204);
            Gold_Container.BorderColor = Color.DarkGoldenrod;
            Gold_Container.FadeColor = Color.FromArgb(253, 228, 139);
            Gold_Container.FillStyle = FillStyle.DiagonalForward;
            Gold_Container.ForeColor = Color.Black;
            Gold_Container.Name = m_ReferenceService.GetName(Gold_Container);
            Gold_EditBox.BackColor = Color.PaleGoldenrod;
            Gold_EditBox.BorderColor = Color.Goldenrod;
            Gold_EditBox.FadeColor = Color.White;
            Gold_EditBox.ForeColor = Color.Black;
            Gold_EditBox.Name = m_ReferenceService.GetName(Gold_EditBox);
            Gold_Label.BackColor = Color.Goldenrod;
            Gold_Label.BorderColor = Color.DarkGoldenrod;
            Gold_Label.FadeColor = Color.SaddleBrown;
            Gold_Label.ForeColor = Color.White;
            Gold_Label.Name = m_ReferenceService.GetName(Gold_Label);

            Ocean_Container.BackColor = Color.PaleTurquoise;
            Ocean_Container.BorderColor = Color.FromArgb(65, 131, 111);
            Ocean_Container.FadeColor = Color.FromArgb(137, 197, 179);
            Ocean_Container.FillStyle = FillStyle.DiagonalForward;
            Ocean_Container.ForeColor = Color.Black;
            Ocean_Container.Name = m_ReferenceService.GetName(Ocean_Container);
            Ocean_EditBox.BackColor = Color.LightCyan;
            Ocean_EditBox.BorderColor = Color.CadetBlue;
            Ocean_EditBox.FadeColor = Color.White;
            Ocean_EditBox.ForeColor = Color.Black;
            Ocean_EditBox.Name = m_ReferenceService.GetName(Ocean_EditBox);
            Ocean_Label.BackColor = Color.MediumTurquoise;
            Ocean_Label.BorderColor = Color.FromArgb(65, 131, 111);
            Ocean_Label.FadeColor = Color.FromArgb(43, 103, 109);
            Ocean_Label.ForeColor = Color.White;
            Ocean_Label.Name = m_ReferenceService.GetName(Ocean_Label);

            Rose_Container.BackColor = Color.FromArgb(245, 201, 205);
            Rose_Container.BorderColor = Color.FromArgb(200, 34, 51);
            Rose_Container.FadeColor = Color.FromArgb(235, 137, 147);
            Rose_Container.FillStyle = FillStyle.DiagonalForward;
            Rose_Container.ForeColor = Color.Black;
            Rose_Container.Name = m_ReferenceService.GetName(Rose_Container);
            Rose_EditBox.BackColor = Color.MistyRose;
            Rose_EditBox.BorderColor = Color.Red;
            Rose_EditBox.FadeColor = Color.White;
            Rose_EditBox.ForeColor = Color.Black;
            Rose_EditBox.Name = m_ReferenceService.GetName(Rose_EditBox);
            Rose_Label.BackColor = Color.Red;
            Rose_Label.BorderColor = Color.Maroon;
            Rose_Label.FadeColor = Color.DarkRed;
            Rose_Label.ForeColor = Color.White;
            Rose_Label.Name = m_ReferenceService.GetName(Rose_Label);

            Silver_Container.BackColor = Color.FromArgb(234, 234, 234);
            Silver_Container.BorderColor = Color.Gray;
            Silver_Container.FadeColor = Color.LightGray;
            Silver_Container.FillStyle = FillStyle.DiagonalForward;
            Silver_Container.ForeColor = Color.Black;
            Silver_Container.Name = m_ReferenceService.GetName(Silver_Container);
            Silver_EditBox.BackColor = Color.FromArgb(230, 230, 230);
            Silver_EditBox.BorderColor = Color.DarkGray;
            Silver_EditBox.FadeColor = Color.White;
            Silver_EditBox.ForeColor = Color.Black;
            Silver_EditBox.Name = m_ReferenceService.GetName(Silver_EditBox);
            Silver_Label.BackColor = Color.Gainsboro;
            Silver_Label.BorderColor = Color.DarkGray;
            Silver_Label.FadeColor = Color.DimGray;
            Silver_Label.ForeColor = Color.White;
            Silver_Label.Name = m_ReferenceService.GetName(Silver_Label);

            // Sky is the only theme whose container and edit box share both BackColor and
            // BorderColor, so the two differ only in FadeColor and FillStyle.
            Sky_Container.BackColor = Color.LightBlue;
            Sky_Container.BorderColor = Color.Blue;
            Sky_Container.FadeColor = Color.FromArgb(90, 181, 234);
            Sky_Container.FillStyle = FillStyle.DiagonalForward;
            Sky_Container.ForeColor = Color.Black;
            Sky_Container.Name = m_ReferenceService.GetName(Sky_Container);
            Sky_EditBox.BackColor = Color.LightBlue;
            Sky_EditBox.BorderColor = Color.Blue;
            Sky_EditBox.FadeColor = Color.White;
            Sky_EditBox.ForeColor = Color.Black;
            Sky_EditBox.Name = m_ReferenceService.GetName(Sky_EditBox);
            Sky_Label.BackColor = Color.DeepSkyBlue;
            Sky_Label.BorderColor = Color.RoyalBlue;
            Sky_Label.FadeColor = Color.MediumBlue;
            Sky_Label.ForeColor = Color.White;
            Sky_Label.Name = m_ReferenceService.GetName(Sky_Label);

            Sunset_Container.BackColor = Color.NavajoWhite;
            Sunset_Container.BorderColor = Color.Firebrick;
            Sunset_Container.FadeColor = Color.FromArgb(224, 180, 97);
            Sunset_Container.FillStyle = FillStyle.DiagonalForward;
            Sunset_Container.ForeColor = Color.Black;
            Sunset_Container.Name = m_ReferenceService.GetName(Sunset_Container);
            Sunset_EditBox.BackColor = Color.NavajoWhite;
            Sunset_EditBox.BorderColor = Color.Chocolate;
            Sunset_EditBox.FadeColor = Color.White;
            Sunset_EditBox.ForeColor = Color.Black;
            Sunset_EditBox.Name = m_ReferenceService.GetName(Sunset_EditBox);
            Sunset_Label.BackColor = Color.FromArgb(255, 122, 0);
            Sunset_Label.BorderColor = Color.DarkRed;
            Sunset_Label.FadeColor = Color.FromArgb(130, 0, 0);
            Sunset_Label.ForeColor = Color.White;
            Sunset_Label.Name = m_ReferenceService.GetName(Sunset_Label);

            // Wood uses one border colour, (119, 85, 85), in all three of its styles, so changing
            // that colour means editing three lines.
            Wood_Container.BackColor = Color.FromArgb(222, 214, 214);
            Wood_Container.BorderColor = Color.FromArgb(119, 85, 85);
            Wood_Container.FadeColor = Color.FromArgb(190, 163, 163);
            Wood_Container.FillStyle = FillStyle.DiagonalForward;
            Wood_Container.ForeColor = Color.Black;
            Wood_Container.Name = m_ReferenceService.GetName(Wood_Container);
            Wood_EditBox.BackColor = Color.FromArgb(253, 238, 232);
            Wood_EditBox.BorderColor = Color.FromArgb(119, 85, 85);
            Wood_EditBox.FadeColor = Color.White;
            Wood_EditBox.ForeColor = Color.Black;
            Wood_EditBox.Name = m_ReferenceService.GetName(Wood_EditBox);
            Wood_Label.BackColor = Color.FromArgb(185, 157, 157);
            Wood_Label.BorderColor = Color.FromArgb(119, 85, 85);
            Wood_Label.FadeColor = Color.FromArgb(109, 79, 79);
            Wood_Label.ForeColor = Color.White;
            Wood_Label.Name = m_ReferenceService.GetName(Wood_Label);
            

            // The order of the styles is kept here, grouped by theme and then by container, edit
            // box and label.
            fm.Styles.AddRange(new FormManagerStyle[] { Forest_Container, Forest_EditBox, Forest_Label,
                                                        Gold_Container,   Gold_EditBox,   Gold_Label,
                                                        Ocean_Container,  Ocean_EditBox,  Ocean_Label,
                                                        Rose_Container,   Rose_EditBox,   Rose_Label,
                                                        Silver_Container, Silver_EditBox, Silver_Label,
                                                        Sky_Container,    Sky_EditBox,    Sky_Label,
                                                        Sunset_Container, Sunset_EditBox, Sunset_Label,
                                                        Wood_Container,   Wood_EditBox,   Wood_Label});
        }

        /// <summary>
        /// Styles are owned by the manager, and they are destroyed along with it when the designer
        /// is disposed.
        /// </summary>
        private void DestroyStyles()
        {
            FormManager fm = (FormManager)Component;
            IDesignerHost host = (IDesignerHost)GetService(typeof(IDesignerHost));
            foreach (FormManagerStyle style in fm.Styles)
            {
                // DestroyComponent takes the style out of the design container, so it is no longer
                // serialized with the form or listed among its components.
                host.DestroyComponent(style);
            }
        }

        public override void Initialize(IComponent component)
        {
            // The base call has to come first. It stores the component, and GetService below goes
            // through that component's site to reach the host's services.
            base.Initialize(component);
            m_ReferenceService = (IReferenceService)GetService(typeof(IReferenceService));
            m_SelectionService = (ISelectionService)GetService(typeof(ISelectionService));
            m_DesignerHost = (IDesignerHost)GetService(typeof(IDesignerHost));
            // Subscribing here makes the verbs follow the selection from the moment the designer
            // loads. A missing selection service would throw at this line and leave the remaining
            // fields unset.
            m_SelectionService.SelectionChanged += OnSelectionServiceChanged;
            FormManager fm = (FormManager)component;
            // The component is handed the reference service through its ReferenceService property
            // before any verb or style code in this class runs.
            fm.ReferenceService = (IReferenceService)GetService(typeof(IReferenceService));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The tool form is closed first, so its window does not outlive the designer. Any
                // exception from Close is swallowed, so disposal still goes on to the menu and
                // style cleanup.
                if (m_ToolForm != null)
                {
                    try
                    {
                        m_ToolForm.Close();
                    }
                    catch
                    {
                    }
                }
                // The field is null when Initialize never assigned it, so the handler is
                // unsubscribed only when there is a subscription to remove.
                if (m_SelectionService != null)
                {
                    m_SelectionService.SelectionChanged -= OnSelectionServiceChanged;
                }
                // The same verb cleanup as on selection change, so no verb of this designer stays
                // in the shared menu after disposal.
                IMenuCommandService menuService = (IMenuCommandService)GetService(typeof(IMenuCommandService));
                if (menuService != null)
                {
                    DesignerVerb oldVerbControlFormBuilder = null;
                    DesignerVerb oldVerbControlFormTemplate = null;
                    // Leftover verbs are collected into locals before anything is removed, so the
                    // loop does not remove entries from menuService.Verbs while it is enumerating
                    // that collection.
                    foreach (DesignerVerb verb in menuService.Verbs)
                    {
                        if (verb.Text == "EntrySet Form Builder...")
                        {
                            oldVerbControlFormBuilder = verb;
                        }
                        else if (verb.Text == "EntrySet Form Templates...")
                        {
                            oldVerbControlFormTemplate = verb;
                        }
                    }
                    // Each removal of this designer's own verbs has its own guard, so an exception
                    // from the first removal does not prevent the second.
                    try
                    {
                        menuService.RemoveVerb(m_VerbControlFormBuilder);
                    }
                    catch
                    {
                    }
                    try
                    {
                        menuService.RemoveVerb(m_VerbControlFormTemplate);
                    }
                    catch
                    {
                    }
                    if (oldVerbControlFormBuilder != null)
                    {
                        menuService.RemoveVerb(oldVerbControlFormBuilder);
                    }
                    if (oldVerbControlFormTemplate != null)
                    {
                        menuService.RemoveVerb(oldVerbControlFormTemplate);
                    }
                }
                // Styles are destroyed only when disposing is true, and before base.Dispose, while
                // Component and the host service can still be reached.
                DestroyStyles();
            }
            base.Dispose(disposing);
        }
        
        public void OnControlFormTemplate(object sender, EventArgs e)
        {
            FormTemplatesForm form = new ObriRex.EntrySet.Controls.FormManagerInternal.FormTemplatesForm();
            // Any result other than OK, including closing the dialog, ends the command before
            // anything on the design surface changes.
            if (form.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // A FormManager selection is redirected to its hosting form, so templates land on the
            // form rather than on the component.
            Control ctrl; 
            if (m_SelectionService.PrimarySelection is FormManager)
            {
                FormManager fm = (FormManager)m_SelectionService.PrimarySelection;
                ctrl = fm.HostingForm;
            }
            else
            {
                ctrl = m_SelectionService.PrimarySelection as Control;
            }

            // The target is null when the selection is not a Control or when a selected
            // FormManager has a null HostingForm. In both cases nothing is created.
            if (ctrl == null)
            {
                return;
            }
            // Templates are inserted only into container-like targets. Any other selection ends
            // the command silently.
            if (!(ctrl is IContainerControl) && !(ctrl is Panel) && !(ctrl is Form) && !(ctrl is ContainerPanel) && !(ctrl is GroupBox) && !(ctrl is System.Windows.Forms.GroupBox))
            {
                return;
            }

            // Set on the shared static FormTemplateFactory before any Create call below. Being
            // static, it holds the event binding service of whichever designer ran this command
            // most recently.
            FormTemplateFactory.EventService = (IEventBindingService)GetService(typeof(IEventBindingService));
            // Stays null only when no picker option is set. Every later step reads this control
            // without a check, so at least one option must be true when the dialog returns OK.
            Control newForm = null;
            // This test stands on its own while the rest form an else-if chain. When LoginForm1 is
            // set, its result is kept only if no later option is also true.
            if (form.LoginForm1)
            {
                newForm = FormTemplateFactoryForms.CreateLoginControls(m_DesignerHost, m_ReferenceService);
            }
            // From here on, the first true option in this order wins. If several flags were set,
            // the earliest one in the chain decides which template is built.
            if (form.LoginForm2)
            {
                newForm = FormTemplateFactoryForms.CreateLogin2Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.Wizard1)
            {
                newForm = FormTemplateFactoryForms.CreateWizardControls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.Wizard2)
            {
                newForm = FormTemplateFactoryForms.CreateWizard2Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.ContactPanel1)
            {
                // Each factory receives the same cached host and reference service and returns the
                // root control of the new template. That control is sized against, added to and
                // selected in the steps that follow.
                newForm = FormTemplateFactoryContactPanel.CreateContactPanel1Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.ContactPanel2)
            {
                newForm = FormTemplateFactoryContactPanel.CreateContactPanel2Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.ContactPanel3)
            {
                newForm = FormTemplateFactoryContactPanel.CreateContactPanel3Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.ContactPanel4)
            {
                newForm = FormTemplateFactoryContactPanel.CreateContactPanel4Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.ContactPanel5)
            {
                newForm = FormTemplateFactoryContactPanel.CreateContactPanel5Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.Buttons1)
            {
                newForm = FormTemplateFactoryButtons.CreateButtons1Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.Buttons2)
            {
                newForm = FormTemplateFactoryButtons.CreateButtons2Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.Buttons3)
            {
                newForm = FormTemplateFactoryButtons.CreateButtons3Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.Buttons4)
            {
                newForm = FormTemplateFactoryButtons.CreateButtons4Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.Buttons5)
            {
                newForm = FormTemplateFactoryButtons.CreateButtons5Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.DialogBox1)
            {
                newForm = FormTemplateFactoryDialogBoxes.CreateDialogBox1Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.DialogBox2)
            {
                newForm = FormTemplateFactoryDialogBoxes.CreateDialogBox2Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.DialogBox3)
            {
                newForm = FormTemplateFactoryDialogBoxes.CreateDialogBox3Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.Headers1)
            {
                newForm = FormTemplateFactoryHeaders.CreateControlsHeader1(m_DesignerHost, m_ReferenceService);
            }
            else if (form.Headers2)
            {
                newForm = FormTemplateFactoryHeaders.CreateControlsHeader2(m_DesignerHost, m_ReferenceService);
            }
            else if (form.Headers3)
            {
                newForm = FormTemplateFactoryHeaders.CreateControlsHeader3(m_DesignerHost, m_ReferenceService);
            }
            else if (form.Headers4)
            {
                newForm = FormTemplateFactoryHeaders.CreateControlsHeader4(m_DesignerHost, m_ReferenceService);
            }
            else if (form.Headers5)
            {
                newForm = FormTemplateFactoryHeaders.CreateControlsHeader5(m_DesignerHost, m_ReferenceService);
            }
            else if (form.Headers6)
            {
                newForm = FormTemplateFactoryHeaders.CreateControlsHeader6(m_DesignerHost, m_ReferenceService);
            }
            else if (form.Headers7)
            {
                newForm = FormTemplateFactoryHeaders.CreateControlsHeader7(m_DesignerHost, m_ReferenceService);
            }
            else if (form.Headers8)
            {
                newForm = FormTemplateFactoryHeaders.CreateControlsHeader8(m_DesignerHost, m_ReferenceService);
            }
            else if (form.Headers9)
            {
                newForm = FormTemplateFactoryHeaders.CreateControlsHeader9(m_DesignerHost, m_ReferenceService);
            }
            else if (form.SplashScreen1)
            {
                newForm = FormTemplateFactorySplash.CreateControlsSplash1(m_DesignerHost, m_ReferenceService);
            }
            else if (form.SplashScreen2)
            {
                newForm = FormTemplateFactorySplash.CreateControlsSplash2(m_DesignerHost, m_ReferenceService);
            }
            else if (form.SplashScreen3)
            {
                newForm = FormTemplateFactorySplash.CreateControlsSplash3(m_DesignerHost, m_ReferenceService);
            }
            else if (form.SplashScreen4)
            {
                newForm = FormTemplateFactorySplash.CreateControlsSplash4(m_DesignerHost, m_ReferenceService);
            }
            else if (form.SplashScreen5)
            {
                newForm = FormTemplateFactorySplash.CreateControlsSplash5(m_DesignerHost, m_ReferenceService);
            }
            else if (form.NorthwindCustomers1)
            {
                newForm = FormTemplateFactoryNorthwind.CreateCustomers1Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.NorthwindCustomers2)
            {
                newForm = FormTemplateFactoryNorthwind.CreateCustomers2Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.NorthwindCustomers3)
            {
                newForm = FormTemplateFactoryNorthwind.CreateCustomers3Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.NorthwindEmployees1)
            {
                newForm = FormTemplateFactoryNorthwind.CreateEmployees1Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.NorthwindEmployees2)
            {
                newForm = FormTemplateFactoryNorthwind.CreateEmployees2Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.NorthwindEmployees3)
            {
                newForm = FormTemplateFactoryNorthwind.CreateEmployees3Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.NorthwindProducts1)
            {
                newForm = FormTemplateFactoryNorthwind.CreateProducts1Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.NorthwindProducts2)
            {
                newForm = FormTemplateFactoryNorthwind.CreateProducts2Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.NorthwindProducts3)
            {
                newForm = FormTemplateFactoryNorthwind.CreateProducts3Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.Options1)
            {
                newForm = FormTemplateFactoryOptions.CreateOptions1Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.Options2)
            {
                newForm = FormTemplateFactoryOptions.CreateOptions2Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.Options3)
            {
                newForm = FormTemplateFactoryOptions.CreateOptions3Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.OptionsPanel1)
            {
                newForm = FormTemplateFactoryOptions.CreateOptionsPanel1Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.OptionsPanel2)
            {
                newForm = FormTemplateFactoryOptions.CreateOptionsPanel2Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.OptionsPanel3)
            {
                newForm = FormTemplateFactoryOptions.CreateOptionsPanel3Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.BusinessAssetForm1)
            {
                newForm = FormTemplateFactorySmallBusiness.CreateAssetForm1Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.BusinessContactForm1)
            {
                newForm = FormTemplateFactorySmallBusiness.CreateBusinessContactForm1Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.BusinessIssueForm1)
            {
                newForm = FormTemplateFactorySmallBusiness.CreateBusinessIssueForm1Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.BusinessProductForm1)
            {
                newForm = FormTemplateFactorySmallBusiness.CreateBusinessProductForm1Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.BusinessPurchaseOrderForm1)
            {
                newForm = FormTemplateFactorySmallBusiness.CreateBusinessPurchaseOrderForm1Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.BusinessTaskForm1)
            {
                newForm = FormTemplateFactorySmallBusiness.CreateBusinessTaskForm1Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.BusinessTodoForm1)
            {
                newForm = FormTemplateFactorySmallBusiness.CreateBusinessTodoForm1Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.UseCase1)
            {
                newForm = FormTemplateFactoryUseCase.CreateUseCase1Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.UseCase2)
            {
                newForm = FormTemplateFactoryUseCase.CreateUseCase2Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.UseCase3)
            {
                newForm = FormTemplateFactoryUseCase.CreateUseCase3Controls(m_DesignerHost, m_ReferenceService);
            }
            else if (form.TaskPanel1)
            {
                newForm = FormTemplatesFactoryTaskPanel.CreateTaskPanel1Controls(m_DesignerHost, m_ReferenceService);
            }

            // Without docking, the target grows to leave a 20-pixel margin around the template. A
            // Form is sized through ClientSize so that borders and caption are not counted. With
            // docking, the target only needs to match the template's size. The target is never
            // shrunk.
            if (form.DockControls == false)
            {
                if (ctrl is Form)
                {
                    Form frm = ctrl as Form;
                    // For example, a 300 by 200 client area and a 400 by 150 template give a
                    // client width of 420. The height stays 200, because 200 is not below 150 + 20
                    // = 170.
                    if (frm.ClientSize.Width < newForm.Width + 20)
                    {
                        // Width and height are changed in two separate steps. The height step
                        // reads ClientSize again, so it keeps the width that was just set.
                        frm.ClientSize = new Size(newForm.Width + 20, frm.ClientSize.Height);
                    }
                    if (frm.ClientSize.Height < newForm.Height + 20)
                    {
                        frm.ClientSize = new Size(frm.ClientSize.Width, newForm.Height + 20);
                    }
                }
                else
                {
                    // For a non-form container, Width and Height include any border, so the
                    // 20-pixel margin is measured against its outer size rather than its client
                    // area.
                    if (ctrl.Width < newForm.Width + 20)
                    {
                        ctrl.Width = newForm.Width + 20;
                    }
                    if (ctrl.Height < newForm.Height + 20)
                    {
                        ctrl.Height = newForm.Height + 20;
                    }
                }
            }
            else
            {
                if (ctrl is Form)
                {
                    Form frm = ctrl as Form;
                    // With docking, a 300-wide client area and a 400-wide template give exactly
                    // 400 with no margin, because DockStyle.Fill later stretches the template over
                    // the whole client area.
                    if (frm.ClientSize.Width < newForm.Width)
                    {
                        frm.ClientSize = new Size(newForm.Width, frm.ClientSize.Height);
                    }
                    if (frm.ClientSize.Height < newForm.Height)
                    {
                        frm.ClientSize = new Size(frm.ClientSize.Width, newForm.Height);
                    }
                }
                else
                {
                    if (ctrl.Width < newForm.Width)
                    {
                        ctrl.Width = newForm.Width;
                    }
                    if (ctrl.Height < newForm.Height)
                    {
                        ctrl.Height = newForm.Height;
                    }
                }
            }

            // The template is added to the target before Dock is set, so the fill is computed
            // against the target's size. EndInit runs last, once the controls are placed in the
            // tree.
            ctrl.Controls.Add(newForm);
            if (form.DockControls)
            {
                newForm.Dock = DockStyle.Fill;
            }
            // Replace makes the inserted template the only selected component. The resulting
            // selection change also runs OnSelectionServiceChanged, which re-evaluates the verbs
            // for the new selection.
            m_SelectionService.SetSelectedComponents(new Control[] { newForm }, SelectionTypes.Replace);
            RunEndInit(newForm);
        }

        /// <summary>
        /// Recursively calls EndInit on the suite's controls that support ISupportInitialize,
        /// including controls nested in containers.
        /// </summary>
        void RunEndInit(Control ctrl)
        {
            // Only these five control types are sent EndInit, and the cast requires each of them
            // to implement ISupportInitialize. Other controls, even ones that implement it, are
            // only walked for their children.
            if (ctrl is EditBox ||
                ctrl is ComboBox ||
                ctrl is DatePicker ||
                ctrl is RichEditBox ||
                ctrl is RichComboBox)
            {
                ((ISupportInitialize)ctrl).EndInit();
            }
            // The recursion is depth-first and visits every child, not only containers, so
            // supported controls are reached at any depth of the template tree.
            foreach (Control innerCtrl in ctrl.Controls)
            {
                RunEndInit(innerCtrl);
            }
        }

        public void OnControlFormBuilder(object sender, EventArgs e)
        {
            // Only one tool form exists per designer. Any earlier one is closed and disposed
            // before a new one is built.
            if (m_ToolForm != null)
            {
                // Dispose follows Close so the old window's resources are released. If a branch
                // below returns early, the field still refers to this disposed form until a later
                // successful run replaces it.
                m_ToolForm.Close();
                m_ToolForm.Dispose();
            }

            // Five selection kinds are handled: SqlClient and OleDb adapters, SqlClient and OleDb
            // commands, and a DataSet. The four command-based branches share one sequence: check
            // the text, reset and open the connection, ask for a password if that fails, fetch one
            // sample row, then place and show the tool form. Any other selection does nothing.
            if (m_SelectionService.PrimarySelection is SqlDataAdapter)
            {

                SqlDataAdapter adap = m_SelectionService.PrimarySelection as SqlDataAdapter;
                // Without a select command there is nothing to sample for column names, so the
                // verb does nothing.
                if (adap.SelectCommand == null || adap.SelectCommand.CommandText == null || adap.SelectCommand.CommandText == string.Empty) { return; }
                try
                {
                    // The connection is closed first so the following Open starts from a known
                    // state. Closing a connection that is already closed or broken is allowed to
                    // fail silently.
                    adap.SelectCommand.Connection.Close();
                }
                catch
                {
                }

                try
                {
                    // A failed Open is taken to mean missing credentials. The user is asked for a
                    // password, which is then written into the connection string on the adapter's
                    // own connection, so later opens reuse it. The connection is not opened again
                    // here, and Fill opens it as needed.
                    adap.SelectCommand.Connection.Open();
                }
                catch
                {
                    FormManagerDesignerConnectionPassword pass = new FormManagerDesignerConnectionPassword();
                    // The dialog is pre-filled with the user name parsed from the current
                    // connection string, so usually only the password needs typing. When no User
                    // ID key is present it starts empty.
                    pass.UserNameText = GetUserId(adap.SelectCommand.Connection.ConnectionString);
                    // Cancelling returns without changing the connection string, attaching drag
                    // handlers or showing a tool form.
                    if (pass.ShowDialog() != DialogResult.OK) { return; }
                    // The connection string is rebuilt through the builder rather than by string
                    // concatenation, so existing keys are kept and the password is quoted
                    // correctly.
                    SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(adap.SelectCommand.Connection.ConnectionString);
                    builder.Password = pass.PasswordText;
                    // Assigning ConnectionString requires a closed connection. Both the earlier
                    // Close and the failed Open leave it closed at this point.
                    adap.SelectCommand.Connection.ConnectionString = builder.ConnectionString;
                }
                // The root component must be a Control here, because InitHandlers and the
                // placement code below both use it as one.
                Control rootCtrl = m_DesignerHost.RootComponent as Control;
                // Drag handlers are attached to the root and its containers before the tool form
                // opens, so columns dragged from its list can be dropped straight away.
                InitHandlers(rootCtrl);
                // A new command is built from the selected adapter's text and connection, so the
                // TOP 1 rewrite below changes only this copy and never the user's own select
                // command.
                SqlCommand comm = new SqlCommand(adap.SelectCommand.CommandText, adap.SelectCommand.Connection);
                // The test is case-insensitive and looks anywhere in the text, so a "top " inside
                // a column or table name also skips the rewrite. In that case the full query runs.
                if (comm.CommandText.ToLower().IndexOf("top ") == -1)
                {
                    Match match = Regex.Match(comm.CommandText, @"\bselect\s", RegexOptions.IgnoreCase);
                    // Replaces everything before the first word "select" followed by a space, tab or
                    // line break with "SELECT TOP 1 ". Taking the substring from its index + 6 keeps
                    // the character that follows "select", so "select a, b from t" becomes
                    // "SELECT TOP 1  a, b from t". Only one row is fetched, because the column names
                    // are all that is wanted. Text without such a "select", such as the name of a
                    // stored procedure, runs as it is.
                    if (match.Success)
                    {
                        comm.CommandText = "SELECT TOP 1 " + comm.CommandText.Substring(match.Index + 6);
                    }
                }
                // Fill opens the connection if it is closed and returns it to that state
                // afterwards. After a successful Open above, the connection is already open and
                // stays open after Fill.
                SqlDataAdapter adap2 = new SqlDataAdapter(comm);
                DataSet ds = new DataSet();
                adap2.Fill(ds);
                // Only the first table of the result is read. A query that returns no result set
                // makes Tables[0] throw.
                string[] columns = new string[ds.Tables[0].Columns.Count];
                for (int i = 0; i < columns.Length; i++)
                {
                    // Column names are copied in result-set order, which is the order the tool
                    // form receives them in.
                    columns[i] = ds.Tables[0].Columns[i].ColumnName;
                }
                // The tool form receives the column names, the selection service and the
                // FormManager component. The DataSet branch uses a different constructor that
                // takes only the DataSet.
                m_ToolForm = new FormBuilderToolForm(columns, m_SelectionService, Component);
                Control ctrl = (Control)m_DesignerHost.RootComponent;
                // The tool form is placed 2 pixels to the right of the design surface, in screen
                // coordinates. If that would run past the virtual screen width, it is pulled back
                // so its right edge sits 2 pixels inside. For example, a 1920-wide screen and a
                // 300-wide form give X = 1618. Y is clamped to at least 2.
                Point pos = ctrl.Parent.PointToScreen(ctrl.Location);
                pos.Offset(ctrl.Width + 2, 0);
                int screenWidth = SystemInformation.VirtualScreen.Width;
                if (pos.X + m_ToolForm.Width > screenWidth)
                {
                    pos.X = screenWidth - 2 - m_ToolForm.Width;
                }
                if (pos.Y < 2)
                {
                    pos.Y = 2;
                }
                m_ToolForm.Location = pos;
                // The tool form takes the root control's height so that both line up side by side.
                m_ToolForm.Height = ctrl.Height;
                // Show is modeless, so the designer stays usable while the tool form is open, and
                // columns can be dragged from its list onto the surface.
                m_ToolForm.Show();
            }
            else if (m_SelectionService.PrimarySelection is OleDbDataAdapter)
            {

                // This branch mirrors the SqlClient adapter branch step for step, using OleDb
                // types. The four command-based branches share no helper, so a change to one has
                // to be repeated in each of them.
                OleDbDataAdapter adap = m_SelectionService.PrimarySelection as OleDbDataAdapter;
                if (adap.SelectCommand == null || adap.SelectCommand.CommandText == null || adap.SelectCommand.CommandText == string.Empty) { return; }
                try
                {
                    adap.SelectCommand.Connection.Close();
                }
                catch
                {
                }

                try
                {
                    adap.SelectCommand.Connection.Open();
                }
                catch
                {
                    FormManagerDesignerConnectionPassword pass = new FormManagerDesignerConnectionPassword();
                    pass.UserNameText = GetUserId(adap.SelectCommand.Connection.ConnectionString);
                    if (pass.ShowDialog() != DialogResult.OK) { return; }
                    OleDbConnectionStringBuilder builder = new OleDbConnectionStringBuilder(adap.SelectCommand.Connection.ConnectionString);
                    // OleDbConnectionStringBuilder has no typed Password property, so the key is
                    // set by name. Providers that expect another key name will not pick it up.
                    builder["Password"] = pass.PasswordText;
                    adap.SelectCommand.Connection.ConnectionString = builder.ConnectionString;
                }
                Control rootCtrl = m_DesignerHost.RootComponent as Control;
                InitHandlers(rootCtrl);
                OleDbCommand comm = new OleDbCommand(adap.SelectCommand.CommandText, adap.SelectCommand.Connection);
                if (comm.CommandText.ToLower().IndexOf("top ") == -1)
                {
                    Match match = Regex.Match(comm.CommandText, @"\bselect\s", RegexOptions.IgnoreCase);
                    if (match.Success)
                    {
                        comm.CommandText = "SELECT TOP 1 " + comm.CommandText.Substring(match.Index + 6);
                    }
                }
                OleDbDataAdapter adap2 = new OleDbDataAdapter(comm);
                DataSet ds = new DataSet();
                adap2.Fill(ds);
                string[] columns = new string[ds.Tables[0].Columns.Count];
                for (int i = 0; i < columns.Length; i++)
                {
                    columns[i] = ds.Tables[0].Columns[i].ColumnName;
                }
                m_ToolForm = new FormBuilderToolForm(columns, m_SelectionService, Component);
                Control ctrl = (Control)m_DesignerHost.RootComponent;
                Point pos = ctrl.Parent.PointToScreen(ctrl.Location);
                pos.Offset(ctrl.Width + 2, 0);
                int screenWidth = SystemInformation.VirtualScreen.Width;
                if (pos.X + m_ToolForm.Width > screenWidth)
                {
                    pos.X = screenWidth - 2 - m_ToolForm.Width;
                }
                if (pos.Y < 2)
                {
                    pos.Y = 2;
                }
                m_ToolForm.Location = pos;
                m_ToolForm.Height = ctrl.Height;
                m_ToolForm.Show();
            }
            else if (m_SelectionService.PrimarySelection is SqlCommand)
            {

                // Here the selected command itself supplies the text and connection. Its text is
                // only read, and a separate copy is what actually runs below.
                SqlCommand comm = m_SelectionService.PrimarySelection as SqlCommand;
                // A command qualifies only when its text begins with "select", in any case.
                // Leading whitespace or a WITH clause makes the verb do nothing.
                if (comm.CommandText == null || comm.CommandText == string.Empty || comm.CommandText.ToLower().IndexOf("select") != 0) { return; }
                try
                {
                    comm.Connection.Close();
                }
                catch
                {
                }

                try
                {
                    comm.Connection.Open();
                }
                catch
                {
                    FormManagerDesignerConnectionPassword pass = new FormManagerDesignerConnectionPassword();
                    pass.UserNameText = GetUserId(comm.Connection.ConnectionString);
                    if (pass.ShowDialog() != DialogResult.OK) { return; }
                    SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(comm.Connection.ConnectionString);
                    builder.Password = pass.PasswordText;
                    comm.Connection.ConnectionString = builder.ConnectionString;
                }
                Control rootCtrl = m_DesignerHost.RootComponent as Control;
                InitHandlers(rootCtrl);
                // comm2 shares the selected command's connection object. After a successful Open
                // above, that connection is open and Fill leaves it open, so the selected
                // command's connection ends up open as well.
                SqlCommand comm2 = new SqlCommand(comm.CommandText, comm.Connection);
                // A command that already contains "top " anywhere runs unchanged. A query with its
                // own TOP n therefore returns up to n rows, of which only the column names are
                // used.
                if (comm2.CommandText.ToLower().IndexOf("top ") == -1)
                {
                    Match match = Regex.Match(comm2.CommandText, @"\bselect\s", RegexOptions.IgnoreCase);
                    if (match.Success)
                    {
                        comm2.CommandText = "SELECT TOP 1 " + comm2.CommandText.Substring(match.Index + 6);
                    }
                }
                SqlDataAdapter adap2 = new SqlDataAdapter(comm2);
                DataSet ds = new DataSet();
                adap2.Fill(ds);
                string[] columns = new string[ds.Tables[0].Columns.Count];
                for (int i = 0; i < columns.Length; i++)
                {
                    columns[i] = ds.Tables[0].Columns[i].ColumnName;
                }
                m_ToolForm = new FormBuilderToolForm(columns, m_SelectionService, Component);
                Control ctrl = (Control)m_DesignerHost.RootComponent;
                Point pos = ctrl.Parent.PointToScreen(ctrl.Location);
                pos.Offset(ctrl.Width + 2, 0);
                int screenWidth = SystemInformation.VirtualScreen.Width;
                if (pos.X + m_ToolForm.Width > screenWidth)
                {
                    pos.X = screenWidth - 2 - m_ToolForm.Width;
                }
                if (pos.Y < 2)
                {
                    pos.Y = 2;
                }
                m_ToolForm.Location = pos;
                m_ToolForm.Height = ctrl.Height;
                m_ToolForm.Show();
            }
            else if (m_SelectionService.PrimarySelection is OleDbCommand)
            {

                // Same as the SqlClient command branch, with OleDb types, and with the password
                // set by key name as in the OleDb adapter branch.
                OleDbCommand comm = m_SelectionService.PrimarySelection as OleDbCommand;
                if (comm.CommandText == null || comm.CommandText == string.Empty || comm.CommandText.ToLower().IndexOf("select") != 0) { return; }
                try
                {
                    comm.Connection.Close();
                }
                catch
                {
                }

                try
                {
                    comm.Connection.Open();
                }
                catch
                {
                    FormManagerDesignerConnectionPassword pass = new FormManagerDesignerConnectionPassword();
                    pass.UserNameText = GetUserId(comm.Connection.ConnectionString);
                    if (pass.ShowDialog() != DialogResult.OK) { return; }
                    OleDbConnectionStringBuilder builder = new OleDbConnectionStringBuilder(comm.Connection.ConnectionString);
                    builder["Password"] = pass.PasswordText;
                    comm.Connection.ConnectionString = builder.ConnectionString;
                }
                Control rootCtrl = m_DesignerHost.RootComponent as Control;
                InitHandlers(rootCtrl);
                OleDbCommand comm2 = new OleDbCommand(comm.CommandText, comm.Connection);
                if (comm2.CommandText.ToLower().IndexOf("top ") == -1)
                {
                    Match match = Regex.Match(comm2.CommandText, @"\bselect\s", RegexOptions.IgnoreCase);
                    if (match.Success)
                    {
                        comm2.CommandText = "SELECT TOP 1 " + comm2.CommandText.Substring(match.Index + 6);
                    }
                }
                OleDbDataAdapter adap2 = new OleDbDataAdapter(comm2);
                DataSet ds = new DataSet();
                adap2.Fill(ds);
                string[] columns = new string[ds.Tables[0].Columns.Count];
                for (int i = 0; i < columns.Length; i++)
                {
                    columns[i] = ds.Tables[0].Columns[i].ColumnName;
                }
                m_ToolForm = new FormBuilderToolForm(columns, m_SelectionService, Component);
                Control ctrl = (Control)m_DesignerHost.RootComponent;
                Point pos = ctrl.Parent.PointToScreen(ctrl.Location);
                pos.Offset(ctrl.Width + 2, 0);
                int screenWidth = SystemInformation.VirtualScreen.Width;
                if (pos.X + m_ToolForm.Width > screenWidth)
                {
                    pos.X = screenWidth - 2 - m_ToolForm.Width;
                }
                if (pos.Y < 2)
                {
                    pos.Y = 2;
                }
                m_ToolForm.Location = pos;
                m_ToolForm.Height = ctrl.Height;
                m_ToolForm.Show();
            }
            else if (m_SelectionService.PrimarySelection is DataSet)
            {
                // A selected DataSet needs no database access. No connection is opened, no
                // password is asked for, and no command is rewritten.
                DataSet ds = m_SelectionService.PrimarySelection as DataSet;

                Control rootCtrl = m_DesignerHost.RootComponent as Control;
                InitHandlers(rootCtrl);
                // Unlike the four other branches, this constructor receives neither the selection
                // service nor the FormManager component.
                m_ToolForm = new FormBuilderToolForm(ds);
                Control ctrl = (Control)m_DesignerHost.RootComponent;
                // The placement steps match the other branches. ctrl.Parent must not be null, so
                // the root control has to sit inside a parent for PointToScreen to work.
                Point pos = ctrl.Parent.PointToScreen(ctrl.Location);
                pos.Offset(ctrl.Width + 2, 0);
                int screenWidth = SystemInformation.VirtualScreen.Width;
                if (pos.X + m_ToolForm.Width > screenWidth)
                {
                    pos.X = screenWidth - 2 - m_ToolForm.Width;
                }
                if (pos.Y < 2)
                {
                    pos.Y = 2;
                }
                m_ToolForm.Location = pos;
                m_ToolForm.Height = ctrl.Height;
                m_ToolForm.Show();
            }
        }

        /// <summary>
        /// Reads the value of the "User ID" key from a connection string. It tries the exact case
        /// first and then any case. The value starts 8 characters after the key, which skips "User
        /// ID" and the "=". It runs to the next ";" or to the end of the string. For example, "Data
        /// Source=x;User ID=sa;Password=" gives "sa". The spelling "UID" and spaces around "=" are
        /// not handled, and a missing key gives an empty string.
        /// </summary>
        private string GetUserId(string command)
        {
            int index = command.IndexOf("User ID");
            // When the key appears more than once in different cases, the exact-case "User ID" is
            // preferred even if a differently cased one comes earlier in the string.
            if (index == -1) { index = command.IndexOf("user id", StringComparison.OrdinalIgnoreCase); }
            if (index == -1) { return string.Empty; }
            // The search starts one character past the start of the key, which is enough, since
            // the key itself contains no ";". The first ";" found therefore ends this pair.
            int end = command.IndexOf(";", index + 1);
            string result = string.Empty;
            if (end != -1)
            {
                // The length is end - index - 8. For "User ID=sa;" at index 0, the semicolon is at
                // 10, which gives Substring(8, 2), that is "sa".
                result = command.Substring(index + 8, end - index - 8);
            }
            else
            {
                // With no ";" after the key, the value runs to the end of the string. For example,
                // "Server=x;User ID=sa" gives "sa".
                result = command.Substring(index + 8);
            }
            return result;
        }

        /// <summary>
        /// Walks the control tree and wires drag-enter, drag-over and drop on each container. The
        /// handlers are removed before they are added, so calling this repeatedly never attaches
        /// them twice.
        /// </summary>
        private void InitHandlers(Control ctrl)
        {
            // Tab controls are walked through but get no handlers of their own. Their tab pages
            // receive the drops instead.
            if (!(ctrl is TabControl) && !(ctrl is System.Windows.Forms.TabControl))
            {
                // DragEnter is wired to the same handler as DragOver, so the drop effect is
                // already set when a drag first enters a container, not only once it moves.
                ctrl.DragEnter -= ctrl_DragOver;
                ctrl.DragOver -= ctrl_DragOver;
                ctrl.DragDrop -= ctrl_DragDrop;
                ctrl.DragOver += ctrl_DragOver;
                ctrl.DragEnter += ctrl_DragOver;
                ctrl.DragDrop += ctrl_DragDrop;
            }
            // Only container-like children are recursed into. Leaf controls such as buttons or
            // edit boxes get no handlers and are not walked.
            foreach (Control innerControl in ctrl.Controls)
            {
                // Unqualified names here resolve to this suite's own types first.
                // ScrollableControl already covers standard panels, tab pages and user controls,
                // while the standard GroupBox and TabControl are not scrollable controls and need
                // their own tests.
                if ((innerControl is IContainerControl)
                        || (innerControl is ContainerPanel)
                        || (innerControl is ScrollableControl)
                        || (innerControl is GroupBox)
                        || (innerControl is System.Windows.Forms.GroupBox)
                        || (innerControl is TabPage)
                        || (innerControl is System.Windows.Forms.TabPage)
                        || (innerControl is TabControl)
                        || (innerControl is System.Windows.Forms.TabControl))
                {

                    InitHandlers(innerControl);
                }
            }
        }

        /// <summary>
        /// A drop is accepted only when some data format holds a ListViewItem, which is the shape
        /// the tool form's column list produces. Any other drag is left with no effect.
        /// </summary>
        private void ctrl_DragOver(object sender, DragEventArgs e)
        {
            // Formats are tried in the order GetFormats returns them, and the first one whose data
            // is a ListViewItem ends the loop.
            string[] formats = e.Data.GetFormats();
            foreach (string format in formats)
            {
                object o = e.Data.GetData(format);
                if (o is ListViewItem)
                {
                    // Move is the only effect this handler sets, so the drag source has to allow
                    // Move for the drop to be accepted.
                    e.Effect = DragDropEffects.Move;
                    break;
                }
            }
        }

        /// <summary>
        /// Settings are read from disk on every drop, so edits to the settings file take effect
        /// without reopening the designer.
        /// </summary>
        private void ctrl_DragDrop(object sender, DragEventArgs e)
        {
            string[] formats = e.Data.GetFormats();
            // Settings are loaded once per drop, before the format loop runs, even when no format
            // turns out to hold a column item.
            FormBuilderSettings settings = GetFormBuilderSettings();
            foreach (string format in formats)
            {
                object o = e.Data.GetData(format);
                if (o is ListViewItem)
                {
                    ListViewItem item = o as ListViewItem;
                    // The item's list view is expected to sit directly on a FormBuilderToolForm,
                    // and its Tag is expected to hold the column name. Any other ListViewItem
                    // dropped here would fail at these lines.
                    FormBuilderToolForm form = item.ListView.Parent as FormBuilderToolForm;
                    string columnName = item.Tag as string;

                    // Trim is applied only to the lookup key. The untrimmed column name is what
                    // gets passed to CreateControl below.
                    Type type = form.GetColumnControlType(columnName.Trim());
                    Point pos = new Point(e.X, e.Y);
                    // The sender is the container whose handler fired, so the new control is
                    // created inside that container and not necessarily in the root.
                    Control ctrl = (Control)sender;
                    // Drop coordinates arrive in screen space and are converted to the target
                    // control's client space. CreateControl takes the top value before the left
                    // value.
                    pos = ctrl.PointToClient(pos);
                    FormBuilderFactory.CreateControl(type, pos.Y, pos.X, ctrl, columnName, m_DesignerHost, m_ReferenceService, settings);
                    // Only the first matching format produces a control, so one drop never creates
                    // duplicates when several formats carry the same item.
                    break;
                }
            }
        }

        /// <summary>
        /// On every selection change, both verbs are first removed. Copies matched by text are
        /// removed too, since other instances of this designer may have added them. The verbs are
        /// then re-added only when the new selection fits, so the menu never shows a verb twice.
        /// </summary>
        public void OnSelectionServiceChanged(object sender, EventArgs e)
        {
            // The outer catch swallows anything that escapes the inner handler, including a
            // failure of MessageBox itself, so a selection change never raises out of this method.
            try
            {
                try
                {
                    IMenuCommandService menuService = (IMenuCommandService)GetService(typeof(IMenuCommandService));
                    if (menuService != null)
                    {
                        DesignerVerb oldVerbControlFormBuilder = null;
                        DesignerVerb oldVerbControlFormTemplate = null;
                        foreach (DesignerVerb verb in menuService.Verbs)
                        {
                            if (verb.Text == "EntrySet Form Builder...")
                            {
                                oldVerbControlFormBuilder = verb;
                            }
                            else if (verb.Text == "EntrySet Form Templates...")
                            {
                                oldVerbControlFormTemplate = verb;
                            }
                        }
                        try
                        {
                            menuService.RemoveVerb(m_VerbControlFormBuilder);
                        }
                        catch
                        {
                        }
                        try
                        {
                            menuService.RemoveVerb(m_VerbControlFormTemplate);
                        }
                        catch
                        {
                        }
                        if (oldVerbControlFormBuilder != null)
                        {
                            try
                            {
                                menuService.RemoveVerb(oldVerbControlFormBuilder);
                            }
                            catch
                            {
                            }
                        }
                        if (oldVerbControlFormTemplate != null)
                        {
                            try
                            {
                                menuService.RemoveVerb(oldVerbControlFormTemplate);
                            }
                            catch
                            {
                            }
                        }
                    }
                    if (m_SelectionService != null && m_SelectionService.PrimarySelection != null)
                    {
                        // The template verb appears for containers, the FormManager itself, and
                        // any type from this control suite's namespace.
                        if ((m_SelectionService.PrimarySelection is IContainerControl) ||
                            (m_SelectionService.PrimarySelection is Panel) ||
                            (m_SelectionService.PrimarySelection is Form) ||
                            (m_SelectionService.PrimarySelection is ContainerPanel) ||
                            (m_SelectionService.PrimarySelection is GroupBox) ||
                            (m_SelectionService.PrimarySelection is System.Windows.Forms.GroupBox) ||
                            (m_SelectionService.PrimarySelection is FormManager) ||
                            (m_SelectionService.PrimarySelection.GetType().Namespace.StartsWith("ObriRex.EntrySet.Controls")))
                        {
                            try
                            {
                                // An exception from AddVerb is ignored, and the builder-verb check
                                // below still runs for the same selection.
                                menuService.AddVerb(m_VerbControlFormTemplate);
                            }
                            catch
                            {
                            }
                        }
                    }
                    // The form-builder verb is offered only for data adapters, commands and
                    // datasets.
                    if (!(m_SelectionService.PrimarySelection is SqlDataAdapter) &&
                        !(m_SelectionService.PrimarySelection is DataSet) &&
                        !(m_SelectionService.PrimarySelection is OleDbDataAdapter) &&
                        !(m_SelectionService.PrimarySelection is SqlCommand) &&
                        !(m_SelectionService.PrimarySelection is OleDbCommand)) { return; }
                    if(m_SelectionService.PrimarySelection == null){return;}
                    try
                    {
                        // Any exception while reading the root type or adding the verb lands in
                        // the empty catch below, and the builder verb is then simply not offered.
                        Type rootType = m_DesignerHost.RootComponent.GetType();
                        // The builder verb is added only when the root component's assembly
                        // targets a runtime whose version string starts with "v1".
                        if (rootType.Assembly.ImageRuntimeVersion.StartsWith("v1"))
                        {
                            menuService.AddVerb(m_VerbControlFormBuilder);
                        }
                    }
                    catch
                    {
                    }
                }
                catch (Exception exc)
                {
                    // Errors from the verb logic that escape the inner guards are shown to the
                    // user as the full exception text instead of being thrown into the designer.
                    MessageBox.Show(exc.ToString());
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns default settings when the file does not exist, and creates the settings folder
        /// on first use. DTD processing is prohibited and no resolver is used, so the settings file
        /// cannot pull in outside entities.
        /// </summary>
        private static FormBuilderSettings GetFormBuilderSettings()
        {
            FormBuilderSettings settings = new FormBuilderSettings();
            // The folder sits under the per-user roaming application-data path, so each user
            // account has its own settings file.
            string settingsDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\ObriRex\\";
            if (!Directory.Exists(settingsDir))
            {
                // The folder is created on this read path, so it exists after the first drop even
                // though nothing is written to it here.
                Directory.CreateDirectory(settingsDir);
            }
            if (File.Exists(settingsDir + "\\EntrySet.Controls.FormBuilder.settings"))
            {
                XmlSerializer xs = new XmlSerializer(typeof(FormBuilderSettings));
                FileStream file = File.Open(settingsDir + "EntrySet.Controls.FormBuilder.settings", FileMode.Open, FileAccess.Read);
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                readerSettings.XmlResolver = null;
                XmlReader reader = XmlReader.Create(file, readerSettings);
                settings = xs.Deserialize(reader) as FormBuilderSettings;
                file.Close();
            }
            return settings;
        }

        /// <summary>
        /// Exposes the styles as associated components, so copy and paste of the manager brings its
        /// styles along.
        /// </summary>
        public override ICollection AssociatedComponents
        {
            get
            {
                // Read each time the property is asked for, so the answer follows whatever the
                // manager's Styles property holds at that moment.
                FormManager fm = (FormManager)Component;
                return fm.Styles;
            }
        }
    }
}
