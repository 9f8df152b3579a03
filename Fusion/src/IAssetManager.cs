using System;
using System.IO;
using System.Xml.Serialization;
using System.CodeDom;
using System.Windows.Forms;

namespace Fusion
{
    /// <summary>
    /// type registry and asset manager
    /// </summary>
    public interface IAssetManager
    {
        void Add(IObject asset);
        
        IObject Import(IProject project, string name);

        /// <summary>
        /// Works only for Guids that RegisterType was called with beforehand; IPlugin.RegisterTypes
        /// is where plugins make those calls.
        /// </summary>
        IObject CreateObjectByGuid(Guid guid);

        // register a provider which can create objects of this type (use in plugins)
        void RegisterType(Guid guid, IType type);

        // register a mapping to an already created object of this type
        void RegisterObject(Guid guid, IObject obj);

        // retrieve an object by GUID with no knowledge of its type
        /// <summary>
        /// Look up an IObject by its GUID (if it has been registered as either a document or asset!)
        /// </summary>
        IObject GetObject(Guid guid);

        int Count
        {
            get;
        }

        /// <summary>
        /// The int indexer and Count together allow enumeration; the string indexer looks objects
        /// up by the unique Name.
        /// </summary>
        IObject this[int index]
        {
            get;
        }

        IObject this[string name]
        {
            get;
        }

        void Save(Stream fs);

        /// <summary>
        /// The project is passed so that loaded objects can be attached to it.
        /// </summary>
        void Load(Stream fs, IProject project);    
    }
};
