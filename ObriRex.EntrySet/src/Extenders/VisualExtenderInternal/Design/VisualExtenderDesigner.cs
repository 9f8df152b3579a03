/*
 * Supplies design-time support for the visual extender component. It adds context-menu verbs that
 * open four editor forms for captions, titles, backgrounds and misc settings, copy or paste a
 * control's style through the clipboard as text, and show an about dialog. Initialize hooks the
 * extender's InvalidateStyle event and the selection service, builds the verbs and the color
 * scheme menu, and points the static editor forms at this designer. Each selection change feeds
 * the selected control or extender into those forms and rebuilds the menu command service's verbs
 * to suit it. The Verbs property and Dispose apply the same remove-then-add or remove-only verb
 * cleanup. Style edits reach generated code through UpdateCode, which reports a change on the
 * extender's Modifiers property.
 */
using System;
using System.ComponentModel.Design;
using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Design;
using ObriRex.EntrySet.Extenders.VisualExtender;
using ObriRex.EntrySet.Extenders.VisualExtenderInternal;
using ObriRex.EntrySet.Extenders.VisualExtender.Serialization;
using ObriRex.EntrySet.Controls.Design;

namespace ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design
{
	using Theme = ObriRex.EntrySet.Extenders.VisualExtender.Theme;
	using Shadow = ObriRex.EntrySet.Extenders.VisualExtender.Shadow;
	/// <summary>
	/// Hidden from the toolbox and from the design surface, so it is only reached as the designer
	/// of the extender component, never placed by itself.
	/// </summary>
	[Serializable, System.ComponentModel.DesignTimeVisible(false), 
	System.ComponentModel.ToolboxItem(false)]
	internal class VisualExtenderDesigner : System.ComponentModel.Design.ComponentDesigner
	{
		#region Declarations
		public VisualExtenderDesigner()
		{
		}

		/// <summary>
		/// Static, so it is shared by every designer instance in the process. Initialize removes an
		/// extender before adding it, so each extender appears once and moves to the end when it is
		/// initialized again; Dispose takes it out.
		/// </summary>
		internal static System.Collections.ArrayList ExtendersPool= new System.Collections.ArrayList();

		/// <summary>
		/// These captions are both the menu text and the keys that Dispose,
		/// OnSelectionServiceChanged and Verbs use to find verbs by their Text. Changing one string
		/// changes which existing verbs those loops match.
		/// </summary>
		private const string m_VerbCaptionsText									= "VisualExtender: Captions";
		private const string m_VerbTitlesTextText								= "VisualExtender: Titles";
		private const string m_VerbBackgroundsText								= "VisualExtender: Backgrounds";
		private const string m_VerbMiscText										= "VisualExtender: Misc";
		private const string m_VerbColorSchemesText								= "VisualExtender: Color Schemes";
		private const string m_VerbCopyStyleText								= "VisualExtender: Copy style";
		private const string m_VerbPasteStyleText								= "VisualExtender: Paste style";
		private const string m_VerbSaveStyleTemplateText						= "VisualExtender: Save style template";
		private const string m_VerbLoadStyleTemplateText						= "VisualExtender: Load style template";
		private const string m_VerbAboutBoxText									= "VisualExtender: About .NET WinForms Suite";
		#endregion
		#region New Design Verbs
		/// <summary>
		/// Created in Initialize and bound to this designer's handlers. They stay null if
		/// Initialize returns early or fails before the verb block; the RemoveVerb calls on them
		/// are each wrapped in try for that reason.
		/// </summary>
		private System.ComponentModel.Design.DesignerVerb m_VerbAboutBox		= null;
		private System.ComponentModel.Design.DesignerVerb m_VerbCaptions		= null;
		private System.ComponentModel.Design.DesignerVerb m_VerbTitles			= null;
		private System.ComponentModel.Design.DesignerVerb m_VerbBackgrounds		= null;
		private System.ComponentModel.Design.DesignerVerb m_VerbMisc			= null;
		private System.ComponentModel.Design.DesignerVerb m_VerbColorSchemes	= null;
		private System.ComponentModel.Design.DesignerVerb m_VerbCopyStyle		= null;
		private System.ComponentModel.Design.DesignerVerb m_VerbPasteStyle		= null;
		private System.ComponentModel.Design.DesignerVerb m_VerbSaveStyleTemplate= null;
		private System.ComponentModel.Design.DesignerVerb m_VerbLoadStyleTemplate= null;
		#endregion
		#region Embedded Resources Stream Retrieval
		/// <summary>
		/// Builds the full manifest name by prefixing the given name with a fixed namespace path,
		/// then opens it from the assembly that holds this designer. Any exception during the
		/// lookup is swallowed and turned into a null return, so callers must check for null.
		/// </summary>
		public static System.IO.Stream GetResourceStream(string resourceName)
		{
			try
			{
				System.Reflection.Assembly oAssembly= System.Reflection.Assembly.GetAssembly(typeof(VisualExtenderDesigner));
				return oAssembly.GetManifestResourceStream("ObriRex.EntrySet.Extenders.VisualExtender.Design.Img." + resourceName);
			}
			catch
			{
				return null;
			}
		}
		#endregion
		#region Common Variables
		/// <summary>
		/// Static, and set in Initialize to the extender's HostingForm, so it holds the hosting
		/// form of whichever designer was initialized last.
		/// </summary>
		internal  static System.Windows.Forms.Control Form;
		private ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender m_Extender= null;
		/// <summary>
		/// The four editor forms are static: one set is created when the type is first used and is
		/// shared by every designer instance. Initialize reassigns their Designer property, so they
		/// report back to the most recently initialized designer.
		/// </summary>
		internal  static VisualExtenderDesignerCaptionForm m_DesignerCaptionForm	= new VisualExtenderDesignerCaptionForm();
		internal  static VisualExtenderDesignerBackgroundForm m_DesignerBackgroundForm= new VisualExtenderDesignerBackgroundForm();
		internal  static VisualExtenderDesignerTitleForm m_DesignerTitleForm	= new VisualExtenderDesignerTitleForm();
		internal  static VisualExtenderDesignerThemeForm m_DesignerMiscForm		= new VisualExtenderDesignerThemeForm();

		/// <summary>
		/// Per-designer flags. Once a form has been shown from this designer, its screen location
		/// is no longer recomputed, so a position the user chose is kept on later shows.
		/// </summary>
		private bool m_DesignerCaptionFormShown		= false;
		private bool m_DesignerBackgroundFormShown	= false;
		private bool m_DesignerTitleFormShown		= false;
		private bool m_DesignerMiscFormShown		= false;

		private System.ComponentModel.Design.ISelectionService m_SelectionService;
		/// <summary>
		/// Re-entrancy guard for OnExtenderInvalidateStyle: it is true only while that handler is
		/// pushing the selection into the editor forms.
		/// </summary>
		private bool m_ExtenderInvalidateStyle		= false;
		/// <summary>
		/// Popup menu listing the color schemes; it is filled in Initialize and shown by
		/// OnColorSchemes at the cursor.
		/// </summary>
		private ActionMenuNative m_MenuSchemes		= new ActionMenuNative();
		#endregion
		#region Initialization Implementation

		public override void Initialize(System.ComponentModel.IComponent component)
		{
			try
			{
				// The base call runs first so that GetService can reach the designer host's
				// services in the steps below.
				base.Initialize(component);
				#region VisualExtender Attaching

				// The as cast gives null for any other component type. The event subscription
				// below would then throw, and the inner catch would skip all remaining setup.
				m_Extender= component as ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender;

				// *******  
				// Prevent execution of the visual stuff if the .eval is over ...
				// *******

				if(RuntimeEngine.EvalEnd== true)
				{
					// On this early return no events, verbs, forms or menu are set up. Dispose
					// then has only null verbs to remove, and the Verbs property takes its own
					// RuntimeEngine.EvalEnd branch.
					return;
				}

				try
				{
					m_Extender.InvalidateStyle += new EventHandler(this.OnExtenderInvalidateStyle);
					#region Pool
					// Removing before adding keeps one entry per extender when the same extender
					// is initialized again, for example after a designer reload.
					if(ExtendersPool.Contains(m_Extender)== true)
					{
						ExtendersPool.Remove(m_Extender);
					}
					ExtendersPool.Add(m_Extender);
					#endregion
					#region Selection Service
					// If the host offers no selection service, the subscription on the next line
					// throws and the rest of this block is skipped by the empty catch.
					m_SelectionService=(System.ComponentModel.Design.ISelectionService)GetService(typeof(System.ComponentModel.Design.ISelectionService));
					m_SelectionService.SelectionChanged += new EventHandler(OnSelectionServiceChanged);
					#endregion
					#region Designer Verbs
					// Each verb is bound to this designer instance's handler; the verbs are added
					// to the menu service later, in OnSelectionServiceChanged.
					m_VerbCaptions		= new System.ComponentModel.Design.DesignerVerb(m_VerbCaptionsText, new EventHandler(OnVisualEditorCaptions));
					m_VerbTitles		= new System.ComponentModel.Design.DesignerVerb(m_VerbTitlesTextText, new EventHandler(OnVisualEditorTitles));
					m_VerbBackgrounds	= new System.ComponentModel.Design.DesignerVerb(m_VerbBackgroundsText, new EventHandler(OnVisualEditorBackgrounds));
					m_VerbMisc			= new System.ComponentModel.Design.DesignerVerb(m_VerbMiscText, new EventHandler(OnVisualEditorMisc));
					m_VerbColorSchemes	= new System.ComponentModel.Design.DesignerVerb(m_VerbColorSchemesText, new EventHandler(OnColorSchemes));
					m_VerbCopyStyle		= new System.ComponentModel.Design.DesignerVerb(m_VerbCopyStyleText, new EventHandler(OnCopyStyle));
					m_VerbPasteStyle	= new System.ComponentModel.Design.DesignerVerb(m_VerbPasteStyleText, new EventHandler(OnPasteStyle));
					m_VerbSaveStyleTemplate	= new System.ComponentModel.Design.DesignerVerb(m_VerbSaveStyleTemplateText, new EventHandler(OnSaveStyleTemplate));
					m_VerbLoadStyleTemplate	= new System.ComponentModel.Design.DesignerVerb(m_VerbLoadStyleTemplateText, new EventHandler(OnLoadStyleTemplate));
					m_VerbAboutBox		= new System.ComponentModel.Design.DesignerVerb(m_VerbAboutBoxText, new EventHandler(OnVisualAbout));
					#endregion
					#region Designer Forms
					#region CaptionForm
					// Only the caption form receives the selection service; all four forms get a
					// back reference to this designer.
					m_DesignerCaptionForm.SelectionService	= m_SelectionService;
					m_DesignerCaptionForm.Designer			= this;
					#endregion
					#region BackgroundForm
					m_DesignerBackgroundForm.Designer		= this;
					#endregion
					#region TitleForm
					m_DesignerTitleForm.Designer			= this;
					#endregion
					#region MiscForm
					m_DesignerMiscForm.Designer				= this;

					#endregion

					#endregion
					#region Color Schemes Menu
					// Read from the extender and stored in the static Form field, overwriting the
					// value left by any earlier designer.
					Form= m_Extender.HostingForm;

					// Fixed popup width of 170 pixels for the color schemes menu.
					m_MenuSchemes.Width				= 170;

					m_MenuSchemes.Title				= "ColorSchemes Menu";
					#region Schemes
					// The single "Schemes" group is expanded so that its eight scheme names are
					// visible as soon as the menu opens.
					ActionMenuGroup oGroup			= m_MenuSchemes.AddMenuGroup("Schemes");
					oGroup.Expanded					= true;

					// The items are added by display text only; a click reaches OnMenuSchemes with
					// the clicked ActionMenuItem.
					m_MenuSchemes.AddMenuItem(oGroup, "Forest");
					m_MenuSchemes.AddMenuItem(oGroup, "Gold");
					m_MenuSchemes.AddMenuItem(oGroup, "Ocean");
					m_MenuSchemes.AddMenuItem(oGroup, "Rose");
					m_MenuSchemes.AddMenuItem(oGroup, "Silver");
					m_MenuSchemes.AddMenuItem(oGroup, "Sky");
					m_MenuSchemes.AddMenuItem(oGroup, "Sunset");
					m_MenuSchemes.AddMenuItem(oGroup, "Wood");
					#endregion
					// Subscribing last means the click handler is attached only after the group
					// and all eight items exist.
					m_MenuSchemes.ItemClick				+= new ActionMenuNative.ItemClickEventHandler(this.OnMenuSchemes);
					#endregion

				}
				catch
				{
				}
				#endregion
			}
			catch
			{
			}
		}
		#endregion
		#region Disposing Implementation
		protected override void Dispose(bool disposing)
		{
			try
			{
				#region Pool
				try
				{
					// Wrapped in its own try so that a failure here does not stop the verb cleanup
					// below.
					ExtendersPool.Remove(m_Extender);
				}
				catch
				{}
				#endregion
				#region Selection Service
				// The selection service can be null when Initialize returned early, so the handler
				// is removed only when there is a service to remove it from.
				if(m_SelectionService != null)
				{
					m_SelectionService.SelectionChanged -= new EventHandler(OnSelectionServiceChanged);
				}
				#endregion
				#region Clear old Menu Verbs
				// Removal from the menu service is skipped when the host offers no
				// IMenuCommandService.
				System.ComponentModel.Design.IMenuCommandService oService		= (System.ComponentModel.Design.IMenuCommandService)GetService(typeof(System.ComponentModel.Design.IMenuCommandService));

				if(oService!=null)
				{
					System.ComponentModel.Design.DesignerVerb oDesignerVerb1			= null;
					System.ComponentModel.Design.DesignerVerb oDesignerVerb2			= null;
					System.ComponentModel.Design.DesignerVerb oDesignerVerb3			= null;
					System.ComponentModel.Design.DesignerVerb oDesignerVerb4			= null;
					System.ComponentModel.Design.DesignerVerb oDesignerVerb5			= null;
					System.ComponentModel.Design.DesignerVerb oDesignerVerb6			= null;
					System.ComponentModel.Design.DesignerVerb oDesignerVerb7			= null;
					System.ComponentModel.Design.DesignerVerb oDesignerVerb8			= null;
					System.ComponentModel.Design.DesignerVerb oDesignerVerb9			= null;

					// Finds, by caption, any verb in the service that matches one of the nine
					// captions. This catches matching verbs whichever object added them, not just
					// this designer's own instances. When two verbs share a caption, the last one
					// found wins.
					foreach (System.ComponentModel.Design.DesignerVerb oVerb in oService.Verbs)
					{
						if(oVerb.Text==m_VerbCaptionsText)
						{
							oDesignerVerb1			= oVerb;
						}
						if(oVerb.Text==m_VerbTitlesTextText)
						{
							oDesignerVerb2			= oVerb;
						}
						if(oVerb.Text==m_VerbBackgroundsText)
						{
							oDesignerVerb3			= oVerb;
						}
						if(oVerb.Text==m_VerbMiscText)
						{
							oDesignerVerb4			= oVerb;
						}
						if(oVerb.Text==m_VerbColorSchemesText)
						{
							oDesignerVerb5			= oVerb;
						}
						if(oVerb.Text==m_VerbCopyStyleText)
						{
							oDesignerVerb6			= oVerb;
						}
						if(oVerb.Text==m_VerbPasteStyleText)
						{
							oDesignerVerb7			= oVerb;
						}
						if(oVerb.Text==m_VerbSaveStyleTemplateText)
						{
							oDesignerVerb8			= oVerb;
						}
						if(oVerb.Text==m_VerbLoadStyleTemplateText)
						{
							oDesignerVerb9			= oVerb;
						}
					}
				
					// This designer's own verb instances are removed first, each in its own try,
					// so that a verb which was never added, or is null, cannot stop the others
					// from being removed.
					try
					{
						oService.RemoveVerb(m_VerbCaptions);		
					}
					catch
					{}
					try
					{
						oService.RemoveVerb(m_VerbTitles);		
					}
					catch
					{}
					try
					{
						oService.RemoveVerb(m_VerbBackgrounds);		
					}
					catch
					{}
					try
					{
						oService.RemoveVerb(m_VerbMisc);		
					}
					catch
					{}
					try
					{
						oService.RemoveVerb(m_VerbColorSchemes);		
					}
					catch
					{}
					try
					{
						oService.RemoveVerb(m_VerbCopyStyle);		
					}
					catch
					{}
					try
					{
						oService.RemoveVerb(m_VerbPasteStyle);		
					}
					catch
					{}

					try
					{
						oService.RemoveVerb(m_VerbSaveStyleTemplate);		
					}
					catch
					{}
					try
					{
						oService.RemoveVerb(m_VerbLoadStyleTemplate);		
					}
					catch
					{}

					// Then the verbs found by caption are removed. These can be the same objects
					// as above, or verbs with the same text added by another designer.
					if(oDesignerVerb1!=null)
					{
						oService.RemoveVerb(oDesignerVerb1);
					}
					if(oDesignerVerb2!=null)
					{
						oService.RemoveVerb(oDesignerVerb2);
					}
					if(oDesignerVerb3!=null)
					{
						oService.RemoveVerb(oDesignerVerb3);
					}
					if(oDesignerVerb4!=null)
					{
						oService.RemoveVerb(oDesignerVerb4);
					}
					if(oDesignerVerb5!=null)
					{
						oService.RemoveVerb(oDesignerVerb5);
					}
					if(oDesignerVerb6!=null)
					{
						oService.RemoveVerb(oDesignerVerb6);
					}
					if(oDesignerVerb7!=null)
					{
						oService.RemoveVerb(oDesignerVerb7);
					}
					if(oDesignerVerb9!=null)
					{
						oService.RemoveVerb(oDesignerVerb9);
					}
					if(oDesignerVerb8!=null)
					{
						oService.RemoveVerb(oDesignerVerb8);
					}
								
				}
				#endregion
				// The base dispose runs after the cleanup, since the cleanup still needs
				// GetService.
				base.Dispose(disposing);
			}
			catch
			{
			}
		}
		#endregion
		#region Visual Editor Implementation
		/// <summary>
		/// Called on every selection change in the designer. It takes one of two paths: extender
		/// selected, or anything else. Both paths feed the four editor forms and rebuild the verbs
		/// in the menu command service.
		/// </summary>
		public void OnSelectionServiceChanged(object sender, EventArgs e)
		{
			try
			{
					#region Clear old Selection
					// When the extender itself is selected, the forms are told about it and their
					// control selection is cleared. The menu then offers the four editor verbs and
					// the about verb, and the method returns.
					if(m_SelectionService.PrimarySelection is ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender)
					{
						try
						{
							#region Selection the extender itself
							// SelectedControl and Selection are set to null on every form, so none
							// of them keeps editing a previously selected control.
							m_DesignerCaptionForm.SelectedControl			= null;
							m_DesignerCaptionForm.SelectedExtender			= m_SelectionService.PrimarySelection as ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender;
							m_DesignerCaptionForm.Selection					= null;
							m_DesignerBackgroundForm.SelectedControl		= null;
							m_DesignerBackgroundForm.SelectedExtender		= m_SelectionService.PrimarySelection as ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender;
							m_DesignerBackgroundForm.Selection				= null;
							m_DesignerTitleForm.SelectedControl				= null;
							m_DesignerTitleForm.SelectedExtender			= m_SelectionService.PrimarySelection as ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender;
							m_DesignerTitleForm.Selection					= null;
							m_DesignerMiscForm.SelectedControl				= null;
							m_DesignerMiscForm.SelectedExtender				= m_SelectionService.PrimarySelection as ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender;
							m_DesignerMiscForm.Selection					= null;
							#endregion
							#region Refresh Menu
							// The same find-by-caption and remove pattern as in Dispose, so the
							// service holds no stale verbs before the extender verbs are added
							// back.
							System.ComponentModel.Design.IMenuCommandService oService		= (System.ComponentModel.Design.IMenuCommandService)GetService(typeof(System.ComponentModel.Design.IMenuCommandService));

							System.ComponentModel.Design.DesignerVerb oDesignerVerb1			= null;
							System.ComponentModel.Design.DesignerVerb oDesignerVerb2			= null;
							System.ComponentModel.Design.DesignerVerb oDesignerVerb3			= null;
							System.ComponentModel.Design.DesignerVerb oDesignerVerb4			= null;
							System.ComponentModel.Design.DesignerVerb oDesignerVerb5			= null;
							System.ComponentModel.Design.DesignerVerb oDesignerVerb6			= null;
							System.ComponentModel.Design.DesignerVerb oDesignerVerb7			= null;
							System.ComponentModel.Design.DesignerVerb oDesignerVerb8			= null;
							System.ComponentModel.Design.DesignerVerb oDesignerVerb9			= null;

							// Matches nine captions, not including the about caption. The about
							// verb is removed only through the stored instance on the next try.
							foreach (System.ComponentModel.Design.DesignerVerb oVerb in oService.Verbs)
							{
								if(oVerb.Text==m_VerbCaptionsText)
								{
									oDesignerVerb1			= oVerb;
								}
								if(oVerb.Text==m_VerbTitlesTextText)
								{
									oDesignerVerb2			= oVerb;
								}
								if(oVerb.Text==m_VerbBackgroundsText)
								{
									oDesignerVerb3			= oVerb;
								}
								if(oVerb.Text==m_VerbMiscText)
								{
									oDesignerVerb4			= oVerb;
								}
								if(oVerb.Text==m_VerbColorSchemesText)
								{
									oDesignerVerb5			= oVerb;
								}
								if(oVerb.Text==m_VerbCopyStyleText)
								{
									oDesignerVerb6			= oVerb;
								}
								if(oVerb.Text==m_VerbPasteStyleText)
								{
									oDesignerVerb7			= oVerb;
								}
								if(oVerb.Text==m_VerbSaveStyleTemplateText)
								{
									oDesignerVerb8			= oVerb;
								}
								if(oVerb.Text==m_VerbLoadStyleTemplateText)
								{
									oDesignerVerb9			= oVerb;
								}
							}
				
							try
							{
								oService.RemoveVerb(m_VerbAboutBox);		
							}
							catch
							{}
							try
							{
								oService.RemoveVerb(m_VerbCaptions);		
							}
							catch
							{}
							try
							{
								oService.RemoveVerb(m_VerbTitles);		
							}
							catch
							{}
							try
							{
								oService.RemoveVerb(m_VerbBackgrounds);		
							}
							catch
							{}
							try
							{
								oService.RemoveVerb(m_VerbMisc);		
							}
							catch
							{}
							try
							{
								oService.RemoveVerb(m_VerbColorSchemes);		
							}
							catch
							{}
							try
							{
								oService.RemoveVerb(m_VerbCopyStyle);		
							}
							catch
							{}
							try
							{
								oService.RemoveVerb(m_VerbPasteStyle);		
							}
							catch
							{}

							try
							{
								oService.RemoveVerb(m_VerbSaveStyleTemplate);		
							}
							catch
							{}
							try
							{
								oService.RemoveVerb(m_VerbLoadStyleTemplate);		
							}
							catch
							{}
							if(oDesignerVerb1!=null)
							{
								oService.RemoveVerb(oDesignerVerb1);
							}
							if(oDesignerVerb2!=null)
							{
								oService.RemoveVerb(oDesignerVerb2);
							}
							if(oDesignerVerb3!=null)
							{
								oService.RemoveVerb(oDesignerVerb3);
							}
							if(oDesignerVerb4!=null)
							{
								oService.RemoveVerb(oDesignerVerb4);
							}
							if(oDesignerVerb5!=null)
							{
								oService.RemoveVerb(oDesignerVerb5);
							}
							if(oDesignerVerb6!=null)
							{
								oService.RemoveVerb(oDesignerVerb6);
							}
							if(oDesignerVerb7!=null)
							{
								oService.RemoveVerb(oDesignerVerb7);
							}
							if(oDesignerVerb9!=null)
							{
								oService.RemoveVerb(oDesignerVerb9);
							}
							if(oDesignerVerb8!=null)
							{
								oService.RemoveVerb(oDesignerVerb8);
							}
							
							// In extender mode, Color Schemes, Copy, Paste and the template verbs
							// are left out of the menu.
							oService.AddVerb(m_VerbCaptions);
							oService.AddVerb(m_VerbTitles);
							oService.AddVerb(m_VerbBackgrounds);
							oService.AddVerb(m_VerbMisc);

							
							oService.AddVerb(m_VerbAboutBox);

							#endregion
							// The return skips the control path below. It is reached only if the
							// menu refresh did not throw.
							return;

						}
						catch(System.Exception oException)
						{
							// On an exception the message is shown and execution falls through to
							// the control path, which then refreshes the verbs for the current
							// selection instead.
							System.Windows.Forms.MessageBox.Show(oException.ToString());
						}
					}
					#endregion

					try
					{
						// Null when the primary selection is not a WinForms control. The forms
						// still receive this null and the raw selection further down.
						System.Windows.Forms.Control oControl= m_SelectionService.PrimarySelection as System.Windows.Forms.Control;

						// A Form as the primary selection skips EndInit for the whole selection,
						// though the forms are still updated below.
						if(oControl!=null && (oControl is System.Windows.Forms.Form)== false)
						{
							// The primary control is processed first; it is usually also in
							// GetSelectedComponents, so the loop can call EndInit on it again.
							m_Extender.EndInit(oControl, true);
					
							// Every selected control gets EndInit, and its parent is invalidated
							// so that the parent repaints any extender drawing around the child.
							foreach(object oObject in m_SelectionService.GetSelectedComponents())
							{
								if(oObject!=null && oObject is System.Windows.Forms.Control)
								{
									m_Extender.EndInit(oObject as System.Windows.Forms.Control, true);
									if(((System.Windows.Forms.Control)oObject).Parent!=null)
									{
										((System.Windows.Forms.Control)oObject).Parent.Invalidate();
									}
								}
							}
						}

						// Each form receives its own GetSelectedComponents result, taken from a
						// separate call.
						m_DesignerCaptionForm.SelectedControl			= oControl;
						m_DesignerCaptionForm.Selection					= m_SelectionService.GetSelectedComponents();
						m_DesignerBackgroundForm.SelectedControl		= oControl;
						m_DesignerBackgroundForm.Selection				= m_SelectionService.GetSelectedComponents();
						m_DesignerTitleForm.SelectedControl				= oControl;
						m_DesignerTitleForm.Selection					= m_SelectionService.GetSelectedComponents();
						m_DesignerMiscForm.SelectedControl				= oControl;
						m_DesignerMiscForm.Selection					= m_SelectionService.GetSelectedComponents();
				
						#region Refresh Menu
						// This rebuild matches ten captions, including the about caption, so the
						// about verb is dropped here and not added back for control selections.
						System.ComponentModel.Design.IMenuCommandService oService		= (System.ComponentModel.Design.IMenuCommandService)GetService(typeof(System.ComponentModel.Design.IMenuCommandService));

						System.ComponentModel.Design.DesignerVerb oDesignerVerb1			= null;
						System.ComponentModel.Design.DesignerVerb oDesignerVerb2			= null;
						System.ComponentModel.Design.DesignerVerb oDesignerVerb3			= null;
						System.ComponentModel.Design.DesignerVerb oDesignerVerb4			= null;
						System.ComponentModel.Design.DesignerVerb oDesignerVerb5			= null;
						System.ComponentModel.Design.DesignerVerb oDesignerVerb6			= null;
						System.ComponentModel.Design.DesignerVerb oDesignerVerb7			= null;
						System.ComponentModel.Design.DesignerVerb oDesignerVerb8			= null;
						System.ComponentModel.Design.DesignerVerb oDesignerVerb9			= null;
						System.ComponentModel.Design.DesignerVerb oDesignerVerb10			= null;

						#region Remove existing verbs from IDEs menu
						// When several verbs share a caption, only the last one found is kept in
						// each variable and removed below.
						foreach (System.ComponentModel.Design.DesignerVerb oVerb in oService.Verbs)
						{
							if(oVerb.Text==m_VerbAboutBoxText)
							{
								oDesignerVerb1			= oVerb;
							}
							if(oVerb.Text==m_VerbCaptionsText)
							{
								oDesignerVerb2			= oVerb;
							}
							if(oVerb.Text==m_VerbTitlesTextText)
							{
								oDesignerVerb3			= oVerb;
							}
							if(oVerb.Text==m_VerbBackgroundsText)
							{
								oDesignerVerb4			= oVerb;
							}
							if(oVerb.Text==m_VerbMiscText)
							{
								oDesignerVerb5			= oVerb;
							}
							if(oVerb.Text==m_VerbColorSchemesText)
							{
								oDesignerVerb6			= oVerb;
							}
							if(oVerb.Text==m_VerbCopyStyleText)
							{
								oDesignerVerb7			= oVerb;
							}
							if(oVerb.Text==m_VerbPasteStyleText)
							{
								oDesignerVerb8			= oVerb;
							}
							if(oVerb.Text==m_VerbSaveStyleTemplateText)
							{
								oDesignerVerb9			= oVerb;
							}
							if(oVerb.Text==m_VerbLoadStyleTemplateText)
							{
								oDesignerVerb10			= oVerb;
							}
						}
				
						try
						{
							oService.RemoveVerb(m_VerbAboutBox);		
						}
						catch
						{}
						try
						{
							oService.RemoveVerb(m_VerbCaptions);		
						}
						catch
						{}
						try
						{
							oService.RemoveVerb(m_VerbTitles);		
						}
						catch
						{}
						try
						{
							oService.RemoveVerb(m_VerbBackgrounds);		
						}
						catch
						{}
						try
						{
							oService.RemoveVerb(m_VerbMisc);		
						}
						catch
						{}
						try
						{
							oService.RemoveVerb(m_VerbColorSchemes);		
						}
						catch
						{}
						try
						{
							oService.RemoveVerb(m_VerbCopyStyle);		
						}
						catch
						{}
						try
						{
							oService.RemoveVerb(m_VerbPasteStyle);		
						}
						catch
						{}
						try
						{
							oService.RemoveVerb(m_VerbSaveStyleTemplate);		
						}
						catch
						{}
						try
						{
							oService.RemoveVerb(m_VerbLoadStyleTemplate);		
						}
						catch
						{}
						if(oDesignerVerb1!=null)
						{
							oService.RemoveVerb(oDesignerVerb1);
						}
						if(oDesignerVerb2!=null)
						{
							oService.RemoveVerb(oDesignerVerb2);
						}
						if(oDesignerVerb3!=null)
						{
							oService.RemoveVerb(oDesignerVerb3);
						}
						if(oDesignerVerb4!=null)
						{
							oService.RemoveVerb(oDesignerVerb4);
						}
						if(oDesignerVerb5!=null)
						{
							oService.RemoveVerb(oDesignerVerb5);
						}
						if(oDesignerVerb6!=null)
						{
							oService.RemoveVerb(oDesignerVerb6);
						}
						if(oDesignerVerb7!=null)
						{
							oService.RemoveVerb(oDesignerVerb7);
						}
						if(oDesignerVerb8!=null)
						{
							oService.RemoveVerb(oDesignerVerb8);
						}
						if(oDesignerVerb10!=null)
						{
							oService.RemoveVerb(oDesignerVerb10);
						}
						if(oDesignerVerb9!=null)
						{
							oService.RemoveVerb(oDesignerVerb9);
						}
						#endregion
						#region Add new verbs to IDEs menu, depending on the selected control
						// When the primary selection is not a control, the method returns with
						// every extender verb removed from the menu.
						if((m_SelectionService.PrimarySelection is System.Windows.Forms.Control && m_SelectionService.PrimarySelection!=null)== false)
						{
							return;
						}


						// Every control gets Captions, Misc, Copy style and Paste style. Title and
						// background editing needs a ScrollableControl, which covers Form, Panel
						// and UserControl, because OnCopyStyle and OnPasteStyle likewise only
						// handle those styles for such controls.
						oService.AddVerb(m_VerbCaptions);
						if((m_SelectionService.PrimarySelection is System.Windows.Forms.ScrollableControl)== true)
						{
							oService.AddVerb(m_VerbTitles);		
							oService.AddVerb(m_VerbBackgrounds);
						}
						oService.AddVerb(m_VerbMisc);		
							
						oService.AddVerb(m_VerbCopyStyle);		
						oService.AddVerb(m_VerbPasteStyle);		
						#endregion
						#endregion
					}
					catch(System.Exception oException)
					{
						System.Windows.Forms.MessageBox.Show(oException.ToString());
					}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Copies the current style of the selected control into the clipboard
		/// </summary>
		public void OnCopyStyle(object sender, System.EventArgs e)
		{
			try
			{
				// Only the primary selection is copied. Nothing happens when it is not a control.
				System.Windows.Forms.Control oControl	= m_SelectionService.PrimarySelection as System.Windows.Forms.Control;

				if(oControl==null)
				{
					return;
				}

				// The string is built by joining each serializer's text in a fixed order with
				// "\n\r" between the parts. A plain control gives five parts (caption, hyperlink,
				// required sign, flag, shadow); a scrollable one gives seven, with background and
				// title after caption.
				string sStyle							=CaptionStyleSerializer.Instance.Serialize(m_Extender.GetCaption(oControl).Style);
				// Background and title styles are only included for scrollable controls, which
				// matches the ScrollableControl check that OnPasteStyle applies when pasting.
				if(oControl is System.Windows.Forms.ScrollableControl)
				{
					sStyle								+= "\n\r" + BackgroundStyleSerializer.Instance.Serialize(m_Extender.GetBackground(oControl).Style);
					sStyle								+= "\n\r" + TitleStyleSerializer.Instance.Serialize(m_Extender.GetTitle(oControl).Style);
				}
				sStyle									+= "\n\r" + HyperlinkStyleSerializer.Instance.Serialize(m_Extender.GetHyperlink(oControl).Style);
				sStyle									+= "\n\r" + RequiredSignStyleSerializer.Instance.Serialize(m_Extender.GetRequiredSign(oControl).Style);
				
				// Flag and shadow are serialized as whole objects, unlike the styles above, which
				// serialize only their Style property.
				sStyle									+= "\n\r" + FlagSerializer.Instance.Serialize(m_Extender.GetFlag(oControl));
				sStyle									+= "\n\r" + ShadowSerializer.Instance.Serialize(m_Extender.GetShadow(oControl));
				// The joined parts are wrapped in one SerializedStyle element, and the whole
				// string goes to the clipboard as a single text value.
				sStyle									= "<SerializedStyle>" + sStyle + "</SerializedStyle>";

				try
				{
					// A clipboard failure is shown in a message box and not rethrown; the outer
					// catch only sees errors from building the string.
					System.Windows.Forms.Clipboard.SetDataObject(sStyle);
				}
				catch (System.Exception oException)
				{
					System.Windows.Forms.MessageBox.Show(oException.ToString());
				}

			}
			catch
			{}
		}

		/// <summary>
		/// Pastes the style from the clipboard onto the selected controls
		/// </summary>
		public void OnPasteStyle(object sender, System.EventArgs e)
		{
			try
			{
				// ** get the cb contents - it should be an XML-encoded
				// ** stuff
				System.Windows.Forms.IDataObject oDataObject = System.Windows.Forms.Clipboard.GetDataObject();
				// Only text on the clipboard is considered. Otherwise nothing is pasted, but
				// UpdateCode still runs.
				if (oDataObject.GetDataPresent(System.Windows.Forms.DataFormats.Text))
				{
					// The as cast leaves the string null if the text data is not a string. Each
					// serializer is then handed that null.
					string	sSerialized		= oDataObject.GetData(System.Windows.Forms.DataFormats.Text) as string;

					#region Form
					// Each serializer is given the whole clipboard string and picks out its own
					// part. A null result means that part was missing, and the checks below skip
					// it.
					CaptionStyle			oCaptionStyle		=CaptionStyleSerializer.Instance.Deserialize(sSerialized);
					BackgroundStyle			oBackgroundStyle	=BackgroundStyleSerializer.Instance.Deserialize(sSerialized);
					TitleStyle				oTitleStyle			=TitleStyleSerializer.Instance.Deserialize(sSerialized);
					HyperlinkStyle			oHyperlinkStyle		=HyperlinkStyleSerializer.Instance.Deserialize(sSerialized);
					RequiredSignStyle		oRequiredSignStyle	=RequiredSignStyleSerializer.Instance.Deserialize(sSerialized);

					Flag					oFlag				=FlagSerializer.Instance.Deserialize(sSerialized);
					Shadow					oShadow				=ShadowSerializer.Instance.Deserialize(sSerialized);
					// The same deserialized objects are copied onto every selected control, so one
					// paste restyles the whole selection. Components that are not controls are
					// skipped.
					foreach(object oObject in m_SelectionService.GetSelectedComponents())
					{
						System.Windows.Forms.Control oControl	= oObject as System.Windows.Forms.Control;

						if(oControl!=null)
						{
							if(oCaptionStyle!=null) {m_Extender.GetCaption(oControl).Style.Copy(oCaptionStyle);}
							// Background and title are applied only to scrollable controls, even
							// when the clipboard carries them.
							if(oControl is System.Windows.Forms.ScrollableControl && oBackgroundStyle!=null) {m_Extender.GetBackground(oControl).Style.Copy(oBackgroundStyle);}
							if(oControl is System.Windows.Forms.ScrollableControl && oTitleStyle!=null) {m_Extender.GetTitle(oControl).Style.Copy(oTitleStyle);}
							if(oHyperlinkStyle!=null) {m_Extender.GetHyperlink(oControl).Style.Copy(oHyperlinkStyle);}
							if(oRequiredSignStyle!=null) {m_Extender.GetRequiredSign(oControl).Style.Copy(oRequiredSignStyle);}

							// Flag and shadow are copied onto the extender's existing objects with
							// Copy, not by replacing the objects.
							if(oFlag!=null) {m_Extender.GetFlag(oControl).Copy(oFlag);}
							if(oShadow!=null) {m_Extender.GetShadow(oControl).Copy(oShadow);}
						}
					}
					#endregion
				}

				// Runs even when nothing was pasted, so it reports a change on the extender either
				// way.
				UpdateCode();
			}
			catch
			{}
		}

		public void OnSaveStyleTemplate(object sender, System.EventArgs e)
		{
		}

		public void OnLoadStyleTemplate(object sender, System.EventArgs e)
		{
		}

		public void OnVisualAbout(object sender, System.EventArgs e)
		{
			// Shown modally, so the designer waits until the about dialog is closed.
			AboutForm oForm= new AboutForm();
			oForm.ShowDialog();
		}

		/// <summary>
		/// Reports a change on the extender's Modifiers property through the component change
		/// service, with null old and new values. The host then treats the extender as modified, so
		/// the extender's settings are picked up by the designer's code serialization.
		/// </summary>
		public void UpdateCode()
		{
			try
			{
				// *******  
				// Update the underlying code raising RaiseComponentChanged('Modifiers')... 
				// *******

				RaiseComponentChanging(System.ComponentModel.TypeDescriptor.GetProperties(m_Extender)["Modifiers"]);
				// Changing must be raised before changed. Any failure, for example when there is
				// no Modifiers property, is swallowed.
				RaiseComponentChanged(System.ComponentModel.TypeDescriptor.GetProperties(m_Extender)["Modifiers"], null, null);
			}
			catch
			{}
		}

		public void OnColorSchemes(object sender, System.EventArgs e)
		{
			// The popup opens at the current mouse position in screen coordinates.
			m_MenuSchemes.Show(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y);
		}
		/// <summary>
		/// A click on a scheme item only hides the popup; the clicked item is not otherwise used
		/// here.
		/// </summary>
		public void OnMenuSchemes(ActionMenuItem oItem)
		{
			m_MenuSchemes.Hide();
		}

		#region Silver
		/// <summary>
		/// Sets the primary selection's theme to dark gray back and light gray fore colors, then
		/// calls UpdateCode. If nothing is selected, GetTheme is called with a null control.
		/// </summary>
		private void OnSilverColorScheme(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Control oControl			= m_SelectionService.PrimarySelection as System.Windows.Forms.Control;
			Theme oTheme									= m_Extender.GetTheme(oControl);
					
			oTheme.BackColor								= System.Drawing.Color.DarkGray;
			oTheme.ForeColor								= System.Drawing.Color.LightGray;
					
			UpdateCode();
		}
		#endregion
		#region Rose
		/// <summary>
		/// Same pattern as the Silver scheme, with dark red back and red fore colors.
		/// </summary>
		private void OnRoseColorScheme(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Control oControl			= m_SelectionService.PrimarySelection as System.Windows.Forms.Control;
			Theme oTheme									= m_Extender.GetTheme(oControl);
					
			oTheme.BackColor								= System.Drawing.Color.DarkRed;
			oTheme.ForeColor								= System.Drawing.Color.Red;
					
			UpdateCode();
		}
		#endregion
		#region Sunset
		/// <summary>
		/// Same pattern as the Silver scheme, with dark orange back and orange fore colors.
		/// </summary>
		private void OnSunsetColorScheme(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Control oControl			= m_SelectionService.PrimarySelection as System.Windows.Forms.Control;
			Theme oTheme									= m_Extender.GetTheme(oControl);
					
			oTheme.BackColor								= System.Drawing.Color.DarkOrange;
			oTheme.ForeColor								= System.Drawing.Color.Orange;

			UpdateCode();
		}
		#endregion

		/// <summary>
		/// Handles the extender's InvalidateStyle event by pushing the current primary selection
		/// into all four editor forms again.
		/// </summary>
		private void OnExtenderInvalidateStyle(object sender, System.EventArgs e)
		{
			try
			{
				#region Avoid 2 Events at the same time
				// If the forms raise InvalidateStyle again while their SelectedControl is being
				// set, the nested call returns here instead of recursing.
				if(m_ExtenderInvalidateStyle==true)
				{
					return;
				}
				#endregion
				#region ...
				try
				{
					// Set before touching the forms and cleared in finally, so the guard is
					// released even when a form throws.
					m_ExtenderInvalidateStyle= true;

					System.Windows.Forms.Control oControl = m_SelectionService.PrimarySelection as System.Windows.Forms.Control;

					m_DesignerCaptionForm.SelectedControl			= oControl;
					m_DesignerBackgroundForm.SelectedControl		= oControl;
					m_DesignerTitleForm.SelectedControl				= oControl;
					m_DesignerMiscForm.SelectedControl				= oControl;
				}
				catch
				{
				}
				#endregion
				#region Avoid 2 Events at the same time - cleanup
				finally
				{
					m_ExtenderInvalidateStyle= false;
				}
				#endregion
			}
			catch(System.Exception oException)
			{
				System.Windows.Forms.MessageBox.Show(oException.ToString());
			}
		}

		/// <summary>
		/// Opens the caption editor form. It first finds the root component of the extender's
		/// container, taking the first Form or, failing that, the first UserControl. On the first
		/// show from this designer it places the editor just to the right of that root.
		/// </summary>
		public void OnVisualEditorCaptions(object sender, System.EventArgs e)
		{
			try
			{
				// Hiding first and forcing Manual start position lets the Location set below take
				// effect when the form is shown again.
				m_DesignerCaptionForm.Hide();
				m_DesignerCaptionForm.StartPosition	= System.Windows.Forms.FormStartPosition.Manual;

				System.Windows.Forms.Control oControl			= null;
				// Forms are searched before user controls, so a container holding both anchors the
				// editor to the form.
				foreach (System.ComponentModel.Component oComponent in this.m_Extender.Container.Components)
				{
					if(oComponent is System.Windows.Forms.Form)
					{
						oControl= oComponent as System.Windows.Forms.Form;
						break;
					}
				}
				if(oControl==null)
				{
					foreach (System.ComponentModel.Component oComponent in this.m_Extender.Container.Components)
					{
						if(oComponent is System.Windows.Forms.UserControl)
						{
							oControl= oComponent as System.Windows.Forms.UserControl;
							break;
						}
					}
				}

				// Without a Form or UserControl in the container, the editor is not shown at all.
				if(oControl!=null)
				{
					if(m_DesignerCaptionFormShown==false)
					{
						// Example: with a root at screen x 1700 and 400 wide, the editor is placed
						// at x 2102. On a 1920-wide virtual screen with a 300-wide editor, 2102 +
						// 300 > 1920, so x becomes 1920 - 2 - 300 = 1618. Any y below 2 is raised
						// to 2.
						System.Drawing.Point oLocation			= oControl.Parent.PointToScreen(oControl.Location);
						oLocation.Offset(oControl.Width + 2, 0);
						int iWidth								= System.Windows.Forms.SystemInformation.VirtualScreen.Width;

						if(oLocation.X + m_DesignerCaptionForm.Width > iWidth)
						{
							oLocation.X							= iWidth - 2 - m_DesignerCaptionForm.Width;
						}
						if(oLocation.Y < 2)
						{
							oLocation.Y							= 2;
						}

						m_DesignerCaptionForm.Location			= oLocation;
					}
					// Show is called even when the form was already visible, and the flag keeps
					// later calls from moving it.
					m_DesignerCaptionForm.Show();
					m_DesignerCaptionFormShown				= true;
				}
			}
			catch(System.Exception oException)
			{
				System.Windows.Forms.MessageBox.Show(oException.ToString());
			}
		}
		/// <summary>
		/// Same placement and show steps as the caption editor, applied to the background editor
		/// form and its own shown flag.
		/// </summary>
		public void OnVisualEditorBackgrounds(object sender, System.EventArgs e)
		{
			try
			{
				m_DesignerBackgroundForm.Hide();
				m_DesignerBackgroundForm.StartPosition	= System.Windows.Forms.FormStartPosition.Manual;

				System.Windows.Forms.Control oControl			= null;
				foreach (System.ComponentModel.Component oComponent in this.m_Extender.Container.Components)
				{
					if(oComponent is System.Windows.Forms.Form)
					{
						oControl= oComponent as System.Windows.Forms.Form;
						break;
					}
				}
				if(oControl==null)
				{
					foreach (System.ComponentModel.Component oComponent in this.m_Extender.Container.Components)
					{
						if(oComponent is System.Windows.Forms.UserControl)
						{
							oControl= oComponent as System.Windows.Forms.UserControl;
							break;
						}
					}
				}

				if(oControl!=null)
				{
					if(m_DesignerBackgroundFormShown==false)
					{
						System.Drawing.Point oLocation			= oControl.Parent.PointToScreen(oControl.Location);
						oLocation.Offset(oControl.Width + 2, 0);
						int iWidth								= System.Windows.Forms.SystemInformation.VirtualScreen.Width;

						if(oLocation.X + m_DesignerBackgroundForm.Width > iWidth)
						{
							oLocation.X							= iWidth - 2 - m_DesignerBackgroundForm.Width;
						}
						if(oLocation.Y < 2)
						{
							oLocation.Y							= 2;
						}

						m_DesignerBackgroundForm.Location			= oLocation;
					}
					m_DesignerBackgroundForm.Show();
					m_DesignerBackgroundFormShown				= true;
				}
			}
			catch(System.Exception oException)
			{
				System.Windows.Forms.MessageBox.Show(oException.ToString());
			}
		}
		/// <summary>
		/// Same placement and show steps as the caption editor, applied to the title editor form
		/// and its own shown flag.
		/// </summary>
		public void OnVisualEditorTitles(object sender, System.EventArgs e)
		{
			try
			{
				m_DesignerTitleForm.Hide();
				m_DesignerTitleForm.StartPosition	= System.Windows.Forms.FormStartPosition.Manual;

				System.Windows.Forms.Control oControl			= null;
				foreach (System.ComponentModel.Component oComponent in this.m_Extender.Container.Components)
				{
					if(oComponent is System.Windows.Forms.Form)
					{
						oControl= oComponent as System.Windows.Forms.Form;
						break;
					}
				}
				if(oControl==null)
				{
					foreach (System.ComponentModel.Component oComponent in this.m_Extender.Container.Components)
					{
						if(oComponent is System.Windows.Forms.UserControl)
						{
							oControl= oComponent as System.Windows.Forms.UserControl;
							break;
						}
					}
				}

				if(oControl!=null)
				{
					if(m_DesignerTitleFormShown==false)
					{
						System.Drawing.Point oLocation			= oControl.Parent.PointToScreen(oControl.Location);
						oLocation.Offset(oControl.Width + 2, 0);
						int iWidth								= System.Windows.Forms.SystemInformation.VirtualScreen.Width;

						if(oLocation.X + m_DesignerTitleForm.Width > iWidth)
						{
							oLocation.X							= iWidth - 2 - m_DesignerTitleForm.Width;
						}
						if(oLocation.Y < 2)
						{
							oLocation.Y							= 2;
						}

						m_DesignerTitleForm.Location			= oLocation;
					}
					m_DesignerTitleForm.Show();
					m_DesignerTitleFormShown				= true;
				}
			}
			catch(System.Exception oException)
			{
				System.Windows.Forms.MessageBox.Show(oException.ToString());
			}
		}
		/// <summary>
		/// Same placement and show steps as the caption editor, applied to the misc (theme) editor
		/// form and its own shown flag.
		/// </summary>
		public void OnVisualEditorMisc(object sender, System.EventArgs e)
		{
			try
			{
				m_DesignerMiscForm.Hide();
				m_DesignerMiscForm.StartPosition	= System.Windows.Forms.FormStartPosition.Manual;

				System.Windows.Forms.Control oControl			= null;
				foreach (System.ComponentModel.Component oComponent in this.m_Extender.Container.Components)
				{
					if(oComponent is System.Windows.Forms.Form)
					{
						oControl= oComponent as System.Windows.Forms.Form;
						break;
					}
				}
				if(oControl==null)
				{
					foreach (System.ComponentModel.Component oComponent in this.m_Extender.Container.Components)
					{
						if(oComponent is System.Windows.Forms.UserControl)
						{
							oControl= oComponent as System.Windows.Forms.UserControl;
							break;
						}
					}
				}

				if(oControl!=null)
				{
					if(m_DesignerMiscFormShown==false)
					{
						System.Drawing.Point oLocation			= oControl.Parent.PointToScreen(oControl.Location);
						oLocation.Offset(oControl.Width + 2, 0);
						int iWidth								= System.Windows.Forms.SystemInformation.VirtualScreen.Width;

						if(oLocation.X + m_DesignerMiscForm.Width > iWidth)
						{
							oLocation.X							= iWidth - 2 - m_DesignerMiscForm.Width;
						}
						if(oLocation.Y < 2)
						{
							oLocation.Y							= 2;
						}

						m_DesignerMiscForm.Location				= oLocation;
					}
					m_DesignerMiscForm.Show();
					m_DesignerMiscFormShown					= true;
				}
			}
			catch(System.Exception oException)
			{
				System.Windows.Forms.MessageBox.Show(oException.ToString());
			}
		}
		#endregion

		#region Menu Implementation

		/// <summary>
		/// Supplies the designer's verbs. When RuntimeEngine.EvalEnd is true, only a fresh about
		/// verb is returned. Otherwise it starts from the base verbs, strips any matching verbs,
		/// and adds the four editor verbs and the about verb. Any failure falls back to the base
		/// verbs.
		/// </summary>
		public override System.ComponentModel.Design.DesignerVerbCollection Verbs
		{
			get
			{
				try
				{
					// ** Only for the demo...
					if(RuntimeEngine.EvalEnd == true)
					{ 
						// A new verb object is built on every read here, not the stored
						// m_VerbAboutBox, which may be null in this state.
						System.ComponentModel.Design.DesignerVerbCollection oCollectionEnd= new System.ComponentModel.Design.DesignerVerbCollection();
						oCollectionEnd.Add(new System.ComponentModel.Design.DesignerVerb(m_VerbAboutBoxText, new EventHandler(this.OnVisualAbout)));
						return(oCollectionEnd);
					}

					// The base collection is edited in place, and the five verbs added below are
					// returned together with whatever else it already held.
					System.ComponentModel.Design.DesignerVerbCollection oCollection			= base.Verbs;

					try
					{
						System.ComponentModel.Design.DesignerVerb oDesignerVerb1			= null;
						System.ComponentModel.Design.DesignerVerb oDesignerVerb2			= null;
						System.ComponentModel.Design.DesignerVerb oDesignerVerb3			= null;
						System.ComponentModel.Design.DesignerVerb oDesignerVerb4			= null;
						System.ComponentModel.Design.DesignerVerb oDesignerVerb5			= null;
						System.ComponentModel.Design.DesignerVerb oDesignerVerb6			= null;
						System.ComponentModel.Design.DesignerVerb oDesignerVerb7			= null;
						System.ComponentModel.Design.DesignerVerb oDesignerVerb8			= null;
						System.ComponentModel.Design.DesignerVerb oDesignerVerb9			= null;

						// Matches the nine non-about captions against the collection. Matching
						// verbs that are not this designer's own instances are removed too.
						foreach (System.ComponentModel.Design.DesignerVerb oVerb in oCollection)
						{
							if(oVerb.Text==m_VerbCaptionsText)
							{
								oDesignerVerb1			= oVerb;
							}
							if(oVerb.Text==m_VerbTitlesTextText)
							{
								oDesignerVerb2			= oVerb;
							}
							if(oVerb.Text==m_VerbBackgroundsText)
							{
								oDesignerVerb3			= oVerb;
							}
							if(oVerb.Text==m_VerbMiscText)
							{
								oDesignerVerb4			= oVerb;
							}
							if(oVerb.Text==m_VerbColorSchemesText)
							{
								oDesignerVerb5			= oVerb;
							}
							if(oVerb.Text==m_VerbCopyStyleText)
							{
								oDesignerVerb6			= oVerb;
							}
							if(oVerb.Text==m_VerbPasteStyleText)
							{
								oDesignerVerb7			= oVerb;
							}
							if(oVerb.Text==m_VerbSaveStyleTemplateText)
							{
								oDesignerVerb8			= oVerb;
							}
							if(oVerb.Text==m_VerbLoadStyleTemplateText)
							{
								oDesignerVerb9			= oVerb;
							}
						}
				
						// Each stored instance is removed in its own try, so that a missing or
						// null verb does not stop the others.
						try
						{
							oCollection.Remove(m_VerbCaptions);		
						}
						catch
						{}
						try
						{
							oCollection.Remove(m_VerbTitles);		
						}
						catch
						{}
						try
						{
							oCollection.Remove(m_VerbBackgrounds);		
						}
						catch
						{}
						try
						{
							oCollection.Remove(m_VerbMisc);		
						}
						catch
						{}
						try
						{
							oCollection.Remove(m_VerbAboutBox);		
						}
						catch
						{}

						// The first four removals check Contains, since those verbs may already
						// have been taken out by the instance removals above.
						if(oDesignerVerb1!=null && oCollection.Contains(oDesignerVerb1))
						{
							oCollection.Remove(oDesignerVerb1);
						}
						if(oDesignerVerb2!=null && oCollection.Contains(oDesignerVerb2))
						{
							oCollection.Remove(oDesignerVerb2);
						}
						if(oDesignerVerb3!=null && oCollection.Contains(oDesignerVerb3))
						{
							oCollection.Remove(oDesignerVerb3);
						}
						if(oDesignerVerb4!=null && oCollection.Contains(oDesignerVerb4))
						{
							oCollection.Remove(oDesignerVerb4);
						}
						if(oDesignerVerb5!=null)
						{
							oCollection.Remove(oDesignerVerb5);
						}
						if(oDesignerVerb6!=null)
						{
							oCollection.Remove(oDesignerVerb6);
						}
						if(oDesignerVerb7!=null)
						{
							oCollection.Remove(oDesignerVerb7);
						}
						if(oDesignerVerb9!=null)
						{
							oCollection.Remove(oDesignerVerb9);
						}
						if(oDesignerVerb8!=null)
						{
							oCollection.Remove(oDesignerVerb8);
						}

						// The four editor verbs are added first and the about verb last. Clearing
						// matching entries beforehand keeps each of the five from appearing twice.
						oCollection.Add(m_VerbCaptions);
						oCollection.Add(m_VerbTitles);
						oCollection.Add(m_VerbBackgrounds);
						oCollection.Add(m_VerbMisc);
						oCollection.Add(m_VerbAboutBox);

					}
					catch
					{
					}

					return(oCollection);
				}
				catch
				{
					// Reached only if something outside the inner try fails, such as reading
					// base.Verbs itself.
					return(base.Verbs);
				}
			}
		}

		#endregion
	}
}
