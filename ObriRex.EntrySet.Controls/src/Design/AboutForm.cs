/*
 * Shows a fixed-size dialog with a header, a row of tab-like radio buttons and a bottom strip, and
 * swaps panels into the area between them. Each tab button's Text picks a panel through ShowPanel,
 * and the panel getters create each panel on first use. On load, the About, Buy Online and FAQ
 * panels are filled from still-null fields. A one-shot timer then starts a download on a pool
 * thread, whose XML elements fill the m_ fields, and the same Init calls run again on the UI
 * thread through Invoke. The constructor flag decides whether the form opens on the About panel or
 * the Support Request panel.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing;
using Microsoft.Win32;
using System.Xml;
using System.Threading;
using System.Diagnostics;
using System.Security;
using ObriRex.EntrySet.Common;
using System.Resources;


namespace ObriRex.EntrySet.Controls.Design
{
	using RadioButton = System.Windows.Forms.RadioButton;

    /// <summary>
    /// Summary description for AboutForm.
    /// </summary>
    [System.ComponentModel.DesignTimeVisibleAttribute(false)]
	[ToolboxItemAttribute(false)]
    internal class AboutForm : System.Windows.Forms.Form
    {
        #region Form 

        /// <summary>
        /// Backing field for AboutPanel, null until the property is first read; AboutForm_Load or
        /// OnLoad reads it before the form is first shown.
        /// </summary>
        private aboutAbout AboutPanelControl = null;

        /// <summary>
        /// Each panel is created on first access and added to containerPanel1 once; later reads
        /// return the same instance. The same pattern is used for the panels below.
        /// </summary>
        internal aboutAbout AboutPanel
        {
            get 
            {
                if (AboutPanelControl == null) 
                {
                    AboutPanelControl = new aboutAbout();
                    containerPanel1.Controls.Add(AboutPanelControl);
                }
                return AboutPanelControl; 
            }
        }

        private void CallAboutPanelInit()
        {
            // The fields are read at call time, so a call from OnLoad passes nulls and a call
            // after a successful download passes the downloaded text. It touches controls, so both
            // callers run it through Invoke.
            AboutPanel.Init(m_CurrentVersion, m_ReleaseDate, m_ProductNewsText, m_ProductNewsUrl, m_SpecialOfferLong, m_SpecialOfferUrl);
        }

        private aboutBuyOnline BuyOnlinePanelControl = null;

        internal aboutBuyOnline BuyOnlinePanel
        {
            get 
            {
                if ( BuyOnlinePanelControl == null ) 
                {
                    BuyOnlinePanelControl = new aboutBuyOnline();
                    containerPanel1.Controls.Add(BuyOnlinePanelControl);
                }
                return BuyOnlinePanelControl; 
            }
        }

        private aboutActivation ActivationPanelControl = null;

        internal aboutActivation ActivationPanel
        {
            get 
            {
                if (ActivationPanelControl == null) 
                {
                    ActivationPanelControl = new aboutActivation();
                    containerPanel1.Controls.Add(ActivationPanelControl);
                }
                return ActivationPanelControl; 
            }
        }

        private aboutDocumentation DocumentationPanelControl = null;

        internal aboutDocumentation DocumentationPanel
        {
            get 
            {
                if (DocumentationPanelControl == null) 
                {
                    DocumentationPanelControl = new aboutDocumentation();
                    containerPanel1.Controls.Add(DocumentationPanelControl);
                }
                return DocumentationPanelControl; 
            }
        }

        private aboutFAQ FAQPanelControl = null;

        internal aboutFAQ FAQPanel
        {
            get 
            {
                if (FAQPanelControl == null) 
                {
                    FAQPanelControl = new aboutFAQ();
                    containerPanel1.Controls.Add(FAQPanelControl);
                }
                return FAQPanelControl; 
            }
        }

        private aboutProductSupport ProductSupportPanelControl = null;

        internal aboutProductSupport ProductSupportPanel
        {
            get 
            {
                if (ProductSupportPanelControl == null) 
                {
                    ProductSupportPanelControl = new aboutProductSupport();
                    containerPanel1.Controls.Add(ProductSupportPanelControl);
                }
                return ProductSupportPanelControl; 
            }
        }
        
        /// <summary>
        /// The panel now visible. ShowPanel hides it before showing the next one, and it is null
        /// until the first ShowPanel call.
        /// </summary>
        private UserControl SelectedControl = null;

        /// <summary>
        /// The tab button drawn in the active color; radioChanged greys it and replaces it.
        /// InitializeComponent sets radioButtonAbout.Checked before it attaches the handler, so no
        /// CheckedChanged fires while this is still null.
        /// </summary>
        private RadioButton activeRadioButton;

        /// <summary>
        /// Raised from base.OnLoad inside the OnLoad override, so the first panel is chosen before
        /// the Init calls that follow there.
        /// </summary>
        private void AboutForm_Load(object sender, System.EventArgs e)
        {
            if ( !m_ShowRequestSupport ) 
            {
                activeRadioButton = this.radioButtonAbout;
                ShowPanel("ABOUT");
            } 
            else 
            {
                // radioButtonProductSupport is checked so that radioButtonAbout can be clicked again.
                activeRadioButton = radioButtonAbout;
                // Setting Checked raises CheckedChanged both for this button and for
                // radioButtonAbout as it unchecks, so radioChanged runs twice here. That is why
                // activeRadioButton is set beforehand, and why the panel, the active button and
                // both colors are set again explicitly afterwards, whatever order those events ran
                // in.
                radioButtonProductSupport.Checked = true;
                ShowPanel("SUPPORT REQUEST");
                activeRadioButton = radioButtonProductSupport;
                #region 
                // These are the same active (210, 42, 96) and inactive (117, 117, 117) colors that
                // radioChanged and the designer use.
                radioButtonProductSupport.BackColor = Color.FromArgb(210, 42, 96);
                radioButtonAbout.BackColor = Color.FromArgb(117, 117, 117);
                #endregion
            }
        }

        /// <summary>
        /// CheckedChanged fires both for the button that becomes checked and for the one that
        /// becomes unchecked, so this handler runs for each of them.
        /// </summary>
        private void radioChanged(object sender, EventArgs e)
        {
            // Only the six tab buttons attach this handler in InitializeComponent, so the cast
            // holds for every sender.
            RadioButton radio = (RadioButton) sender;
            
            #region 
            radio.BackColor = Color.FromArgb(210, 42, 96);
            #endregion

            ShowPanel(radio.Text);

            #region 
            // When the sender is the button being unchecked, it is also activeRadioButton, so it
            // is colored and then greyed here and ends grey. The checked button ends colored and
            // its panel shown only if its own event runs after its unchecked sibling's, as the
            // last handler call decides both.
            activeRadioButton.BackColor = Color.FromArgb(117, 117, 117);
            #endregion

            activeRadioButton = radio;
        }

        /// <summary>
        /// Hides the previous panel, then shows the named one; reading a panel getter here creates
        /// and adds that panel the first time.
        /// </summary>
        private void ShowPanel(string PanelName)
        {
            if (SelectedControl != null) 
            {
                SelectedControl.Visible = false;
            }

            // PanelName must equal a tab button's Text exactly. An unmatched name leaves
            // SelectedControl unchanged, and on the first call it is still null.
            switch (PanelName) 
            {
                case "ABOUT":
                    this.AboutPanel.Visible = true;
                    SelectedControl = AboutPanel;
                    break;
                
                case "BUY ONLINE":
                    this.BuyOnlinePanel.Visible = true;
                    SelectedControl = BuyOnlinePanel;
                    break;

                case "ACTIVATION":
                    this.ActivationPanel.Visible = true;
                    SelectedControl = ActivationPanel;
                    break;

                case "DOCUMENTATION":
                    this.DocumentationPanel.Visible = true;
                    SelectedControl = DocumentationPanel;
                    break;

                case "FAQ":
                    this.FAQPanel.Visible = true;
                    SelectedControl = FAQPanel;
                    break;

                case "SUPPORT REQUEST":
                    this.ProductSupportPanel.Visible = true;
                    SelectedControl = ProductSupportPanel;
                    break;
            }

            // Each panel fills the area between the header and the bottom button strip. The top is
            // 60 = 39 for pictureBox1 + 21 for the tab buttons. The height is 300 = 360 (the top
            // of containerPanelButtons, 408 − 48) − 60. The width of 552 is the client width.
            SelectedControl.Top = 60;
            SelectedControl.Left = 0;
            SelectedControl.Height = 300;
            SelectedControl.Width = 552;
            // Lifts the panel above the tab buttons and other children of containerPanel1.
            SelectedControl.BringToFront();
        }

        private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The site is opened in iexplore.exe by name rather than in the default browser.
            System.Diagnostics.Process.Start("iexplore.exe", "http://www.obrirex.example");
        }


        #endregion 

        private System.ComponentModel.Container components = null;

        private bool m_Online = false;
        /// <summary>
        /// Filled by OnStartLoad, one field per EscData child element of the same name. All stay
        /// null until a download succeeds.
        /// </summary>
        private string m_CurrentVersion;
        private string m_ReleaseDate;
        private string m_ProductNewsText;
        private string m_ProductNewsUrl;
        private string m_SpecialOfferShort;
        private string m_SpecialOfferLong;
        private string m_SpecialOfferUrl;
        private string m_SpecialOfferUpgradeShort;
        private string m_SpecialOfferUpgradeLong;
        private string m_SpecialOfferUpgradeUrl;
        private string m_Price1;
        private string m_Price2;
        private string m_Price3;
        private string m_PriceUpg1;
        private string m_PriceUpg2;
        private string m_PriceUpg3;
        private string m_PriceSO1;
        private string m_PriceSO2;
        private string m_PriceSO3;
        private string m_PriceSOUpg1;
        private string m_PriceSOUpg2;
        private string m_PriceSOUpg3;
        private string m_ProductFaq;

        #region Public Properties

        // Constructor that is used when linking to the Request Support Tab
        private bool m_ShowRequestSupport = false;

        /// <summary>
        /// Chaining to the parameterless constructor runs InitializeComponent before the flag is
        /// set. The flag is read later, in AboutForm_Load.
        /// </summary>
        public AboutForm(bool showRequestSupport)
            : this()
        {
            m_ShowRequestSupport = showRequestSupport;
        }
        
        #endregion

        #region Constrcuctor

        /// <summary>
        /// InitializeComponent creates containerPanel1 and the tab buttons, which the panel getters
        /// and the handlers rely on, so it must run before any of them.
        /// </summary>
        public AboutForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #endregion

        #region Form Events


        /// <summary>
        /// Invoke called on the UI thread runs the delegate directly, so each Init finishes before
        /// the next line and before the timer is created.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad (e);
            // The first Init calls run before any download, so every m_ field is still null here.
            // These calls also create the About, Buy Online and FAQ panels and add them to
            // containerPanel1 even when they are not shown.
            this.Invoke( new VoidDelegate( CallAboutPanelInit ) );
            this.Invoke( new VoidDelegate( BuyOnlineInit ) );
            this.Invoke( new VoidDelegate( BuyFAQInit ) );

            // The download starts one second after load so the form can first appear with the
            // empty panels.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Tick += new EventHandler(timer_Tick);
            t.Interval = 1000;
            t.Enabled = true;
        }

        /// <summary>
        /// The Forms timer ticks on the UI thread; OnStartLoad and its blocking request run on a
        /// pool thread instead. Disabling the timer first makes it fire only once.
        /// </summary>
        void timer_Tick(object sender, EventArgs e)
        {
            ((System.Windows.Forms.Timer)sender).Enabled = false;
            // QueueUserWorkItem with only a callback passes null as the state, and OnStartLoad
            // ignores its parameter.
            ThreadPool.QueueUserWorkItem(new WaitCallback(OnStartLoad));
        }

        #endregion

        #region Public Events

        #endregion 

        #region Delegate
        /// <summary>
        /// Lets Control.Invoke run a parameterless Init method on the UI thread.
        /// </summary>
        internal delegate void VoidDelegate();
        #endregion

        #region Private Methods 

        /// <summary>
        /// Thirteen values in a fixed order: three prices, three upgrade prices, three
        /// special-offer prices, three special-offer upgrade prices, then the long offer text. The
        /// order must match the parameters of aboutBuyOnline.Init.
        /// </summary>
        private void BuyOnlineInit()
        {
            BuyOnlinePanel.Init
            (
                m_Price1,
                m_Price2,
                m_Price3,
                m_PriceUpg1,
                m_PriceUpg2,
                m_PriceUpg3,
                m_PriceSO1,
                m_PriceSO2,
                m_PriceSO3,
                m_PriceSOUpg1,
                m_PriceSOUpg2,
                m_PriceSOUpg3,
                m_SpecialOfferLong
            );
        }

        /// <summary>
        /// Passes the FAQ text, which stays null until a download succeeds.
        /// </summary>
        private void BuyFAQInit()
        {
            FAQPanel.Init(m_ProductFaq);
        }

        /// <summary>
        /// If any request, parse or lookup fails, the exception is caught and the panels keep their
        /// values from OnLoad. A missing element makes SelectSingleNode return null, so its
        /// InnerText throws. Fields assigned before that point keep the new values, but the panels
        /// are not given them.
        /// </summary>
        private void OnStartLoad( object parameter )
        {
            System.Net.WebRequest req = null;
            try
            {
                req = System.Net.WebRequest.Create("http://www.obrirex.example/links/get_product_info.aspx?id=ESC");
                ((HttpWebRequest)req).UserAgent = "ESC About Form Client";
                req.Method = "GET";

                // Blocks this pool thread until the server answers or the request fails. A failure
                // throws and ends in the catch below.
                System.Net.WebResponse resp = req.GetResponse();
                // With no encoding given, StreamReader decodes UTF-8 unless a byte order mark says
                // otherwise; the response's charset header is not used.
                System.IO.StreamReader sr = new System.IO.StreamReader(resp.GetResponseStream());

                string txtResp = sr.ReadToEnd();
                sr.Close();

                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, external DTDs and entities in the response are not fetched.
                xmlDoc.XmlResolver = null;
                // Malformed text makes LoadXml throw an XmlException, which the catch below
                // handles like any other failure.
                xmlDoc.LoadXml(txtResp);

                sr.Close();

                // Each path is relative to the document, so EscData must be the root element, and
                // only the first element of each name is used. For example, a response containing
                // <EscData><Price1>x</Price1>…</EscData> gives m_Price1 = "x"; InnerText joins the
                // text of any nested elements.
                m_CurrentVersion = xmlDoc.SelectSingleNode("EscData/CurrentVersion").InnerText;
                m_ReleaseDate = xmlDoc.SelectSingleNode("EscData/ReleaseDate").InnerText;
                m_ProductNewsText = xmlDoc.SelectSingleNode("EscData/ProductNewsText").InnerText;
                m_ProductNewsUrl = xmlDoc.SelectSingleNode("EscData/ProductNewsUrl").InnerText;
                m_SpecialOfferShort = xmlDoc.SelectSingleNode("EscData/SpecialOfferShort").InnerText;
                m_SpecialOfferLong = xmlDoc.SelectSingleNode("EscData/SpecialOfferLong").InnerText;
                m_SpecialOfferUrl = xmlDoc.SelectSingleNode("EscData/SpecialOfferUrl").InnerText;
                m_SpecialOfferUpgradeShort = xmlDoc.SelectSingleNode("EscData/SpecialOfferUpgradeShort").InnerText;
                m_SpecialOfferUpgradeLong = xmlDoc.SelectSingleNode("EscData/SpecialOfferUpgradeLong").InnerText;
                m_SpecialOfferUpgradeUrl = xmlDoc.SelectSingleNode("EscData/SpecialOfferUpgradeUrl").InnerText;
                m_Price1 = xmlDoc.SelectSingleNode("EscData/Price1").InnerText;
                m_Price2 = xmlDoc.SelectSingleNode("EscData/Price2").InnerText;
                m_Price3 = xmlDoc.SelectSingleNode("EscData/Price3").InnerText;
                m_PriceUpg1 = xmlDoc.SelectSingleNode("EscData/PriceUpg1").InnerText;
                m_PriceUpg2 = xmlDoc.SelectSingleNode("EscData/PriceUpg2").InnerText;
                m_PriceUpg3 = xmlDoc.SelectSingleNode("EscData/PriceUpg3").InnerText;
                m_PriceSO1 = xmlDoc.SelectSingleNode("EscData/PriceSO1").InnerText;
                m_PriceSO2 = xmlDoc.SelectSingleNode("EscData/PriceSO2").InnerText;
                m_PriceSO3 = xmlDoc.SelectSingleNode("EscData/PriceSO3").InnerText;
                m_PriceSOUpg1 = xmlDoc.SelectSingleNode("EscData/PriceSOUpg1").InnerText;
                m_PriceSOUpg2 = xmlDoc.SelectSingleNode("EscData/PriceSOUpg2").InnerText;
                m_PriceSOUpg3 = xmlDoc.SelectSingleNode("EscData/PriceSOUpg3").InnerText;
                m_ProductFaq = xmlDoc.SelectSingleNode("EscData/ProductFaq").InnerText;


                // The panels are filled again, now with the downloaded values. This happens only
                // when all elements above were found.
                this.Invoke( new VoidDelegate( CallAboutPanelInit ) );
                // Each Invoke blocks this pool thread until the UI thread has run the delegate. If
                // the form is closed and its handle destroyed before this point, Invoke throws and
                // the catch ends the load without updating the panels.
                this.Invoke( new VoidDelegate( BuyOnlineInit ) );
                this.Invoke( new VoidDelegate( BuyFAQInit ) );
            }
            catch (Exception) 
            {
                m_Online = false;
            }
        }
        #endregion

        #region Public Methods

        #endregion 

        #region Clean Up

        /// <summary>
        /// disposing is true from Dispose() and false from the finalizer. The lazily created panels
        /// are children of containerPanel1, so base.Dispose releases them with the other controls.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Each tab button's Text is the key that ShowPanel switches on, so changing a Text here
        /// needs the matching case changed there. The buttons overlap by one pixel so their flat
        /// borders meet: About at x = -1 with width 65 ends at 64, and Buy Online starts at 63;
        /// likewise 63 + 97 = 160 against 159, and so on, up to Support Request at 430 + 123 = 553,
        /// one pixel past the 552 client width. The SuspendLayout and BeginInit calls hold layout
        /// until the matching calls at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AboutForm));
            this.containerPanel1 = new ContainerPanel();
            this.radioButtonDocumentation = new System.Windows.Forms.RadioButton();
            this.radioButtonFAQ = new System.Windows.Forms.RadioButton();
            this.radioButtonProductSupport = new System.Windows.Forms.RadioButton();
            this.radioButtonBuyOnline = new System.Windows.Forms.RadioButton();
            this.containerPanelButtons = new ContainerPanel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.buttonOK = new Button();
            this.buttonHelp = new Button();
            this.label2 = new Label();
            this.label1 = new Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.radioButtonActivation = new System.Windows.Forms.RadioButton();
            this.radioButtonAbout = new System.Windows.Forms.RadioButton();
            this.containerPanel1.SuspendLayout();
            this.containerPanelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            this.SuspendLayout();
            // 
            // containerPanel1
            // 
            this.containerPanel1.Border = ((ObriRex.EntrySet.Controls.ContainerPanelBorder)((((ObriRex.EntrySet.Controls.ContainerPanelBorder.Left | ObriRex.EntrySet.Controls.ContainerPanelBorder.Right) 
            | ObriRex.EntrySet.Controls.ContainerPanelBorder.Top) 
            | ObriRex.EntrySet.Controls.ContainerPanelBorder.Bottom)));
            this.containerPanel1.Controls.Add(this.radioButtonDocumentation);
            this.containerPanel1.Controls.Add(this.radioButtonFAQ);
            this.containerPanel1.Controls.Add(this.radioButtonProductSupport);
            this.containerPanel1.Controls.Add(this.radioButtonBuyOnline);
            this.containerPanel1.Controls.Add(this.containerPanelButtons);
            this.containerPanel1.Controls.Add(this.label1);
            this.containerPanel1.Controls.Add(this.pictureBox1);
            this.containerPanel1.Controls.Add(this.radioButtonActivation);
            this.containerPanel1.Controls.Add(this.radioButtonAbout);
            this.containerPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.containerPanel1.Location = new System.Drawing.Point(0, 0);
            this.containerPanel1.Name = "containerPanel1";
            this.containerPanel1.Size = new System.Drawing.Size(552, 408);
            ContainerPanelStyle Style1 = new ContainerPanelStyle();
            Style1.BackColor = System.Drawing.Color.WhiteSmoke;
            Style1.BorderColor = System.Drawing.Color.Black;
            this.containerPanel1.Style = Style1;
            this.containerPanel1.TabIndex = 2;
            // 
            // radioButtonDocumentation
            // 
            this.radioButtonDocumentation.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonDocumentation.BackColor = System.Drawing.Color.FromArgb(117, 117, 117);
            this.radioButtonDocumentation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioButtonDocumentation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonDocumentation.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioButtonDocumentation.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radioButtonDocumentation.Location = new System.Drawing.Point(260, 39);
            this.radioButtonDocumentation.Name = "radioButtonDocumentation";
            this.radioButtonDocumentation.Size = new System.Drawing.Size(123, 21);
            this.radioButtonDocumentation.TabIndex = 19;
            this.radioButtonDocumentation.Text = "DOCUMENTATION";
            this.radioButtonDocumentation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonDocumentation.CheckedChanged += new System.EventHandler(this.radioChanged);
            // 
            // radioButtonFAQ
            // 
            this.radioButtonFAQ.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonFAQ.BackColor = System.Drawing.Color.FromArgb(117, 117, 117);
            this.radioButtonFAQ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioButtonFAQ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonFAQ.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioButtonFAQ.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radioButtonFAQ.Location = new System.Drawing.Point(382, 39);
            this.radioButtonFAQ.Name = "radioButtonFAQ";
            this.radioButtonFAQ.Size = new System.Drawing.Size(49, 21);
            this.radioButtonFAQ.TabIndex = 18;
            this.radioButtonFAQ.Text = "FAQ";
            this.radioButtonFAQ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonFAQ.CheckedChanged += new System.EventHandler(this.radioChanged);
            // 
            // radioButtonProductSupport
            // 
            this.radioButtonProductSupport.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonProductSupport.BackColor = System.Drawing.Color.FromArgb(117, 117, 117);
            this.radioButtonProductSupport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioButtonProductSupport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonProductSupport.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioButtonProductSupport.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radioButtonProductSupport.Location = new System.Drawing.Point(430, 39);
            this.radioButtonProductSupport.Name = "radioButtonProductSupport";
            this.radioButtonProductSupport.Size = new System.Drawing.Size(123, 21);
            this.radioButtonProductSupport.TabIndex = 17;
            this.radioButtonProductSupport.Text = "SUPPORT REQUEST";
            this.radioButtonProductSupport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonProductSupport.CheckedChanged += new System.EventHandler(this.radioChanged);
            // 
            // radioButtonBuyOnline
            // 
            this.radioButtonBuyOnline.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonBuyOnline.BackColor = System.Drawing.Color.FromArgb(117, 117, 117);
            this.radioButtonBuyOnline.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioButtonBuyOnline.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonBuyOnline.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioButtonBuyOnline.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radioButtonBuyOnline.Location = new System.Drawing.Point(63, 39);
            this.radioButtonBuyOnline.Name = "radioButtonBuyOnline";
            this.radioButtonBuyOnline.Size = new System.Drawing.Size(97, 21);
            this.radioButtonBuyOnline.TabIndex = 16;
            this.radioButtonBuyOnline.Text = "BUY ONLINE";
            this.radioButtonBuyOnline.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonBuyOnline.CheckedChanged += new System.EventHandler(this.radioChanged);
            // 
            // containerPanelButtons
            // 
            this.containerPanelButtons.Border = ObriRex.EntrySet.Controls.ContainerPanelBorder.Top;
            this.containerPanelButtons.Controls.Add(this.linkLabel1);
            this.containerPanelButtons.Controls.Add(this.buttonOK);
            this.containerPanelButtons.Controls.Add(this.buttonHelp);
            this.containerPanelButtons.Controls.Add(this.label2);
            this.containerPanelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.containerPanelButtons.Location = new System.Drawing.Point(0, 360);
            this.containerPanelButtons.Name = "containerPanelButtons";
            this.containerPanelButtons.Size = new System.Drawing.Size(552, 48);
            ContainerPanelStyle Style2 = new ContainerPanelStyle();
            Style2.BackColor = System.Drawing.Color.Gainsboro;
            Style2.BorderColor = System.Drawing.Color.Silver;
            this.containerPanelButtons.Style = Style2;
            this.containerPanelButtons.TabIndex = 8;
            // 
            // linkLabel1
            // 
            this.linkLabel1.ForeColor = System.Drawing.Color.DimGray;
            this.linkLabel1.LinkColor = System.Drawing.Color.FromArgb(210, 42, 96);
            this.linkLabel1.Location = new System.Drawing.Point(11, 24);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(174, 18);
            this.linkLabel1.TabIndex = 20;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "http://www.obrirex.example";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Description = null;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.buttonOK.Location = new System.Drawing.Point(455, 12);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(85, 25);
            ButtonStyle ButtonStyle1 = new ButtonStyle();
            ButtonStyle1.BackColor = System.Drawing.Color.SpringGreen;
            ButtonStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.buttonOK.Style = ButtonStyle1;
            this.buttonOK.TabIndex = 14;
            this.buttonOK.Text = "OK";
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHelp.Description = null;
            this.buttonHelp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonHelp.Location = new System.Drawing.Point(360, 12);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(85, 25);
            ButtonStyle ButtonStyle2 = new ButtonStyle();
            ButtonStyle2.BackColor = System.Drawing.Color.SpringGreen;
            ButtonStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.buttonHelp.Style = ButtonStyle2;
            this.buttonHelp.TabIndex = 18;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.DimGray;
            this.label2.Location = new System.Drawing.Point(9, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(292, 16);
            LabelStyle LabelStyle1 = new LabelStyle();
            LabelStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            LabelStyle1.ForeColor = System.Drawing.Color.DimGray;
            this.label2.Style = LabelStyle1;
            this.label2.TabIndex = 11;
            this.label2.TabStop = false;
            this.label2.Text = "Copyright ©2006 ObriRex. All rights reserved.";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(444, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 16);
            LabelStyle LabelStyle2 = new LabelStyle();
            LabelStyle2.BackColor = System.Drawing.Color.FromArgb(46, 46, 46);
            LabelStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            LabelStyle2.ForeColor = System.Drawing.Color.White;
            this.label1.Style = LabelStyle2;
            this.label1.TabIndex = 2;
            this.label1.TabStop = false;
            this.label1.Text = "version 1.0.609";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(46, 46, 46);
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(552, 39);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // radioButtonActivation
            // 
            this.radioButtonActivation.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonActivation.BackColor = System.Drawing.Color.FromArgb(117, 117, 117);
            this.radioButtonActivation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioButtonActivation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonActivation.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioButtonActivation.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radioButtonActivation.Location = new System.Drawing.Point(159, 39);
            this.radioButtonActivation.Name = "radioButtonActivation";
            this.radioButtonActivation.Size = new System.Drawing.Size(102, 21);
            this.radioButtonActivation.TabIndex = 14;
            this.radioButtonActivation.Text = "ACTIVATION";
            this.radioButtonActivation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonActivation.CheckedChanged += new System.EventHandler(this.radioChanged);
            // 
            // radioButtonAbout
            // 
            this.radioButtonAbout.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonAbout.BackColor = Color.FromArgb(210, 42, 96);
            this.radioButtonAbout.Checked = true;
            this.radioButtonAbout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioButtonAbout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonAbout.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioButtonAbout.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radioButtonAbout.Location = new System.Drawing.Point(-1, 39);
            this.radioButtonAbout.Name = "radioButtonAbout";
            this.radioButtonAbout.Size = new System.Drawing.Size(65, 21);
            this.radioButtonAbout.TabIndex = 12;
            this.radioButtonAbout.TabStop = true;
            this.radioButtonAbout.Text = "ABOUT";
            this.radioButtonAbout.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonAbout.CheckedChanged += new System.EventHandler(this.radioChanged);
            // 
            // AboutForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);

            this.CancelButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(552, 408);
            this.Controls.Add(this.containerPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About ObriRex EntrySet Controls";
            this.Load += new System.EventHandler(this.AboutForm_Load);
            this.containerPanel1.ResumeLayout(false);
            this.containerPanelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// containerPanel1 fills the form and holds the header, the tab buttons, the bottom strip
        /// and every panel added later by the getters.
        /// </summary>
        private ContainerPanel containerPanel1;
        private RadioButton radioButtonDocumentation;
        private RadioButton radioButtonFAQ;
        private RadioButton radioButtonBuyOnline;
        private ContainerPanel containerPanelButtons;
        private Button buttonOK;
        private Button buttonHelp;
        private Label label2;
        private Label label1;
        private PictureBox pictureBox1;
        private RadioButton radioButtonAbout;
        private RadioButton radioButtonActivation;
        private LinkLabel linkLabel1;
        private RadioButton radioButtonProductSupport;

        /// <summary>
        /// Builds the help viewer's path under the Common Program Files folder and opens the root
        /// topic of the product's help collection. Process.Start throws if the executable is not
        /// there, and nothing here catches that.
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // The executable path is quoted because the Common Program Files path can contain
            // spaces.
            string command = "\"" + Environment.GetFolderPath( Environment.SpecialFolder.CommonProgramFiles );
            command += "\\Microsoft Shared\\Help\\dexplore.exe\"";

            //now show the root help topic
            Process.Start( command, "/helpcol ms-help://ObriRex.EntrySetControls" );
        }
	}
}
