using System;
using System.Xml.Serialization;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;

namespace Fusion
{
    /// <summary>
    /// Raised through the public delegate field OnPropertyChanged on IObject, not through an event,
    /// so any holder of the object can invoke or replace the whole handler list.
    /// </summary>
    public delegate void ObjectChangedEventHandler(object sender, EventArgs e);
    public delegate void ObjectSelectedEventHandler(object sender, EventArgs e);

    public enum AssetType
    {
        Texture,
        Material,
        Document,
        Waypoint,
        GameObject,
        Screen,
        Model
    };

	/// <summary>
	/// Base Object recognized by FusionTool
	/// </summary>
    [Serializable()]
    public abstract class IObject
    {
        /// <summary>
        /// A plain field rather than an event: assigning with "=" drops every handler already
        /// attached, so subscribers should use "+=".
        /// </summary>
        public ObjectChangedEventHandler OnPropertyChanged;
        public ObjectSelectedEventHandler OnEditorSelected;
        
        /// <summary>
        /// Document, Node and Selected are editor state only; they carry XmlIgnore and are never
        /// written to a project file.
        /// </summary>
        private IDocument _Document;
        private ISolutionPanelNode _Node;
        private bool _Selected;

        #region IObject Members

		/// <summary>
		/// Unique friendly name of the object
		/// </summary>
        [XmlAttribute()]
        public abstract string Name
        {
            get;
            set;
        }

		/// <summary>
		/// Unique ID of the object
		/// </summary>
        [Browsable(false)]
        [XmlAttribute()]
        public abstract Guid Id
        {
            // Id has only a getter, and XmlSerializer writes only read/write members, so the
            // subclass must restore the Id itself when loading.
            get;
        }

        [XmlAttribute()]
        public abstract bool Editable
        {
            get;
        }

		/// <summary>
		/// Returns an AssetType identifying the asset type
		/// </summary>
        [XmlAttribute()]
        public abstract AssetType Type
        {
            get;
        }

		/// <summary>
		/// Returns the GUID of the parent type definition
		/// </summary>
        [Browsable(false)]
        [XmlAttribute()]
        public abstract Guid TypeId
        {
            // TypeId is the Guid an IType was registered under, so the asset manager can recreate
            // this object through CreateObjectByGuid.
            get;
        }

		/// <summary>
		/// Load the object from a project file
		/// </summary>
		/// <returns>True if successfull</returns>
        public abstract bool LoadFromProjectFile(Stream s, object tag);

		/// <summary>
		/// Save the object to a project file
		/// </summary>
		/// <returns>True if successfull</returns>
        public abstract bool SaveInProjectFile(Stream s);

		/// <summary>
		/// Export this object to a binary file
		/// </summary>
		/// <param name="fs">Stream to export to</param>
        public abstract void Export(Stream fs);

		/// <summary>
		/// Inports this object from a binary file
		/// </summary>
		/// <param name="fs">Stream to import from</param>
        public abstract void Import(Stream fs, IAssetManager globalAssetManager);

        #endregion

        // not serializable
        #region Not Serilizable

        /// <summary>
		/// TreeViewNode associated with this object
		/// </summary>
        [XmlIgnore()]
        [Browsable(false)]
        public ISolutionPanelNode Node
        {
            get { return _Node; }
            set { _Node = value; }
        }

		/// <summary>
		/// Document this object belongs to (null if it belongs to the project)
		/// </summary>
        [XmlIgnore()]
        [Browsable(false)]
        public IDocument Document
        {
            get { return _Document; }
            set { _Document = value; }
        }

        /// <summary>
        /// Empty by default; override to refresh the solution panel node after the object changes.
        /// </summary>
        public virtual void UpdateNode()
        {
        }

		/// <summary>
		/// True if this objectis currently selected
		/// </summary>
        [XmlIgnore()]
        [Browsable(false)]
        public bool Selected
        {
            get { return _Selected; }
            set { _Selected = value; }
        }

        #endregion
    }
}
