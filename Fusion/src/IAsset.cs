using System.Windows.Forms;
using System.Xml.Serialization;

namespace Fusion
{
    /// <summary>
    /// Asset is an IObject which is globally unique to the project and is usually stored as a seperate 
    /// file (inside the project or an imported reference)
    /// </summary>
    public abstract class IAsset : IObject
    {
        /// <summary>
        /// Load the asset from a disk file 
        /// </summary>
        /// <returns>True if successful</returns>
        public abstract bool Load(string filename);

        /// <summary>
        /// Save the asset to a disk file
        /// </summary>
        /// <returns>True if successful</returns>
        public abstract bool Save(string filename);

        /// <summary>
		/// Source control item associated with this asset
		/// </summary>
        public abstract ISourceControlItem SourceControlItem { get; }

        /// <summary>
        /// Returns object so that the image type stays up to the implementation, for example a
        /// preview thumbnail.
        /// </summary>
        public abstract object ToImage();
    }
}
