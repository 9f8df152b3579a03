/*
 * Design-time designer for a RibbonForm. Initialize caches the designer host and change services,
 * hooks load, add and remove notifications and the form's background event, and builds a verb list
 * and a small help button whose menu offers theme styles, help pages and an about box. When a form
 * is created from the toolbox, or the host finishes loading an existing one, the designer makes
 * sure a RibbonScrollablePanel client container exists, copies FormBackground down to the
 * container and its panels, and places the help button on the form. Window messages drive the help
 * button, and a left-button release also reports a Size change to the designer. Style items look
 * up a RibbonThemeController among the host's components and set its Theme and Color.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Drawing;				// Point
using System.IO;					// Stream
using System.Drawing.Design;
using System.Diagnostics;			// Debug
using ObriRex.ActionSet.RibbonUI.Design;

namespace ObriRex.ActionSet.RibbonUI.Design {

    /// <summary>
    /// Designer for RibbonForm
    /// </summary>   
    internal class RibbonFormDesigner : ParentControlDesignerWithEvents {
        #region Mouse Messages
        /// <summary>
        /// Win32 left-button-release message; WndProc checks for it twice, once to commit a resize
        /// and once to forward a click to the help button.
        /// </summary>
        public const int WM_LBUTTONUP = 0x0202;
        #endregion

        #region Private Methods        
        #region Fields
        /// <summary>
        /// Set to true only at the end of Host_LoadComplete; until then
        /// ComponentChangeService_ComponentAdded returns at once, so nothing is added while the
        /// host is still loading.
        /// </summary>
        private bool						m_Loaded = false;	// Has the host finished loading?
        /// <summary>
        /// Set once in Initialize. Dispose detaches its handlers through the Host and
        /// ComponentChangeService properties, which read these same fields.
        /// </summary>
        private IDesignerHost				m_host;				// Keeps track of our designer host
        private ISelectionService			m_selectionService;	// Managed selection
        private IComponentChangeService		m_componentChangeService;
        /// <summary>
        /// Created in Initialize but not parented there; it is added to the form in
        /// Host_LoadComplete or on the first mouse move, whichever comes first.
        /// </summary>
        private HelpMeButtonCtrl            m_HelpMeButtonCtrl;
        /// <summary>
        /// Filled only as a side effect of reading HasController; ThemeController returns it
        /// without searching, so every style handler reads HasController first.
        /// </summary>
        private RibbonThemeController       m_ThemeController;
        #endregion
        #endregion

        #region Designer Members
      
        /// <summary>
        /// Nothing to do here: services are only reachable once the component is sited, so all
        /// setup waits for Initialize.
        /// </summary>
        public RibbonFormDesigner() {  
        
        }                             
                
        /// <summary>
        /// Called to initialize the designer
        /// </summary>
        /// <param name="component">Attached to the control this designer is designing</param>
        public override void Initialize(IComponent component) {
            // Must run first, because GetService and the Control property both depend on the
            // component that the base designer records.
            base.Initialize (component);
            m_host					= (IDesignerHost)GetService(typeof(IDesignerHost));
            m_selectionService		= (ISelectionService)GetService(typeof(ISelectionService));
            m_componentChangeService= (IComponentChangeService)GetService(typeof(IComponentChangeService));

            // These three subscriptions and the FormBackgroundSet one below are removed again in
            // Dispose(true).
            Host.LoadComplete			   += new EventHandler(Host_LoadComplete);
            ComponentChangeService.ComponentAdded   += new System.ComponentModel.Design.ComponentEventHandler(ComponentChangeService_ComponentAdded);
            ComponentChangeService.ComponentRemoved += new System.ComponentModel.Design.ComponentEventHandler(ComponentChangeService_ComponentRemoved);                       

            ((RibbonForm)Control).FormBackgroundSet += new EventHandler(RibbonFormDesigner_FormBackgroundSet);
            // Returned by the Verbs property; it holds a single verb that opens the about dialog,
            // the same handler as the last help item.
            m_Verbs = new DesignerVerbCollection();
            m_Verbs.Add(new DesignerVerb("About .NET WinForms Suite", new EventHandler(OnAbout)));

            // Each HelpMeItem takes a group caption, an item caption, an empty string and a click
            // handler; items that share a group caption are listed in the order they are added.
            ArrayList helpItems = new ArrayList();
            helpItems.Add(new HelpMeItem("Predefined Styles", "Default", "", new EventHandler(OnDefaulStyle)));
            helpItems.Add(new HelpMeItem("Predefined Styles", "Blue", "", new EventHandler(OnBlueStyle)));
            helpItems.Add(new HelpMeItem("Predefined Styles", "Cyan", "", new EventHandler(OnCyanStyle)));
            helpItems.Add(new HelpMeItem("Predefined Styles", "Green", "", new EventHandler(OnGreenStyle)));
            helpItems.Add(new HelpMeItem("Predefined Styles", "Yellow", "", new EventHandler(OnYellowStyle)));
            helpItems.Add(new HelpMeItem("Predefined Styles", "Gold", "", new EventHandler(OnGoldStyle)));
            helpItems.Add(new HelpMeItem("Predefined Styles", "Salmon", "", new EventHandler(OnSalmonStyle)));
            helpItems.Add(new HelpMeItem("Predefined Styles", "Pink", "", new EventHandler(OnPinkStyle)));
            helpItems.Add(new HelpMeItem("Predefined Styles", "Violet", "", new EventHandler(OnVioletStyle)));
            helpItems.Add(new HelpMeItem("Predefined Styles", "Plum", "", new EventHandler(OnPlumStyle)));
            helpItems.Add(new HelpMeItem("Predefined Styles", "Purple", "", new EventHandler(OnPurpleStyle)));
            helpItems.Add(new HelpMeItem("Predefined Styles", "Royal Blue", "", new EventHandler(OnRoyalBlueStyle)));
            helpItems.Add(new HelpMeItem("Predefined Styles", "Black", "", new EventHandler(OnBlackStyle)));
            helpItems.Add(new HelpMeItem("How Do I", "Anatomy of the RibbonUI", "", new EventHandler(OnAnatomyOfRibbonUI)));
            helpItems.Add(new HelpMeItem("How Do I", "How to Build a RibbonUI Application", "", new EventHandler(OnHowToBuild)));
            helpItems.Add(new HelpMeItem("How Do I", "Group Panel Layouts", "", new EventHandler(OnGroupPanelLayouts)));
            helpItems.Add(new HelpMeItem("Help", "Basic Documentation", "", new EventHandler(OnBasicDoc)));
            helpItems.Add(new HelpMeItem("Help", "Class Reference", "", new EventHandler(OnClassRef)));
            helpItems.Add(new HelpMeItem("Help", "Show Online FAQ","", null));
            helpItems.Add(new HelpMeItem("Help", "Discussion Forum","", null));            
            helpItems.Add(new HelpMeItem("About", "Buy Online Now!", "", null));
            helpItems.Add(new HelpMeItem("About", "About .NET WinForms Suite", "", new EventHandler(OnAbout)));

            // The title, the item list and the value 200 are passed straight to the control; the
            // button itself is kept at a fixed 14 by 14 pixels.
            m_HelpMeButtonCtrl = new HelpMeButtonCtrl("RibbonUI Form", helpItems, 200);
            m_HelpMeButtonCtrl.Width = 14; m_HelpMeButtonCtrl.Height = 14;            
        }  
     
        /// <summary>
        /// Called to initialize the new component instance
        /// </summary>
        /// <param name="defaultValues">Dictionary of default values for properties. Can be null.</param>
        public override void InitializeNewComponent(IDictionary defaultValues) {                        
            // The designer framework calls this only for a newly created form, not when existing
            // designer code is loaded; Host_LoadComplete repeats the same steps for that case.
            base.InitializeNewComponent (defaultValues);           
            // The container has to exist before EndInit and before the background is copied, since
            // both blocks below read ClientContainer.
            AssureChildContainersPresent();            
            ((RibbonForm)Control).EndInit();
            
            // set background to all controls
            if (((RibbonForm)Control).ClientContainer is RibbonScrollablePanel) {                
                ((RibbonScrollablePanel)((RibbonForm)Control).ClientContainer).FormBackground = ((RibbonForm)Control).FormBackground;
                // Only direct children of the container that are RibbonPanel get the value; other
                // control types are skipped.
                foreach (Control c in ((RibbonForm)Control).ClientContainer.Controls) {
                    if (c is RibbonPanel)
                        ((RibbonPanel)c).FormBackground = ((RibbonForm)Control).FormBackground;
                }
            }
            // Also covers panels placed directly on the form and panels one level inside any
            // RibbonScrollablePanel child; panels nested deeper than that keep their own value.
            foreach (Control c in ((RibbonForm)Control).Controls) {
                if (c is RibbonPanel)
                    ((RibbonPanel)c).FormBackground = ((RibbonForm)Control).FormBackground;
                else if (c is RibbonScrollablePanel) {
                    ((RibbonScrollablePanel)c).FormBackground = ((RibbonForm)Control).FormBackground;

                    foreach (Control ctrl in c.Controls)
                        if (ctrl is RibbonPanel)
                            ((RibbonPanel)ctrl).FormBackground = ((RibbonForm)Control).FormBackground;
                }
            }

            // Repaints the form so the copied backgrounds show at once.
            Control.Refresh();
        }       
        
        /// <summary>
        /// Called to Dispose the designer
        /// </summary>
        /// <param name="disposing">True if called from the IComponent.Dispose method</param>
        protected override void Dispose(bool disposing) {
            // Handlers are only detached for an explicit dispose. Removing with a new delegate
            // instance works because delegate removal matches on target object and method, not on
            // instance identity.
            if (disposing) {
                Host.LoadComplete					  -= new EventHandler(Host_LoadComplete);
                ComponentChangeService.ComponentAdded -= new System.ComponentModel.Design.ComponentEventHandler(ComponentChangeService_ComponentAdded);
                ComponentChangeService.ComponentRemoved -= new System.ComponentModel.Design.ComponentEventHandler(ComponentChangeService_ComponentRemoved);
                ((RibbonForm)Control).FormBackgroundSet -= new EventHandler(RibbonFormDesigner_FormBackgroundSet);
            }
            
            // The base dispose runs last, after the handlers that reach Control and the services
            // are gone.
            base.Dispose (disposing);
        }

        #region Hit Testing
        /// <summary>
        /// Hit testing                        
        /// </summary>
        /// <param name="point">Point to test in screen coordinates</param>
        /// <returns>true if it hit</returns>                
        protected override bool GetHitTest(Point point) {
            // A base hit counts first. Otherwise the screen point is converted to form client
            // coordinates and handed to the form's own hit test.
            if (base.GetHitTest(point))
                return true;
            
            // test if we hit the sizing zone
            RibbonForm.HTResult ht = ((RibbonForm)Control).GetHitTest(Control.PointToClient(point));            
            // Returning true sends the mouse to the form itself, so its east, south and corner
            // grips resize it; for example, a point on the lower right corner yields SizeE | SizeS
            // and matches the third case.
            switch (ht) {
                case RibbonForm.HTResult.SizeE:
                case RibbonForm.HTResult.SizeS:
                case (RibbonForm.HTResult.SizeE | RibbonForm.HTResult.SizeS):
                    return true;
            }

            // Every other point stays with the designer for selection and dragging.
            return false;
        }
        #endregion

        #region Window procedure
        /// <summary>
        /// Window procedure
        /// </summary>
        /// <param name="m">Message</param>
        protected override void WndProc(ref Message m) {
            // A left-button release ends a resize drag, so the new Size is reported as a component
            // change, which lets the designer record the change.
            if(m.Msg == WM_LBUTTONUP){ // WM_LBUTTONUP
                    //Raise component changing
                    try {
                    // Exceptions from either notification are swallowed, so the size copy and
                    // base.WndProc below still run.
                    this.RaiseComponentChanging( 
                        TypeDescriptor.GetProperties((RibbonForm)Control)["Size"]);
                    }catch{}

                    try{
                        // The old value is passed as null; only the new Size is supplied.
                        this.RaiseComponentChanged(TypeDescriptor.GetProperties(Control)["Size"],
                        null,((RibbonForm)Control).Size);
                    }catch{}
                  
                   // Copies the form's size to its parent through the property descriptor; this
                   // assumes Control.Parent is set, and CanBeParentedTo only accepts Form parents.
                   TypeDescriptor.GetProperties(Control.Parent)["Size"].SetValue(Control.Parent,Control.Size);
                            
            }
            // 0x200 is WM_MOUSEMOVE. The help button is attached on the first move if load has not
            // already done so, and then every move is forwarded to it.
            if (m.Msg == 0x200)
            {
                if (!this.Control.Controls.Contains(m_HelpMeButtonCtrl))
                {
                    // The button sits 120 pixels in from the right edge and 8 pixels from the top;
                    // on an 800-pixel-wide form, Left is 680. The right and top anchor keeps that
                    // offset when the form is resized.
                    m_HelpMeButtonCtrl.Left = this.Control.Width - 120;
                    m_HelpMeButtonCtrl.Top = 8;
                    m_HelpMeButtonCtrl.Anchor = AnchorStyles.Right | AnchorStyles.Top;
                    this.Control.Controls.Add(m_HelpMeButtonCtrl);
                    m_HelpMeButtonCtrl.BringToFront();
                }
                // Cursor.Position is in screen coordinates, not the message's client coordinates;
                // the same applies to the click below.
                m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position);
            }
            else if (m.Msg == WM_LBUTTONUP)
                m_HelpMeButtonCtrl.DoMouseClick(Cursor.Position);
            // Always forwards the message, so the base designer still handles selection and
            // dragging after the help button has seen it.
            base.WndProc(ref m);
        }
        #endregion

        #region Misc
        // Make sure all parts of the collection editor (containers) are present in the RibbonForm
        private void AssureChildContainersPresent() {
            // Only acts when no container exists. Creating it through Host.CreateComponent sites
            // it in the design container so it is serialized with the form.
            if (((RibbonForm)Control).ClientContainer == null) {
                RibbonScrollablePanel p = (RibbonScrollablePanel)Host.CreateComponent(typeof(RibbonScrollablePanel));                

                // Setting the property through its descriptor raises change notifications for the
                // designer; the direct assignment and EndInit that follow complete the setup.
                TypeDescriptor.GetProperties(Control)["ClientContainer"].SetValue(Control, p);
                ((RibbonForm)Control).ClientContainer = p;
                
                p.EndInit();
            }
        }

        /// <summary>
        /// Rejects any parent that is not a Form before the base designer is asked; the size copy
        /// in WndProc relies on that parent.
        /// </summary>
        public override bool CanBeParentedTo(IDesigner parentDesigner) {
            if (!(parentDesigner.Component is System.Windows.Forms.Form))
                return false;
            return base.CanBeParentedTo (parentDesigner);
        }

        /// <summary>
        /// Keeps the container's background in step whenever the form raises FormBackgroundSet; the
        /// null check covers the time before a container has been created.
        /// </summary>
        private void RibbonFormDesigner_FormBackgroundSet(object sender, EventArgs e) {
            if (((RibbonForm)Control).ClientContainer!=null)
                ((RibbonScrollablePanel)((RibbonForm)Control).ClientContainer).FormBackground = ((RibbonForm)Control).FormBackground;
        }

        /// <summary>
        /// Every style handler follows one pattern: check HasController, which also caches the
        /// controller; show a notice and stop if there is none; otherwise set Theme and then Color.
        /// </summary>
        private void OnRoyalBlueStyle(object sender, EventArgs e) {
            // Reading HasController scans the host's components and fills m_ThemeController, so
            // the check has to come before any use of ThemeController.
            if (!HasController)
            {
                MessageBox.Show("RibbonThemeController is not in the list of components added to the Form. Styles can work only when RibbonThemeController is available.\n\rDrag the RibbonThemeController from the Toolbox and place it to the Form.", "Ribbon Theme Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Setting through the property descriptors raises component change notifications, so
            // the designer records the new Theme and Color with the form.
            TypeDescriptor.GetProperties(ThemeController)["Theme"].SetValue(ThemeController, RibbonTheme.Blue);
            TypeDescriptor.GetProperties(ThemeController)["Color"].SetValue(ThemeController, RibbonThemeColor.RoyalBlue);
            // The direct assignments repeat the same values on the live controller object after
            // the descriptor writes.
            ThemeController.Theme = RibbonTheme.Blue;
            ThemeController.Color = RibbonThemeColor.RoyalBlue;
        }
        private void OnPurpleStyle(object sender, EventArgs e)
        {
            if (!HasController)
            {
                MessageBox.Show("RibbonThemeController is not in the list of components added to the Form. Styles can work only when RibbonThemeController is available.\n\rDrag the RibbonThemeController from the Toolbox and place it to the Form.", "Ribbon Theme Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Same pattern: Blue theme with the Purple color.
            TypeDescriptor.GetProperties(ThemeController)["Theme"].SetValue(ThemeController, RibbonTheme.Blue);
            TypeDescriptor.GetProperties(ThemeController)["Color"].SetValue(ThemeController, RibbonThemeColor.Purple);
            ThemeController.Theme = RibbonTheme.Blue;
            ThemeController.Color = RibbonThemeColor.Purple;
        }
        private void OnPlumStyle(object sender, EventArgs e)
        {
            if (!HasController)
            {
                MessageBox.Show("RibbonThemeController is not in the list of components added to the Form. Styles can work only when RibbonThemeController is available.\n\rDrag the RibbonThemeController from the Toolbox and place it to the Form.", "Ribbon Theme Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Blue theme with the Plum color.
            TypeDescriptor.GetProperties(ThemeController)["Theme"].SetValue(ThemeController, RibbonTheme.Blue);
            TypeDescriptor.GetProperties(ThemeController)["Color"].SetValue(ThemeController, RibbonThemeColor.Plum);
            ThemeController.Theme = RibbonTheme.Blue;
            ThemeController.Color = RibbonThemeColor.Plum;
        }
        private void OnVioletStyle(object sender, EventArgs e)
        {
            if (!HasController)
            {
                MessageBox.Show("RibbonThemeController is not in the list of components added to the Form. Styles can work only when RibbonThemeController is available.\n\rDrag the RibbonThemeController from the Toolbox and place it to the Form.", "Ribbon Theme Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Blue theme with the Violet color.
            TypeDescriptor.GetProperties(ThemeController)["Theme"].SetValue(ThemeController, RibbonTheme.Blue);
            TypeDescriptor.GetProperties(ThemeController)["Color"].SetValue(ThemeController, RibbonThemeColor.Violet);
            ThemeController.Theme = RibbonTheme.Blue;
            ThemeController.Color = RibbonThemeColor.Violet;
        }
        private void OnPinkStyle(object sender, EventArgs e)
        {
            if (!HasController)
            {
                MessageBox.Show("RibbonThemeController is not in the list of components added to the Form. Styles can work only when RibbonThemeController is available.\n\rDrag the RibbonThemeController from the Toolbox and place it to the Form.", "Ribbon Theme Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Blue theme with the Pink color.
            TypeDescriptor.GetProperties(ThemeController)["Theme"].SetValue(ThemeController, RibbonTheme.Blue);
            TypeDescriptor.GetProperties(ThemeController)["Color"].SetValue(ThemeController, RibbonThemeColor.Pink);
            ThemeController.Theme = RibbonTheme.Blue;
            ThemeController.Color = RibbonThemeColor.Pink;
        }
        private void OnSalmonStyle(object sender, EventArgs e)
        {
            if (!HasController)
            {
                MessageBox.Show("RibbonThemeController is not in the list of components added to the Form. Styles can work only when RibbonThemeController is available.\n\rDrag the RibbonThemeController from the Toolbox and place it to the Form.", "Ribbon Theme Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Blue theme with the Salmon color.
            TypeDescriptor.GetProperties(ThemeController)["Theme"].SetValue(ThemeController, RibbonTheme.Blue);
            TypeDescriptor.GetProperties(ThemeController)["Color"].SetValue(ThemeController, RibbonThemeColor.Salmon);
            ThemeController.Theme = RibbonTheme.Blue;
            ThemeController.Color = RibbonThemeColor.Salmon;
        }
        private void OnGoldStyle(object sender, EventArgs e)
        {
            if (!HasController)
            {
                MessageBox.Show("RibbonThemeController is not in the list of components added to the Form. Styles can work only when RibbonThemeController is available.\n\rDrag the RibbonThemeController from the Toolbox and place it to the Form.", "Ribbon Theme Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Blue theme with the Gold color.
            TypeDescriptor.GetProperties(ThemeController)["Theme"].SetValue(ThemeController, RibbonTheme.Blue);
            TypeDescriptor.GetProperties(ThemeController)["Color"].SetValue(ThemeController, RibbonThemeColor.Gold);
            ThemeController.Theme = RibbonTheme.Blue;
            ThemeController.Color = RibbonThemeColor.Gold;
        }
        private void OnCyanStyle(object sender, EventArgs e)
        {
            if (!HasController)
            {
                MessageBox.Show("RibbonThemeController is not in the list of components added to the Form. Styles can work only when RibbonThemeController is available.\n\rDrag the RibbonThemeController from the Toolbox and place it to the Form.", "Ribbon Theme Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Blue theme with the Cyan color.
            TypeDescriptor.GetProperties(ThemeController)["Theme"].SetValue(ThemeController, RibbonTheme.Blue);
            TypeDescriptor.GetProperties(ThemeController)["Color"].SetValue(ThemeController, RibbonThemeColor.Cyan);
            ThemeController.Theme = RibbonTheme.Blue;
            ThemeController.Color = RibbonThemeColor.Cyan;
        }
        private void OnDefaulStyle(object sender, EventArgs e) {
            if (!HasController)
            {
                MessageBox.Show("RibbonThemeController is not in the list of components added to the Form. Styles can work only when RibbonThemeController is available.\n\rDrag the RibbonThemeController from the Toolbox and place it to the Form.", "Ribbon Theme Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Blue theme paired with the Default color.
            TypeDescriptor.GetProperties(ThemeController)["Theme"].SetValue(ThemeController, RibbonTheme.Blue);
            TypeDescriptor.GetProperties(ThemeController)["Color"].SetValue(ThemeController, RibbonThemeColor.Default);
            ThemeController.Theme = RibbonTheme.Blue;
            ThemeController.Color = RibbonThemeColor.Default;
        }
        private void OnBlackStyle(object sender, EventArgs e)
        {
            if (!HasController)
            {
                MessageBox.Show("RibbonThemeController is not in the list of components added to the Form. Styles can work only when RibbonThemeController is available.\n\rDrag the RibbonThemeController from the Toolbox and place it to the Form.", "Ribbon Theme Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The only handler here that changes Theme away from Blue: Black theme, color reset to
            // Default.
            TypeDescriptor.GetProperties(ThemeController)["Theme"].SetValue(ThemeController, RibbonTheme.Black);
            TypeDescriptor.GetProperties(ThemeController)["Color"].SetValue(ThemeController, RibbonThemeColor.Default);
            ThemeController.Theme = RibbonTheme.Black;
            ThemeController.Color = RibbonThemeColor.Default;
        }
        private void OnYellowStyle(object sender, EventArgs e)
        {
            if (!HasController)
            {
                MessageBox.Show("RibbonThemeController is not in the list of components added to the Form. Styles can work only when RibbonThemeController is available.\n\rDrag the RibbonThemeController from the Toolbox and place it to the Form.", "Ribbon Theme Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Blue theme with the Yellow color.
            TypeDescriptor.GetProperties(ThemeController)["Theme"].SetValue(ThemeController, RibbonTheme.Blue);
            TypeDescriptor.GetProperties(ThemeController)["Color"].SetValue(ThemeController, RibbonThemeColor.Yellow);
            ThemeController.Theme = RibbonTheme.Blue;
            ThemeController.Color = RibbonThemeColor.Yellow;
        }
        private void OnGreenStyle(object sender, EventArgs e)
        {
            if (!HasController)
            {
                MessageBox.Show("RibbonThemeController is not in the list of components added to the Form. Styles can work only when RibbonThemeController is available.\n\rDrag the RibbonThemeController from the Toolbox and place it to the Form.", "Ribbon Theme Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Blue theme with the Green color.
            TypeDescriptor.GetProperties(ThemeController)["Theme"].SetValue(ThemeController, RibbonTheme.Blue);
            TypeDescriptor.GetProperties(ThemeController)["Color"].SetValue(ThemeController, RibbonThemeColor.Green);
            ThemeController.Theme = RibbonTheme.Blue;
            ThemeController.Color = RibbonThemeColor.Green;
        }
        private void OnBlueStyle(object sender, EventArgs e) {
            if (!HasController)
            {
                MessageBox.Show("RibbonThemeController is not in the list of components added to the Form. Styles can work only when RibbonThemeController is available.\n\rDrag the RibbonThemeController from the Toolbox and place it to the Form.", "Ribbon Theme Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Blue theme with the Blue color.
            TypeDescriptor.GetProperties(ThemeController)["Theme"].SetValue(ThemeController, RibbonTheme.Blue);
            TypeDescriptor.GetProperties(ThemeController)["Color"].SetValue(ThemeController, RibbonThemeColor.Blue);
            ThemeController.Theme = RibbonTheme.Blue;
            ThemeController.Color = RibbonThemeColor.Blue;
        }
        private void OnAnatomyOfRibbonUI(object sender, EventArgs e) {
            // Each help handler gets the host's IHelpService, clears its context attributes so
            // earlier context keywords do not steer the lookup, and then shows a fixed page.
            IHelpService service = (IHelpService)GetService(typeof(IHelpService));
            service.ClearContextAttributes();
            service.ShowHelpFromUrl(@"ms-help://ObriRex.NETWinFormsSuite.V2011.1/ActionSetRibbonUIDoc/Anatomy%20of%20the%20RibbonUI.html");
        }
        private void OnHowToBuild(object sender, EventArgs e)
        {
            IHelpService service = (IHelpService)GetService(typeof(IHelpService));
            service.ClearContextAttributes();
            service.ShowHelpFromUrl(@"ms-help://ObriRex.NETWinFormsSuite.V2011.1/ActionSetRibbonUIDoc/How%20to%20Build%20a%20RibbonUI%20Application.html");
        }
        private void OnGroupPanelLayouts(object sender, EventArgs e)
        {
            IHelpService service = (IHelpService)GetService(typeof(IHelpService));
            service.ClearContextAttributes();
            service.ShowHelpFromUrl(@"ms-help://ObriRex.NETWinFormsSuite.V2011.1/ActionSetRibbonUIDoc/GroupPanelLayouts.html");
        }
        private void OnBasicDoc(object sender, EventArgs e)
        {
            IHelpService service = (IHelpService)GetService(typeof(IHelpService));
            service.ClearContextAttributes();
            service.ShowHelpFromUrl(@"ms-help://ObriRex.NETWinFormsSuite.V2011.1/ActionSetRibbonUIDoc/Overview.html");
        }
        private void OnClassRef(object sender, EventArgs e)
        {
            IHelpService service = (IHelpService)GetService(typeof(IHelpService));
            service.ClearContextAttributes();
            // Looks help up by keyword, the full name of the RibbonForm type, instead of by a
            // fixed page address.
            service.ShowHelpFromKeyword("ObriRex.ActionSet.RibbonUI.RibbonForm");
        }
        private void OnAbout(object sender, EventArgs e)
        {
            // Opens the about box modally, blocking the designer until it is closed.
            ObriRex.ActionSet.Common.AboutForm aboutform = new ObriRex.ActionSet.Common.AboutForm();
            aboutform.ShowDialog();
        }

        #endregion
        #endregion

        #region Event Delegates
        /// <summary>
        /// Runs once the host has finished loading designer code, and repeats
        /// InitializeNewComponent's steps for forms that already exist.
        /// </summary>
        private void Host_LoadComplete(object sender, EventArgs e) {
            AssureChildContainersPresent();         
            ((RibbonForm)Control).EndInit();
           
            // set background to all controls
            if (((RibbonForm)Control).ClientContainer is RibbonScrollablePanel) {                
                ((RibbonScrollablePanel)((RibbonForm)Control).ClientContainer).FormBackground = ((RibbonForm)Control).FormBackground;
                foreach (Control c in ((RibbonForm)Control).ClientContainer.Controls) {
                    if (c is RibbonPanel)
                        ((RibbonPanel)c).FormBackground = ((RibbonForm)Control).FormBackground;
                }
            }
            foreach (Control c in ((RibbonForm)Control).Controls) {
                if (c is RibbonPanel)
                    ((RibbonPanel)c).FormBackground = ((RibbonForm)Control).FormBackground;
                else if (c is RibbonScrollablePanel) {
                    ((RibbonScrollablePanel)c).FormBackground = ((RibbonForm)Control).FormBackground;

                    foreach (Control ctrl in c.Controls)
                        if (ctrl is RibbonPanel)
                            ((RibbonPanel)ctrl).FormBackground = ((RibbonForm)Control).FormBackground;
                }
            }
            Control.Refresh();
            // Set only after the container exists and backgrounds are copied, which allows
            // ComponentChangeService_ComponentAdded to act from now on.
            m_Loaded = true;

            // Skipped if a mouse move has already added the button; placement matches the WndProc
            // path.
            if (!Control.Controls.Contains(m_HelpMeButtonCtrl))
            {
                m_HelpMeButtonCtrl.Left = Control.Width - 120;
                m_HelpMeButtonCtrl.Top = 8;
                m_HelpMeButtonCtrl.Anchor = AnchorStyles.Right | AnchorStyles.Top;
                Control.Controls.Add(m_HelpMeButtonCtrl);
            }
            // Called outside the check so the button is brought to the top even when it was
            // already present.
            m_HelpMeButtonCtrl.BringToFront();
        }        
        
        private void ComponentChangeService_ComponentAdded(object sender, System.ComponentModel.Design.ComponentEventArgs e)
        {
            // The early return keeps container creation out of the load sequence;
            // Host_LoadComplete does it once instead.
            if (!m_Loaded) return; // if we are still loading, this might not be the correct time to make these changes.
            // Only reacts when the added component is this form itself, not one of its children.
            if (e.Component == Control)
                AssureChildContainersPresent();

        }

        private void ComponentChangeService_ComponentRemoved(object sender, System.ComponentModel.Design.ComponentEventArgs e)
        {
            
        }   

        /// <summary>
        /// Returns the cached reference without searching, so it is null until HasController has
        /// found a controller.
        /// </summary>
        private RibbonThemeController ThemeController
        {
            get
            {
                return m_ThemeController;
            }
        }        

        private bool HasController
        {
            get
            {
                // Scans the host container in order and stops at the first RibbonThemeController;
                // with two controllers present, the first one listed is always used.
                foreach (System.ComponentModel.Component comp in this.Host.Container.Components)
                    if (comp is RibbonThemeController)
                    {
                        m_ThemeController = comp as RibbonThemeController;
                        // EndInit is called on the found controller every time this property is
                        // read, not only the first time.
                        m_ThemeController.EndInit();
                        return true;
                    }
                // When no controller is found, m_ThemeController is left as it was.
                return false;
            }
        }

        #endregion

        #region Properties
        /// <summary>
        /// Retrieves the IDesignerHost
        /// </summary>
        public IDesignerHost Host {
            // The cached IDesignerHost from Initialize; null before Initialize has run.
            get { return m_host; }
        }
        
        /// <summary>
        /// Retrieves the Selection Service
        /// </summary>
        public ISelectionService SelectionService {
            // The selection service cached in Initialize.
            get { return m_selectionService; }
        }
        
        /// <summary>
        /// Retrieves the Component Change Service
        /// </summary>
        public IComponentChangeService ComponentChangeService {
            // Used both to attach handlers in Initialize and to detach them in Dispose.
            get { return m_componentChangeService; }
        }

        /// <summary>
        /// Built in Initialize; Verbs returns null until then.
        /// </summary>
        private DesignerVerbCollection m_Verbs;        

        /// <summary>
        /// Verbs the designer supports
        /// </summary>
        public override DesignerVerbCollection Verbs {
            get {                
                return m_Verbs;
            }
        }  
        
        /// <summary>
        /// Designer should never draw the grid, so really always return false
        /// </summary>
        protected override bool DrawGrid {
            // The getter always returns false, so the grid is never drawn; the setter still passes
            // the value to the base, but the getter ignores what was stored.
            get { return false; }
            set { base.DrawGrid = value; }
        }
        #endregion        
    }    
}
