/*
 * Defines the abstract contract for an editable document: an IObject that also knows its window,
 * document type, owning plugin, project and source control item. A document is set up through New
 * or Open, written out through Save(Stream) and shut with Close. Edit and layout commands reach it
 * as ActionRequest values through OnActionRequested. OnActivated and OnDeactivated are empty hooks
 * a subclass may override. Four parameterless delegates give the signatures of the load, unload
 * and save begin/end events.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;

namespace Fusion
{
    /// <summary>
    /// These handlers take no arguments, so a subscriber must read any state it needs from the
    /// document it subscribed to.
    /// </summary>
    public delegate void DocumentLoadEventHandler();
    public delegate void DocumentUnloadEventHandler();
    public delegate void DocumentSaveBeginEventHandler();
    public delegate void DocumentSaveEndEventHandler();

    /// <summary>
    /// Values passed to OnActionRequested, grouping clipboard commands, layout commands and game
    /// play/stop requests into one set that a handler switches over.
    /// </summary>
    public enum ActionRequest
    {
        Cut,
        Copy,
        Paste,
        LayoutAlignToGrid,
        LayoutAlignLefts,
        LayoutAlignCenters,
        LayoutAlignRights,
        LayoutAlignTops,
        LayoutAlignMiddles,
        LayoutAlignBottoms,
        LayoutMakeSameWidth,
        LayoutMakeSameHeight,
        LayoutMakeSameSize,
        LayoutSizeToGrid,
        LayoutMakeHorizontalSpacingEqual,
        LayoutIncreaseHorizontalSpacing,
        LayoutDecreaseHorizontalSpacing,
        LayoutRemoveHorizontalSpacing,
        LayoutMakeVerticalSpacingEqual,
        LayoutIncreaseVerticalSpacing,
        LayoutDecreaseVerticalSpacing,
        LayoutRemoveVerticalSpacing,
        LayoutCenterHorizontally,
        LayoutCenterVertically,
        LayoutBringToFront,
        LayoutSendToBack,
        GamePlay,
        GameStop
    };

    public abstract class IDocument : IObject
    {
        /// <summary>
        /// Browsable(false) keeps this member out of a PropertyGrid, so only the document's own
        /// settings show up there.
        /// </summary>
        [Browsable(false)]
        public abstract ISourceControlItem SourceControlItem
        { get; set; }

        [Browsable(false)]
        public abstract IWindow DocumentWindow
        { get; set; }

        public abstract void OnActionRequested(ActionRequest request);

        [Browsable(false)]
        public abstract IDocumentType DocumentType
        { get; set; }

        [Browsable(false)]
        public abstract IPlugin Plugin
        { get; }

        [Browsable(false)]
        public abstract string Version
        { get; }

        /// <summary>
        /// contains the local disk filename of the document, which has been checked out
        /// when working in source control mode.  In standard mode, this is always the same as the
        /// document name
        /// </summary>
        [Browsable(false)]
        public abstract string LocalFileName
        { get; }

        #region IObject
        public abstract object Control
        {
            get;
        }
        #endregion

        [Browsable(false)]
        public abstract bool Modified
        {
            get;
            set;
        }

        [Browsable(false)]
        public abstract bool CanSave
        {
            get;
        }

        /// <summary>
        /// Returns null unless a subclass overrides it, so callers must check for null before
        /// enumerating.
        /// </summary>
        [Browsable(false)]
        public virtual List<IObject> Assets
        {
            get { return null; }
        }

        /// <summary>
        /// New sets up an empty document and Open loads one by name; both take the window, type and
        /// project the document is attached to.
        /// </summary>
        public abstract void New(IPlugin plugin, IDocumentType documentType,
            IWindow window, IProject project);

        public abstract void Open(string name, IDocumentType documentType,
            IWindow window, IProject project);

		public abstract void Close();

		public abstract void Close(bool ForceClosure);

		/// <summary>
		/// Writes to a stream the caller supplies, so the caller opens and disposes it; the result
		/// is true on success.
		/// </summary>
		public abstract bool Save(Stream s);

        [Browsable(false)]
        public abstract string FileExtension
        { get; }

        [Browsable(false)]
        public abstract string DialogFilter
        { get; }

        /// <summary>
        /// Empty virtual hooks, so a subclass overrides only the ones it needs.
        /// </summary>
        public virtual void OnActivated()
        {
        }

        public virtual void OnDeactivated()
        {
        }

        public event DocumentLoadEventHandler OnLoad;
        public event DocumentUnloadEventHandler OnUnload;
        public event DocumentSaveBeginEventHandler OnSaveBegin;
        public event DocumentSaveEndEventHandler OnSaveEnd;

        [Browsable(false)]
        public abstract IProject Project
        { get; }
    }
}
