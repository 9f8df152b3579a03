/*
 * Adds a design-time editing layer to VisualExtender components. Initialize registers the extender
 * in a static pool, subscribes to the designer's selection service and the extender's
 * InvalidateStyle event, and builds the verbs and the color-scheme menu. Each selection change
 * rebuilds the verb set in the menu command service to fit the selected component, and pushes the
 * selection into four static editor forms. Those forms are shared by every designer instance.
 * Other handlers copy or paste a control's styles through the clipboard as text, show the editor
 * forms beside the design surface, and raise change notifications so the host regenerates code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using ObriRex.EntrySet.Extenders.VisualExtender;
using ObriRex.EntrySet.Extenders.VisualExtender.Serialization;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design
{
	/// <summary>
	/// Designer attached to a VisualExtender. Verb texts are its only link to verbs already
	/// registered elsewhere. The static editor forms belong to whichever instance last ran
	/// Initialize or handled a selection change.
	/// </summary>
	[Serializable()]
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal class VisualExtenderDesigner : System.ComponentModel.Design.ComponentDesigner
	{
		// Available verb captions
		private const string m_VerbCaptionsText = "VisualExtender: Captions";
		/// <summary>
		/// These texts are the keys that Dispose, OnSelectionServiceChanged and Verbs use to find
		/// registered verbs by comparing DesignerVerb.Text, so editing one changes which existing
		/// verbs those methods match and remove.
		/// </summary>
		private const string m_VerbTitlesTextText = "VisualExtender: Titles";
		private const string m_VerbBackgroundsText = "VisualExtender: Backgrounds";
		private const string m_VerbMiscText = "VisualExtender: Misc";
		private const string m_VerbColorSchemesText = "VisualExtender: Color Schemes";
		private const string m_VerbCopyStyleText = "VisualExtender: Copy style";
		private const string m_VerbPasteStyleText = "VisualExtender: Paste style";
		private const string m_VerbSaveStyleTemplateText = "VisualExtender: Save style template";
		private const string m_VerbLoadStyleTemplateText = "VisualExtender: Load style template";

		private const string m_VerbAboutBoxText = "VisualExtender: About";
		// Designer Verb
		private System.ComponentModel.Design.DesignerVerb m_VerbAboutBox;
		// Designer verb
		private System.ComponentModel.Design.DesignerVerb m_VerbCaptions;
		// Designer verb
		private System.ComponentModel.Design.DesignerVerb m_VerbTitles;
		// Designer verb
		private System.ComponentModel.Design.DesignerVerb m_VerbBackgrounds;
		// Designer verb
		private System.ComponentModel.Design.DesignerVerb m_VerbMisc;
		// Designer verb
		private System.ComponentModel.Design.DesignerVerb m_VerbColorSchemes;
		// Designer verb
		private System.ComponentModel.Design.DesignerVerb m_VerbCopyStyle;
		// Designer verb
		private System.ComponentModel.Design.DesignerVerb m_VerbPasteStyle;
		// Designer verb
		private System.ComponentModel.Design.DesignerVerb m_VerbSaveStyleTemplate;
		// Designer verb
		private System.ComponentModel.Design.DesignerVerb m_VerbLoadStyleTemplate;
		// Designed extender
		private VisualExtender.VisualExtender m_Extender;

		//Collection of the extenders being designed
		internal static System.Collections.ArrayList ExtendersPool = new System.Collections.ArrayList();
		/// <summary>
		/// Overwritten by every successful Initialize with the HostingForm of that designer's
		/// extender, so it refers to the host of the most recently initialized designer.
		/// </summary>
		internal static Control Form;
        /// <summary>
        /// Created once when the type is first used and shared by all designer instances; each
        /// Initialize points their Designer property at itself, and selection changes overwrite
        /// their selected control and extender.
        /// </summary>
        internal static VisualExtenderDesignerCaptionForm m_DesignerCaptionForm = new VisualExtenderDesignerCaptionForm();
        internal static VisualExtenderDesignerBackgroundForm m_DesignerBackgroundForm = new VisualExtenderDesignerBackgroundForm();
        internal static VisualExtenderDesignerTitleForm m_DesignerTitleForm = new VisualExtenderDesignerTitleForm();
        internal static VisualExtenderDesignerMiscForm m_DesignerMiscForm = new VisualExtenderDesignerMiscForm();
		//Flag to store did we shown the caption editor form to set preferable position
		private bool m_DesignerCaptionFormShown;
		//Flag to store did we shown the background editor form to set preferable position
		private bool m_DesignerBackgroundFormShown;
		//Flag to store did we shown the title editor form to set preferable position
		private bool m_DesignerTitleFormShown;
		//Flag to store did we shown the misc editor form to set preferable position
		private bool m_DesignerMiscFormShown;
		/// <summary>
		/// Stays null when Initialize returns early or fails before the lookup; handlers that use
		/// it then throw into their own catch blocks.
		/// </summary>
		private ISelectionService m_SelectionService;

		// Indicates when the designer is setting the style into an extender
		private bool m_ExtenderInvalidateStyle;

		// Color schemes menu
		ActionMenuNative m_MenuSchemes = new ActionMenuNative();

		/// <summary>
		/// All setup happens in Initialize, because the component and the designer services are
		/// only available there.
		/// </summary>
		public VisualExtenderDesigner()
		{
		}

		/// <summary>
		/// Builds the manifest resource name by putting a fixed namespace prefix before the
		/// argument, so "X.bmp" is looked up as "ObriRex.EntrySet.VisualExtender.Design.Img.X.bmp"
		/// in this assembly. It returns null when the lookup throws, and GetManifestResourceStream
		/// itself returns null when no resource has that name.
		/// </summary>
		public static System.IO.Stream GetResourceStream(string resourceName)
		{
			try
			{
				Assembly oAss = Assembly.GetAssembly(typeof(VisualExtenderDesigner));
                return oAss.GetManifestResourceStream("ObriRex.EntrySet.VisualExtender.Design.Img." + resourceName);				
			}
			catch
			{
				return null;
			}
		}


		/// <summary>
		/// Sets up the designer for one extender. Each step depends on the one before it, and both
		/// the inner and outer catch discard any exception, so a failure part way through leaves
		/// every later field (selection service, verbs, menu) unset with no report.
		/// </summary>
		public override void Initialize(System.ComponentModel.IComponent component)
		{
			try
			{
				base.Initialize(component);
				m_Extender = component as VisualExtender.VisualExtender;
                // When m_License is null and m_EvalEnd is true, setup stops here, so no verbs,
                // selection handler or menu exist; the Verbs property checks the same condition
                // and then offers only the about verb.
                if (VisualExtender.VisualExtender.m_License==null && VisualExtender.VisualExtender.m_EvalEnd)
                {
                    return;
                }				
				try
				{
					m_Extender.InvalidateStyle += new EventHandler(OnExtenderInvalidateStyle);
					// Removing before adding keeps exactly one entry per extender in the shared
					// pool, even if Initialize runs again for the same component.
					if (ExtendersPool.Contains(m_Extender))
					{
						ExtendersPool.Remove(m_Extender);
					}
					ExtendersPool.Add(m_Extender);
					//get the selction service
					m_SelectionService = (ISelectionService)GetService(typeof(ISelectionService));
					m_SelectionService.SelectionChanged += new EventHandler(OnSelectionServiceChanged);
					//creating designer verbs
					m_VerbCaptions = new System.ComponentModel.Design.DesignerVerb(m_VerbCaptionsText, new System.EventHandler(OnVisualEditorCaptions));
					m_VerbTitles = new System.ComponentModel.Design.DesignerVerb(m_VerbTitlesTextText, new System.EventHandler(OnVisualEditorTitles));
					m_VerbBackgrounds = new System.ComponentModel.Design.DesignerVerb(m_VerbBackgroundsText, new System.EventHandler(OnVisualEditorBackgrounds));
					m_VerbMisc = new System.ComponentModel.Design.DesignerVerb(m_VerbMiscText, new System.EventHandler(OnVisualEditorMisc));
					m_VerbColorSchemes = new System.ComponentModel.Design.DesignerVerb(m_VerbColorSchemesText, new System.EventHandler(OnColorSchemes));
					m_VerbCopyStyle = new System.ComponentModel.Design.DesignerVerb(m_VerbCopyStyleText, new System.EventHandler(OnCopyStyle));
					m_VerbPasteStyle = new System.ComponentModel.Design.DesignerVerb(m_VerbPasteStyleText, new System.EventHandler(OnPasteStyle));
					m_VerbSaveStyleTemplate = new System.ComponentModel.Design.DesignerVerb(m_VerbSaveStyleTemplateText, new System.EventHandler(OnSaveStyleTemplate));
					m_VerbLoadStyleTemplate = new System.ComponentModel.Design.DesignerVerb(m_VerbLoadStyleTemplateText, new System.EventHandler(OnLoadStyleTemplate));
					m_VerbAboutBox = new System.ComponentModel.Design.DesignerVerb(m_VerbAboutBoxText, new System.EventHandler(OnVisualAbout));
					// Only the caption form receives the selection service; the other three forms
					// get just the designer reference.
					m_DesignerCaptionForm.SelectionService = m_SelectionService;
					m_DesignerCaptionForm.Designer = this;
					m_DesignerBackgroundForm.Designer = this;
					m_DesignerTitleForm.Designer = this;
					m_DesignerMiscForm.Designer = this;
					Form = m_Extender.HostingForm;
					// The menu lists eight scheme names in one expanded group, and every click on
					// any of them goes to OnMenuSchemes.
					m_MenuSchemes.Width = 170;
					m_MenuSchemes.Title = "ColorSchemes Menu";
					// Group of menu items
					ActionMenuGroup oGroup = m_MenuSchemes.AddMenuGroup("Schemes");
					oGroup.Expanded = true;
					m_MenuSchemes.AddMenuItem(oGroup, "Forest");
					m_MenuSchemes.AddMenuItem(oGroup, "Gold");
					m_MenuSchemes.AddMenuItem(oGroup, "Ocean");
					m_MenuSchemes.AddMenuItem(oGroup, "Rose");
					m_MenuSchemes.AddMenuItem(oGroup, "Silver");
					m_MenuSchemes.AddMenuItem(oGroup, "Sky");
					m_MenuSchemes.AddMenuItem(oGroup, "Sunset");
					m_MenuSchemes.AddMenuItem(oGroup, "Wood");
					m_MenuSchemes.ItemClick += new ActionMenuNative.ItemClickEventHandler(OnMenuSchemes);
				}
                catch
                {
                }
            }
            catch
            {
            }
        }

		/// <summary>
		/// Detaches this designer from the shared pool and the selection service, then clears its
		/// verbs from the menu command service before the base disposal runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				try
				{
					ExtendersPool.Remove(m_Extender);
				}
				catch
				{
				}
				if (m_SelectionService != null)
					m_SelectionService.SelectionChanged -= new System.EventHandler(OnSelectionServiceChanged);
				IMenuCommandService oMenuService = (IMenuCommandService)GetService(typeof(IMenuCommandService));
				if (oMenuService != null)
				{
					DesignerVerb oVerbCaptions = null;
					DesignerVerb oVerbTitles = null;
					DesignerVerb oVerbBackgrounds = null;
					DesignerVerb oVerbMisc = null;
					DesignerVerb oVerbColorSchemes = null;
					DesignerVerb oVerbCopyStyle = null;
					DesignerVerb oVerbPasteStyle = null;
					DesignerVerb oVerbSaveStyleTemplate = null;
					DesignerVerb oVerbLoadStyleTemplate = null;
					// The nine non-about texts are matched during the loop and removed only after
					// it, so the collection is not changed while it is being enumerated. For each
					// text only the last matching verb is kept.
					foreach (DesignerVerb oVerb in oMenuService.Verbs)
					{
						if (oVerb.Text == m_VerbCaptionsText)
						{
							oVerbCaptions = oVerb;
						}
						if (oVerb.Text == m_VerbTitlesTextText)
						{
							oVerbTitles = oVerb;
						}
						if (oVerb.Text == m_VerbBackgroundsText)
						{
							oVerbBackgrounds = oVerb;
						}
						if (oVerb.Text == m_VerbMiscText)
						{
							oVerbMisc = oVerb;
						}
						if (oVerb.Text == m_VerbColorSchemesText)
						{
							oVerbColorSchemes = oVerb;
						}
						if (oVerb.Text == m_VerbCopyStyleText)
						{
							oVerbCopyStyle = oVerb;
						}
						if (oVerb.Text == m_VerbPasteStyleText)
						{
							oVerbPasteStyle = oVerb;
						}
						if (oVerb.Text == m_VerbSaveStyleTemplateText)
						{
							oVerbSaveStyleTemplate = oVerb;
						}
						if (oVerb.Text == m_VerbLoadStyleTemplateText)
						{
							oVerbLoadStyleTemplate = oVerb;
						}
					}
					// This designer's own instances are removed first, each in its own try so a
					// failure on one does not stop the rest.
					try
					{
						oMenuService.RemoveVerb(m_VerbCaptions);
					}
					catch
					{
					}
					try
					{
						oMenuService.RemoveVerb(m_VerbTitles);
					}
					catch
					{
					}
					try
					{
						oMenuService.RemoveVerb(m_VerbBackgrounds);
					}
					catch
					{
					}
					try
					{
						oMenuService.RemoveVerb(m_VerbMisc);
					}
					catch
					{
					}
					try
					{
						oMenuService.RemoveVerb(m_VerbColorSchemes);
					}
					catch
					{
					}
					try
					{
						oMenuService.RemoveVerb(m_VerbCopyStyle);
					}
					catch
					{
					}
					try
					{
						oMenuService.RemoveVerb(m_VerbPasteStyle);
					}
					catch
					{
					}
					try
					{
						oMenuService.RemoveVerb(m_VerbSaveStyleTemplate);
					}
					catch
					{
					}
					try
					{
						oMenuService.RemoveVerb(m_VerbLoadStyleTemplate);
					}
					catch
					{
					}

					// Verbs found by text are then removed too. These may be copies registered by
					// another designer instance that used the same texts.
					if (oVerbCaptions != null)
					{
						oMenuService.RemoveVerb(oVerbCaptions);
					}
					if (oVerbTitles != null)
					{
						oMenuService.RemoveVerb(oVerbTitles);
					}
					if (oVerbBackgrounds != null)
					{
						oMenuService.RemoveVerb(oVerbBackgrounds);
					}
					if (oVerbMisc != null)
					{
						oMenuService.RemoveVerb(oVerbMisc);
					}
					if (oVerbColorSchemes != null)
					{
						oMenuService.RemoveVerb(oVerbColorSchemes);
					}
					if (oVerbCopyStyle != null)
					{
						oMenuService.RemoveVerb(oVerbCopyStyle);
					}
					if (oVerbPasteStyle != null)
					{
						oMenuService.RemoveVerb(oVerbPasteStyle);
					}
					if (oVerbLoadStyleTemplate != null)
					{
						oMenuService.RemoveVerb(oVerbLoadStyleTemplate);
					}
					if (oVerbSaveStyleTemplate != null)
					{
						oMenuService.RemoveVerb(oVerbSaveStyleTemplate);
					}
				}
				base.Dispose(disposing);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Rebuilds verbs and editor state after each selection change. Every designer subscribed
		/// to the same selection service runs this, each against its own m_Extender but the same
		/// static forms. An extender selection offers captions, titles, backgrounds, misc and
		/// about. A control selection offers captions, misc, copy and paste, plus titles and
		/// backgrounds for scrollable controls. Anything else clears all verbs.
		/// </summary>
		public void OnSelectionServiceChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The "is" test is false for a null primary selection, so an empty selection goes
				// straight to the control branch.
				if (m_SelectionService.PrimarySelection is VisualExtender.VisualExtender)
				{
					//its a extender selection
					try
					{
						// With an extender selected, the forms are given the extender and no
						// control or selection, so they edit at extender level.
						m_DesignerCaptionForm.SelectedControl = null;
						m_DesignerCaptionForm.SelectedExtender = m_SelectionService.PrimarySelection as VisualExtender.VisualExtender;
						m_DesignerCaptionForm.Selection = null;
						m_DesignerBackgroundForm.SelectedControl = null;
						m_DesignerBackgroundForm.SelectedExtender = m_SelectionService.PrimarySelection as VisualExtender.VisualExtender;
						m_DesignerBackgroundForm.Selection = null;
						m_DesignerTitleForm.SelectedControl = null;
						m_DesignerTitleForm.SelectedExtender = m_SelectionService.PrimarySelection as VisualExtender.VisualExtender;
						m_DesignerTitleForm.Selection = null;
						m_DesignerMiscForm.SelectedControl = null;
						m_DesignerMiscForm.SelectedExtender = m_SelectionService.PrimarySelection as VisualExtender.VisualExtender;
						m_DesignerMiscForm.Selection = null;
						// An exception anywhere in this block is written to debug output, and
						// control falls through to the control branch below instead of returning.
						IMenuCommandService oMenuService = (IMenuCommandService)GetService(typeof(IMenuCommandService));
						DesignerVerb oVerbCaptions = null;
						DesignerVerb oVerbTitles = null;
						DesignerVerb oVerbBackgrounds = null;
						DesignerVerb oVerbMisc = null;
						DesignerVerb oVerbColorSchemes = null;
						DesignerVerb oVerbCopyStyle = null;
						DesignerVerb oVerbPasteStyle = null;
						DesignerVerb oVerbSaveStyleTemplate = null;
						DesignerVerb oVerbLoadStyleTemplate = null;
						foreach (DesignerVerb oVerb in oMenuService.Verbs)
						{
							if (oVerb.Text == m_VerbCaptionsText)
							{
								oVerbCaptions = oVerb;
							}
							if (oVerb.Text == m_VerbTitlesTextText)
							{
								oVerbTitles = oVerb;
							}
							if (oVerb.Text == m_VerbBackgroundsText)
							{
								oVerbBackgrounds = oVerb;
							}
							if (oVerb.Text == m_VerbMiscText)
							{
								oVerbMisc = oVerb;
							}
							if (oVerb.Text == m_VerbColorSchemesText)
							{
								oVerbColorSchemes = oVerb;
							}
							if (oVerb.Text == m_VerbCopyStyleText)
							{
								oVerbCopyStyle = oVerb;
							}
							if (oVerb.Text == m_VerbPasteStyleText)
							{
								oVerbPasteStyle = oVerb;
							}
							if (oVerb.Text == m_VerbSaveStyleTemplateText)
							{
								oVerbSaveStyleTemplate = oVerb;
							}
							if (oVerb.Text == m_VerbLoadStyleTemplateText)
							{
								oVerbLoadStyleTemplate = oVerb;
							}
						}
						// Unlike Dispose, this path also removes the about verb, because it is
						// added again at the end.
						try
						{
							oMenuService.RemoveVerb(m_VerbAboutBox);
						}
						catch
						{
						}
						try
						{
							oMenuService.RemoveVerb(m_VerbCaptions);
						}
						catch
						{
						}
						try
						{
							oMenuService.RemoveVerb(m_VerbTitles);
						}
						catch
						{
						}
						try
						{
							oMenuService.RemoveVerb(m_VerbBackgrounds);
						}
						catch
						{
						}
						try
						{
							oMenuService.RemoveVerb(m_VerbMisc);
						}
						catch
						{
						}

						try
						{
							oMenuService.RemoveVerb(m_VerbColorSchemes);
						}
						catch
						{
						}
						try
						{
							oMenuService.RemoveVerb(m_VerbCopyStyle);
						}
						catch
						{
						}
						try
						{
							oMenuService.RemoveVerb(m_VerbPasteStyle);
						}
						catch
						{
						}
						try
						{
							oMenuService.RemoveVerb(m_VerbSaveStyleTemplate);
						}
						catch
						{
						}
						try
						{
							oMenuService.RemoveVerb(m_VerbLoadStyleTemplate);
						}
						catch
						{
						}

						if (oVerbCaptions != null)
						{
							oMenuService.RemoveVerb(oVerbCaptions);
						}
						if (oVerbTitles != null)
						{
							oMenuService.RemoveVerb(oVerbTitles);
						}
						if (oVerbBackgrounds != null)
						{
							oMenuService.RemoveVerb(oVerbBackgrounds);
						}
						if (oVerbMisc != null)
						{
							oMenuService.RemoveVerb(oVerbMisc);
						}
						if (oVerbColorSchemes != null)
						{
							oMenuService.RemoveVerb(oVerbColorSchemes);
						}
						if (oVerbCopyStyle != null)
						{
							oMenuService.RemoveVerb(oVerbCopyStyle);
						}
						if (oVerbPasteStyle != null)
						{
							oMenuService.RemoveVerb(oVerbPasteStyle);
						}
						if (oVerbLoadStyleTemplate != null)
						{
							oMenuService.RemoveVerb(oVerbLoadStyleTemplate);
						}
						if (oVerbSaveStyleTemplate != null)
						{
							oMenuService.RemoveVerb(oVerbSaveStyleTemplate);
						}

						// Verbs appear in the order they are added here, with the about verb last.
						oMenuService.AddVerb(m_VerbCaptions);
						oMenuService.AddVerb(m_VerbTitles);
						oMenuService.AddVerb(m_VerbBackgrounds);
						oMenuService.AddVerb(m_VerbMisc);
						oMenuService.AddVerb(m_VerbAboutBox);
						return;
					}
					catch (Exception ex)
					{
						System.Diagnostics.Debug.WriteLine(ex.ToString());
					}
				}
				// oControl is null when the primary selection is not a Control. A Form is excluded
				// from EndInit but still gets verbs further down.
				Control oControl = m_SelectionService.PrimarySelection as Control;
				if (oControl != null && !(oControl is Form))
				{
					// The primary control gets EndInit first and again from the loop when it is
					// also among the selected components. Every other selected control is then
					// re-initialized as well.
					m_Extender.EndInit(oControl, true);
					foreach (object oItem in m_SelectionService.GetSelectedComponents())
					{
						if (oItem != null && oItem is Control)
						{
							m_Extender.EndInit((Control)oItem, true);
							// Invalidating the parent makes the container repaint, so anything the
							// extender draws around the control is refreshed.
							if (((Control)oItem).Parent != null)
								((Control)oItem).Parent.Invalidate();
						}
					}
				}
				try
				{
					// The forms get oControl even when it is null, so the editors clear when
					// nothing usable is selected, and each form gets the full selected-component
					// collection.
					m_DesignerCaptionForm.SelectedControl = oControl;
					m_DesignerCaptionForm.Selection = m_SelectionService.GetSelectedComponents();
					m_DesignerBackgroundForm.SelectedControl = oControl;
					m_DesignerBackgroundForm.Selection = m_SelectionService.GetSelectedComponents();
					m_DesignerTitleForm.SelectedControl = oControl;
					m_DesignerTitleForm.Selection = m_SelectionService.GetSelectedComponents();
					m_DesignerMiscForm.SelectedControl = oControl;
					m_DesignerMiscForm.Selection = m_SelectionService.GetSelectedComponents();
					IMenuCommandService oMenuService = (IMenuCommandService)GetService(typeof(IMenuCommandService));
					DesignerVerb oVerbAboutBox = null;
					DesignerVerb oVerbCaptions = null;
					DesignerVerb oVerbTitles = null;
					DesignerVerb oVerbBackgrounds = null;
					DesignerVerb oVerbMisc = null;
					DesignerVerb oVerbColorSchemes = null;
					DesignerVerb oVerbCopyStyle = null;
					DesignerVerb oVerbPasteStyle = null;
					DesignerVerb oVerbSaveStyleTemplate = null;
					DesignerVerb oVerbLoadStyleTemplate = null;
					foreach (DesignerVerb oVerb in oMenuService.Verbs)
					{
						// This branch also matches the about verb by text, since the extender
						// branch may have added one.
						if (oVerb.Text == m_VerbAboutBoxText)
						{
							oVerbAboutBox = oVerb;
						}
						if (oVerb.Text == m_VerbCaptionsText)
						{
							oVerbCaptions = oVerb;
						}
						if (oVerb.Text == m_VerbTitlesTextText)
						{
							oVerbTitles = oVerb;
						}
						if (oVerb.Text == m_VerbBackgroundsText)
						{
							oVerbBackgrounds = oVerb;
						}
						if (oVerb.Text == m_VerbMiscText)
						{
							oVerbMisc = oVerb;
						}
						if (oVerb.Text == m_VerbColorSchemesText)
						{
							oVerbColorSchemes = oVerb;
						}
						if (oVerb.Text == m_VerbCopyStyleText)
						{
							oVerbCopyStyle = oVerb;
						}
						if (oVerb.Text == m_VerbPasteStyleText)
						{
							oVerbPasteStyle = oVerb;
						}
						if (oVerb.Text == m_VerbSaveStyleTemplateText)
						{
							oVerbSaveStyleTemplate = oVerb;
						}
						if (oVerb.Text == m_VerbLoadStyleTemplateText)
						{
							oVerbLoadStyleTemplate = oVerb;
						}
					}
					try
					{
						oMenuService.RemoveVerb(m_VerbAboutBox);
					}
					catch
					{
					}
					try
					{
						oMenuService.RemoveVerb(m_VerbCaptions);
					}
					catch
					{
					}
					try
					{
						oMenuService.RemoveVerb(m_VerbTitles);
					}
					catch
					{
					}
					try
					{
						oMenuService.RemoveVerb(m_VerbBackgrounds);
					}
					catch
					{
					}
					try
					{
						oMenuService.RemoveVerb(m_VerbMisc);
					}
					catch
					{
					}
					try
					{
						oMenuService.RemoveVerb(m_VerbColorSchemes);
					}
					catch
					{
					}
					try
					{
						oMenuService.RemoveVerb(m_VerbCopyStyle);
					}
					catch
					{
					}
					try
					{
						oMenuService.RemoveVerb(m_VerbPasteStyle);
					}
					catch
					{
					}
					try
					{
						oMenuService.RemoveVerb(m_VerbSaveStyleTemplate);
					}
					catch
					{
					}
					try
					{
						oMenuService.RemoveVerb(m_VerbLoadStyleTemplate);
					}
					catch
					{
					}
					if (oVerbAboutBox != null)
					{
						oMenuService.RemoveVerb(oVerbAboutBox);
					}
					if (oVerbCaptions != null)
					{
						oMenuService.RemoveVerb(oVerbCaptions);
					}
					if (oVerbTitles != null)
					{
						oMenuService.RemoveVerb(oVerbTitles);
					}
					if (oVerbBackgrounds != null)
					{
						oMenuService.RemoveVerb(oVerbBackgrounds);
					}
					if (oVerbMisc != null)
					{
						oMenuService.RemoveVerb(oVerbMisc);
					}
					if (oVerbColorSchemes != null)
					{
						oMenuService.RemoveVerb(oVerbColorSchemes);
					}
					if (oVerbCopyStyle != null)
					{
						oMenuService.RemoveVerb(oVerbCopyStyle);
					}
					if (oVerbPasteStyle != null)
					{
						oMenuService.RemoveVerb(oVerbPasteStyle);
					}
					if (oVerbLoadStyleTemplate != null)
					{
						oMenuService.RemoveVerb(oVerbLoadStyleTemplate);
					}
					if (oVerbSaveStyleTemplate != null)
					{
						oMenuService.RemoveVerb(oVerbSaveStyleTemplate);
					}

					// Verbs are added only for a Control, including a Form. For example, a Panel
					// is a ScrollableControl and gets six verbs (captions, titles, backgrounds,
					// misc, copy, paste), while a Button gets four. Color schemes, save and load
					// are never added here.
					if (m_SelectionService.PrimarySelection is Control && m_SelectionService.PrimarySelection != null)
					{
						//Add a visual style editor for this
						oMenuService.AddVerb(m_VerbCaptions);
						if (m_SelectionService.PrimarySelection is ScrollableControl)
						{
							oMenuService.AddVerb(m_VerbTitles);
							oMenuService.AddVerb(m_VerbBackgrounds);
						}
						oMenuService.AddVerb(m_VerbMisc);
						oMenuService.AddVerb(m_VerbCopyStyle);
						oMenuService.AddVerb(m_VerbPasteStyle);
					}
				}
				catch (Exception ex)
				{
					System.Diagnostics.Debug.WriteLine(ex.ToString());
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Serializes the primary control's styles into one text block and puts it on the
		/// clipboard. The parts are caption, then background and title for scrollable controls
		/// only, then hyperlink, required sign, flag and shadow. They are joined with "\n\r" and
		/// wrapped in SerializedStyle tags, and OnPasteStyle hands this whole text to every
		/// deserializer.
		/// </summary>
		public void OnCopyStyle(object sender, System.EventArgs e)
		{
			try
			{
				System.Windows.Forms.Control oControl = m_SelectionService.PrimarySelection as Control;
				// With no control selected nothing is copied and the clipboard keeps its previous
				// content.
				if (oControl == null)
				{
					return;
				}
				//Serialize ...
				string sSerializedStyle = CaptionStyleSerializer.Instance.Serialize(m_Extender.GetCaption(oControl).Style);
				if (oControl is ScrollableControl)
				{
					sSerializedStyle = sSerializedStyle + "\n\r" + BackgroundStyleSerializer.Instance.Serialize(m_Extender.GetBackground(oControl).Style);
					sSerializedStyle = sSerializedStyle + "\n\r" + TitleStyleSerializer.Instance.Serialize(m_Extender.GetTitle(oControl).Style);
				}
				sSerializedStyle = sSerializedStyle + "\n\r" + HyperlinkStyleSerializer.Instance.Serialize(m_Extender.GetHyperlink(oControl).Style);
				sSerializedStyle = sSerializedStyle + "\n\r" + RequiredSignStyleSerializer.Instance.Serialize(m_Extender.GetRequiredSign(oControl).Style);
				sSerializedStyle = sSerializedStyle + "\n\r" + FlagSerializer.Instance.Serialize(m_Extender.GetFlag(oControl));
				sSerializedStyle = sSerializedStyle + "\n\r" + ShadowSerializer.Instance.Serialize(m_Extender.GetShadow(oControl));
				sSerializedStyle = "<SerializedStyle>" + sSerializedStyle + "</SerializedStyle>";
				//write to the data object ...
				try
				{
					// Passing false leaves the data on the clipboard only while this process runs.
					// A clipboard failure is shown in a message box, while failures earlier in the
					// method are swallowed silently.
					Clipboard.SetDataObject(sSerializedStyle, false);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.ToString());
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Applies clipboard text to every selected control. Each of the seven deserializers
		/// receives the whole text, and a null result skips that part, so text without a shadow
		/// section leaves each control's shadow unchanged.
		/// </summary>
		public void OnPasteStyle(object sender, System.EventArgs e)
		{
			try
			{
				IDataObject oData = Clipboard.GetDataObject();
				//Is the data on the clipboard text?
				if (oData.GetDataPresent(DataFormats.Text))
				{
					// Yes, so go get it ...
					string sData = oData.GetData(DataFormats.Text) as string;
					CaptionStyle oCaptionStyle = CaptionStyleSerializer.Instance.Deserialize(sData);
					BackgroundStyle oBackgroundStyle = BackgroundStyleSerializer.Instance.Deserialize(sData);
					TitleStyle oTitleStyle = TitleStyleSerializer.Instance.Deserialize(sData);
					HyperlinkStyle oHyperlinkStyle = HyperlinkStyleSerializer.Instance.Deserialize(sData);
					RequiredSignStyle oRequiredSignStyle = RequiredSignStyleSerializer.Instance.Deserialize(sData);
					Flag oFlag = FlagSerializer.Instance.Deserialize(sData);
					Shadow oShadow = ShadowSerializer.Instance.Deserialize(sData);
					foreach (object oItem in m_SelectionService.GetSelectedComponents())
					{
						Control oControl = oItem as Control;
						if (oControl != null)
						{
							// Styles are copied into the extender's existing objects rather than
							// replaced. Background and title apply only to scrollable controls,
							// matching what OnCopyStyle writes.
							if (oCaptionStyle != null)
								m_Extender.GetCaption(oControl).Style.Copy(oCaptionStyle);
							if (oControl is ScrollableControl && oBackgroundStyle != null)
								m_Extender.GetBackground(oControl).Style.Copy(oBackgroundStyle);
							if (oControl is ScrollableControl && oTitleStyle != null)
								m_Extender.GetTitle(oControl).Style.Copy(oTitleStyle);
							if (oHyperlinkStyle != null)
								m_Extender.GetHyperlink(oControl).Style.Copy(oHyperlinkStyle);
							if (oRequiredSignStyle != null)
								m_Extender.GetRequiredSign(oControl).Style.Copy(oRequiredSignStyle);
							if (oFlag != null)
								m_Extender.GetFlag(oControl).Copy(oFlag);
							if (oShadow != null)
								m_Extender.GetShadow(oControl).Copy(oShadow);
						}
					}
				}
				// Runs even when the clipboard holds no text, so a change notification is raised
				// after every paste attempt.
				UpdateCode();
			}
			catch
			{
			}
		}
		public void OnSaveStyleTemplate(object sender, System.EventArgs e)
		{
		}
		public void OnLoadStyleTemplate(object sender, System.EventArgs e)
		{
		}


		/// <summary>
		/// Shows the about box modally, blocking the designer until it closes.
		/// </summary>
		public void OnVisualAbout(object sender, System.EventArgs e)
		{
			ObriRex.EntrySet.Extenders.Design.AboutBox oAbout = new ObriRex.EntrySet.Extenders.Design.AboutBox();
			oAbout.ShowDialog();
		}

		/// <summary>
		/// Raises changing and changed notifications for the extender's "Modifiers" property
		/// descriptor, so the host treats the extender as modified and re-serializes it. Style
		/// edits made through the extender's getters are not otherwise reported. Any exception is
		/// discarded.
		/// </summary>
		public void UpdateCode()
		{
			try
			{
				//Force the intellisense to refresh
				RaiseComponentChanging(System.ComponentModel.TypeDescriptor.GetProperties(m_Extender)["Modifiers"]);
				RaiseComponentChanged(System.ComponentModel.TypeDescriptor.GetProperties(m_Extender)["Modifiers"], null, null);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Cursor.Position is in screen coordinates, so the menu opens where the mouse is when the
		/// verb is invoked.
		/// </summary>
		public void OnColorSchemes(object sender, System.EventArgs e)
		{
			m_MenuSchemes.Show(Cursor.Position.X, Cursor.Position.Y);
		}

		/// <summary>
		/// Closes the color-scheme menu after one of its items is clicked.
		/// </summary>
		public void OnMenuSchemes(ActionMenuItem oItem)
		{
			m_MenuSchemes.Hide();
		}

		private void OnSilverColorScheme(object sender, System.EventArgs e)
		{

			Control oControl = m_SelectionService.PrimarySelection as Control;
			Theme oTheme = m_Extender.GetTheme(oControl);
			oTheme.BackColor = System.Drawing.Color.DarkGray;
			oTheme.ForeColor = System.Drawing.Color.LightGray;
			UpdateCode();

		}
		private void OnRoseColorScheme(object sender, System.EventArgs e)
		{
			Control oControl = m_SelectionService.PrimarySelection as Control;
			Theme oTheme = m_Extender.GetTheme(oControl);
			oTheme.BackColor = System.Drawing.Color.DarkRed;
			oTheme.ForeColor = System.Drawing.Color.Red;
			UpdateCode();

		}
		private void OnSunsetColorScheme(object sender, System.EventArgs e)
		{
			Control oControl = m_SelectionService.PrimarySelection as Control;
			Theme oTheme = m_Extender.GetTheme(oControl);
			oTheme.BackColor = System.Drawing.Color.DarkOrange;
			oTheme.ForeColor = System.Drawing.Color.Orange;
			UpdateCode();
		}
		/// <summary>
		/// Reloads the four editor forms from the current primary selection whenever the extender
		/// signals a style change.
		/// </summary>
		private void OnExtenderInvalidateStyle(object sender, System.EventArgs e)
		{
			try
			{
				// The flag makes a nested call that arrives while the forms are being updated
				// return at once. The finally block clears it even when setting a form throws.
				if (m_ExtenderInvalidateStyle)
				{
					return;
				}
				try
				{
					m_ExtenderInvalidateStyle = true;
					Control oControl = m_SelectionService.PrimarySelection as Control;
					m_DesignerCaptionForm.SelectedControl = oControl;
					m_DesignerBackgroundForm.SelectedControl = oControl;
					m_DesignerTitleForm.SelectedControl = oControl;
					m_DesignerMiscForm.SelectedControl = oControl;
				}
				catch
				{
				}
				finally
				{
					m_ExtenderInvalidateStyle = false;
				}
			}
			catch (System.Exception ex)
			{
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}


		/// <summary>
		/// Re-shows the shared caption form. The Hide then Show sequence brings it back even if it
		/// is already visible. On this designer's first call only, it is placed beside the design
		/// root: the first Form among the container's components, or failing that the first
		/// UserControl.
		/// </summary>
		public void OnVisualEditorCaptions(object sender, System.EventArgs e)
		{
			try
			{
				m_DesignerCaptionForm.Hide();
				m_DesignerCaptionForm.StartPosition = FormStartPosition.Manual;
				Control oFindControl = null;
				foreach (System.ComponentModel.Component item in m_Extender.Container.Components)
				{
					if (item is Form)
					{
						oFindControl = item as Form;
						break;
					}
				}
				if (oFindControl == null)
				{
					foreach (System.ComponentModel.Component item in m_Extender.Container.Components)
					{
						if (item is UserControl)
						{
							oFindControl = item as UserControl;
							break;
						}
					}
				}
				if (!m_DesignerCaptionFormShown)
				{
					// The root's Location is relative to its parent, so PointToScreen gives its
					// screen position, and the form goes 2 pixels past the root's right edge.
					Point oPoint = oFindControl.Parent.PointToScreen(oFindControl.Location);
					oPoint.Offset(oFindControl.Width + 2, 0);
					Rectangle oScreenRectangle = Screen.FromHandle(oFindControl.Handle).WorkingArea;
					// Example: a root at screen x 100 and width 800 puts the form at x 902. With a
					// form width of 300 and a working area width of 1280, 1202 fits and is kept.
					// With a root width of 1000, x 1102 would end at 1402, so x becomes 1280 - 2 -
					// 300 = 978.
					if ((oPoint.X + m_DesignerCaptionForm.Width) > oScreenRectangle.Width)
					{
						oPoint.X = oScreenRectangle.Width - 2 - m_DesignerCaptionForm.Width;
					}
					if (oPoint.Y < 2)
					{
						oPoint.Y = 2;
					}
					m_DesignerCaptionForm.Location = oPoint;
				}
				m_DesignerCaptionForm.Show();
				// Set after Show, so later calls leave the form wherever the user moved it. The
				// flag is per designer, so another designer instance positions the shared form
				// again on its own first call.
				m_DesignerCaptionFormShown = true;
			}
			catch (System.Exception ex)
			{
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
		/// <summary>
		/// Same placement and re-show steps as the caption editor, applied to the shared background
		/// form and its own first-show flag.
		/// </summary>
		public void OnVisualEditorBackgrounds(object sender, System.EventArgs e)
		{
			try
			{
				m_DesignerBackgroundForm.Hide();
				m_DesignerBackgroundForm.StartPosition = FormStartPosition.Manual;
				//Show the screen form near the designer if any ...
				Control oFindControl = null;
				foreach (System.ComponentModel.Component item in m_Extender.Container.Components)
				{
					if (item is Form)
					{
						oFindControl = item as Form;
						break;
					}
				}
				if (oFindControl == null)
				{
					foreach (System.ComponentModel.Component item in m_Extender.Container.Components)
					{
						if (item is UserControl)
						{
							oFindControl = item as UserControl;
							break;
						}
					}
				}
				if (!m_DesignerBackgroundFormShown)
				{
					Point oPoint = oFindControl.Parent.PointToScreen(oFindControl.Location);
					oPoint.Offset(oFindControl.Width + 2, 0);
					Rectangle oScreenRectangle = Screen.FromHandle(oFindControl.Handle).WorkingArea;
					if ((oPoint.X + m_DesignerBackgroundForm.Width) > oScreenRectangle.Width)
					{
						oPoint.X = oScreenRectangle.Width - 2 - m_DesignerBackgroundForm.Width;
					}
					if (oPoint.Y < 2)
					{
						oPoint.Y = 2;
					}
					m_DesignerBackgroundForm.Location = oPoint;
				}
				m_DesignerBackgroundForm.Show();
				m_DesignerBackgroundFormShown = true;
			}
			catch (System.Exception ex)
			{
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
		/// <summary>
		/// Same placement and re-show steps as the caption editor, applied to the shared title form
		/// and its own first-show flag.
		/// </summary>
		public void OnVisualEditorTitles(object sender, System.EventArgs e)
		{
			try
			{
				m_DesignerTitleForm.Hide();
				m_DesignerTitleForm.StartPosition = FormStartPosition.Manual;
				//Show the screen form near the designer if any ...
				Control oFindControl = null;
				foreach (System.ComponentModel.Component item in m_Extender.Container.Components)
				{
					if (item is Form)
					{
						oFindControl = item as Form;
						break;
					}
				}
				if (oFindControl == null)
				{
					foreach (System.ComponentModel.Component item in m_Extender.Container.Components)
					{
						if (item is UserControl)
						{
							oFindControl = item as UserControl;
							break;
						}
					}
				}
				if (!m_DesignerTitleFormShown)
				{
					Point oPoint = oFindControl.Parent.PointToScreen(oFindControl.Location);
					oPoint.Offset(oFindControl.Width + 2, 0);
					Rectangle oScreenRectangle = Screen.FromHandle(oFindControl.Handle).WorkingArea;
					if ((oPoint.X + m_DesignerTitleForm.Width) > oScreenRectangle.Width)
					{
						oPoint.X = oScreenRectangle.Width - 2 - m_DesignerTitleForm.Width;
					}
					if (oPoint.Y < 2)
					{
						oPoint.Y = 2;
					}
					m_DesignerTitleForm.Location = oPoint;
				}
				m_DesignerTitleForm.Show();
				m_DesignerTitleFormShown = true;
			}
			catch (System.Exception ex)
			{
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
		/// <summary>
		/// Same placement and re-show steps as the caption editor, applied to the shared misc form
		/// and its own first-show flag.
		/// </summary>
		public void OnVisualEditorMisc(object sender, System.EventArgs e)
		{
			try
			{
				m_DesignerMiscForm.Hide();
				m_DesignerMiscForm.StartPosition = FormStartPosition.Manual;
				//Show the screen form near the designer if any ...
				Control oFindControl = null;
				foreach (System.ComponentModel.Component item in m_Extender.Container.Components)
				{
					if (item is Form)
					{
						oFindControl = item as Form;
						break;
					}
				}
				if (oFindControl == null)
				{
					foreach (System.ComponentModel.Component item in m_Extender.Container.Components)
					{
						if (item is UserControl)
						{
							oFindControl = item as UserControl;
							break;
						}
					}
				}
				if (!m_DesignerMiscFormShown)
				{
					Point oPoint = oFindControl.Parent.PointToScreen(oFindControl.Location);
					oPoint.Offset(oFindControl.Width + 2, 0);
					Rectangle oScreenRectangle = Screen.FromHandle(oFindControl.Handle).WorkingArea;
					if ((oPoint.X + m_DesignerMiscForm.Width) > oScreenRectangle.Width)
					{
						oPoint.X = oScreenRectangle.Width - 2 - m_DesignerMiscForm.Width;
					}
					if (oPoint.Y < 2)
					{
						oPoint.Y = 2;
					}
					m_DesignerMiscForm.Location = oPoint;
				}
				m_DesignerMiscForm.Show();
				m_DesignerMiscFormShown = true;
			}
			catch (System.Exception ex)
			{
				System.Diagnostics.Debug.WriteLine(ex.ToString());
			}
		}
		/// <summary>
		/// Supplies the verb list the host asks for. When m_License is null and m_EvalEnd is true,
		/// it returns a new collection holding only a fresh about verb. Otherwise it strips this
		/// designer's verbs from the base collection and appends captions, titles, backgrounds,
		/// misc and about. Any exception returns base.Verbs unchanged.
		/// </summary>
		public override System.ComponentModel.Design.DesignerVerbCollection Verbs
		{
			get
			{
				try
				{
					// Check if license info is valid
					if (VisualExtender.VisualExtender.m_License == null && VisualExtender.VisualExtender.m_EvalEnd)
					{
						// Show only about box
						System.ComponentModel.Design.DesignerVerbCollection myVerbsEval = new System.ComponentModel.Design.DesignerVerbCollection();
						myVerbsEval.Add(new System.ComponentModel.Design.DesignerVerb(m_VerbAboutBoxText, new System.EventHandler(OnVisualAbout)));
						return myVerbsEval;
					}

					System.ComponentModel.Design.DesignerVerbCollection myVerbs = base.Verbs;
					try
					{
						DesignerVerb oVerbCaptions = null;
						DesignerVerb oVerbTitles = null;
						DesignerVerb oVerbBackgrounds = null;
						DesignerVerb oVerbMisc = null;
						DesignerVerb oVerbColorSchemes = null;
						DesignerVerb oVerbCopyStyle = null;
						DesignerVerb oVerbPasteStyle = null;
						DesignerVerb oVerbSaveStyleTemplate = null;
						DesignerVerb oVerbLoadStyleTemplate = null;
						// Color schemes, copy, paste, save and load are removed here only through
						// these text matches, since only the captions, titles, backgrounds, misc
						// and about instances are removed directly below.
						foreach (DesignerVerb oVerb in myVerbs)
						{
							if (oVerb.Text == m_VerbCaptionsText)
							{
								oVerbCaptions = oVerb;
							}
							if (oVerb.Text == m_VerbTitlesTextText)
							{
								oVerbTitles = oVerb;
							}
							if (oVerb.Text == m_VerbBackgroundsText)
							{
								oVerbBackgrounds = oVerb;
							}
							if (oVerb.Text == m_VerbMiscText)
							{
								oVerbMisc = oVerb;
							}
							if (oVerb.Text == m_VerbColorSchemesText)
							{
								oVerbColorSchemes = oVerb;
							}
							if (oVerb.Text == m_VerbCopyStyleText)
							{
								oVerbCopyStyle = oVerb;
							}
							if (oVerb.Text == m_VerbPasteStyleText)
							{
								oVerbPasteStyle = oVerb;
							}
							if (oVerb.Text == m_VerbSaveStyleTemplateText)
							{
								oVerbSaveStyleTemplate = oVerb;
							}
							if (oVerb.Text == m_VerbLoadStyleTemplateText)
							{
								oVerbLoadStyleTemplate = oVerb;
							}
						}
						try
						{
							myVerbs.Remove(m_VerbCaptions);
						}
						catch
						{
						}
						try
						{
							myVerbs.Remove(m_VerbTitles);
						}
						catch
						{
						}
						try
						{
							myVerbs.Remove(m_VerbBackgrounds);
						}
						catch
						{
						}
						try
						{
							myVerbs.Remove(m_VerbMisc);
						}
						catch
						{
						}
						try
						{
							myVerbs.Remove(m_VerbAboutBox);
						}
						catch
						{
						}
						if (oVerbCaptions != null)
						{
							myVerbs.Remove(oVerbCaptions);
						}
						if (oVerbTitles != null)
						{
							myVerbs.Remove(oVerbTitles);
						}
						if (oVerbBackgrounds != null)
						{
							myVerbs.Remove(oVerbBackgrounds);
						}
						if (oVerbMisc != null)
						{
							myVerbs.Remove(oVerbMisc);
						}
						if (oVerbColorSchemes != null)
						{
							myVerbs.Remove(oVerbColorSchemes);
						}
						if (oVerbCopyStyle != null)
						{
							myVerbs.Remove(oVerbCopyStyle);
						}
						if (oVerbPasteStyle != null)
						{
							myVerbs.Remove(oVerbPasteStyle);
						}
						if (oVerbLoadStyleTemplate != null)
						{
							myVerbs.Remove(oVerbLoadStyleTemplate);
						}
						if (oVerbSaveStyleTemplate != null)
						{
							myVerbs.Remove(oVerbSaveStyleTemplate);
						}

						// These five are always returned for the extender itself, whatever control
						// is selected. OnSelectionServiceChanged adjusts the menu command service
						// separately when the selection changes.
						myVerbs.Add(m_VerbCaptions);
						myVerbs.Add(m_VerbTitles);
						myVerbs.Add(m_VerbBackgrounds);
						myVerbs.Add(m_VerbMisc);
						myVerbs.Add(m_VerbAboutBox);
					}
					catch
					{
					}
					return myVerbs;
				}
				catch
				{
					return base.Verbs;
				}	
			}
		}
	}
}
