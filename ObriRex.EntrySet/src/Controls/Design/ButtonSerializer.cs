using System;
using System.CodeDom;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Controls;
using ObriRex.EntrySet.Design;


namespace ObriRex.EntrySet.Controls.Design
{
  [ToolboxItem(false), DesignTimeVisible(false)]
	internal class ButtonSerializer : CodeDomSerializer
	{
    public ButtonSerializer()
		{
		}

    /// <summary>
    /// Deserializing is left entirely to the serializer registered for Button's base type.
    /// </summary>
    public override object Deserialize(IDesignerSerializationManager manager, object codeObject)
    {
      // We just inherit the serialize/deserialize behavior from the normal
      // Button serializer.  We could alter this, however, if we wanted.
      CodeDomSerializer baseSerializer = (CodeDomSerializer)manager.GetSerializer(typeof(Button).BaseType, typeof(CodeDomSerializer));
            
      return baseSerializer.Deserialize(manager, codeObject);
    }

    /// <summary>
    /// The base serializer is looked up for Button's base type, not Button, because asking for
    /// Button would return this serializer and recurse.
    /// </summary>
    public override object Serialize(IDesignerSerializationManager manager, object value)
    {
      CodeDomSerializer baseSerializer = (CodeDomSerializer)manager.GetSerializer(typeof(Button).BaseType, typeof(CodeDomSerializer));
      object codeObject = baseSerializer.Serialize(manager, value);

      // We will modify the code model here.  First, we must make sure the code object is
      // a statement collection.  A check is added to prevent us from operating on other
      // code models.
      if (codeObject is CodeStatementCollection) {
        CodeStatementCollection statements = (CodeStatementCollection)codeObject;

        // Now add a leading comment and then an empty line.                
        string comment = "This comment was added to this object by a custom serializer.";
        CodeCommentStatement cs = new CodeCommentStatement(comment);
        statements.Insert(0, cs); // Change this to Add if the statement should go at the end.

        // The handler name is the component name followed by _Click, for example okButton_Click.
        // It is hooked up only when the form declares a method with that name and Click is not
        // bound already, so the generated code compiles and the handler runs once a click.
        IEventBindingService events = (IEventBindingService)manager.GetService(typeof(IEventBindingService));
        EventDescriptor click = TypeDescriptor.GetEvents(value)["Click"];
        if (events != null && new ArrayList(events.GetCompatibleMethods(click)).Contains(manager.GetName(value) + "_Click")
          && events.GetEventProperty(click).GetValue(value) == null) {
          CodeDelegateCreateExpression ce = new CodeDelegateCreateExpression(
            new CodeTypeReference("System.EventHandler"),
              new CodeThisReferenceExpression(), manager.GetName(value) + "_Click");

          // Finally, create the event subscription statement
          CodeAttachEventStatement ss = new CodeAttachEventStatement(
            new CodeVariableReferenceExpression(manager.GetName(value)), "Click", ce);

          // Inserted at position 0 after the comment, so the event hookup comes first and the
          // comment is second.
          statements.Insert(0, ss); // Change this to Add if the statement should go at the end.
        }
      }

      return codeObject;
    }
	}
}
