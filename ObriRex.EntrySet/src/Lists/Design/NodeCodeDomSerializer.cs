/*
 * Node's designer code is produced and read back by the serializer that the design-time manager
 * holds for Node's base type. Node therefore round-trips exactly as that base type would. Each
 * method looks up that serializer on every call and returns its result unchanged.
 */
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.CodeDom;
using Microsoft.CSharp;

namespace ObriRex.EntrySet.Lists.Design
{
    #region documentation
    /// <summary>
    /// Code dom serializer, used to create the code behind the designer
    /// </summary>
    #endregion
    internal class NodeCodeDomSerializer : CodeDomSerializer
    {
        #region overides
        public override object Deserialize(IDesignerSerializationManager manager, object codeObject)
        {
            // If the manager returns no serializer, the cast gives null and the next call throws.
            CodeDomSerializer cdc = (CodeDomSerializer)manager.GetSerializer(typeof(Node).BaseType, typeof(CodeDomSerializer));
            return cdc.Deserialize(manager, codeObject);
        }

        public override object Serialize(IDesignerSerializationManager manager, object value)
        {
            CodeDomSerializer cdc = (CodeDomSerializer)manager.GetSerializer(typeof(Node).BaseType, typeof(CodeDomSerializer));	        
            object obj = cdc.Serialize(manager, value);
        
            return obj;
        }
        #endregion
    }
}
