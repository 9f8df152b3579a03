using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.CodeDom;
using System.Collections;

namespace ObriRex.EntrySet.Controls.Design
{
   [ToolboxItem(false),
   DesignTimeVisible(false)]
   internal class ButtonSerializer : CodeDomSerializer
   {
      public ButtonSerializer()
      {
      }

      /// <summary>
      /// Reading code back is left entirely to the serializer for the base type of Button.
      /// </summary>
      public override object Deserialize(IDesignerSerializationManager manager, object codeObject)
      {
         CodeDomSerializer serializer;

         // The root CodeDomSerializer is what serializes all the
         // standard code about a control. We first obtain this
         // serializer, then use it to perform the actual serialization.
         //
         serializer = (CodeDomSerializer)manager.GetSerializer(typeof(Button).BaseType, typeof(CodeDomSerializer));

         // Now have it serialize.
         return serializer.Deserialize(manager, codeObject);         
      }
      
      public override object Serialize(IDesignerSerializationManager manager, object value)
      {
         CodeDomSerializer serializer;

         // The root CodeDomSerializer is what serializes all the
         // standard code about a control. We first obtain this
         // serializer, then use it to perform the actual serialization.
         //
         serializer = (CodeDomSerializer)manager.GetSerializer(typeof(Button).BaseType, typeof(CodeDomSerializer));

         // Now have it serialize.
         object codeObject = serializer.Serialize(manager, value);

         // Extra statements are added only when the base returns a statement collection; any other
         // result passes through unchanged.
         if (codeObject is CodeStatementCollection)
         {
            CodeStatementCollection newStatements = (CodeStatementCollection)codeObject;
            // Our serializer behavior is to always add a comment to whatever the base does.
            //
            string comment = "This comment was added to this object by a custom serializer.";
            CodeCommentStatement commentStatement = new CodeCommentStatement(comment);
            // Inserted at index 0, ahead of the base statements; the handler hookup is appended
            // after them.
            newStatements.Insert(0, commentStatement);

            // Builds "name.Click += new System.EventHandler(this.name_Click)"; for a button named
            // okButton that is okButton_Click. It is added only when the form declares that method
            // and Click is not bound already, so the generated code compiles and the handler runs
            // once a click.
            IEventBindingService eventBinding = (IEventBindingService)manager.GetService(typeof(IEventBindingService));
            EventDescriptor clickEvent = TypeDescriptor.GetEvents(value)["Click"];
            if (eventBinding != null && new ArrayList(eventBinding.GetCompatibleMethods(clickEvent)).Contains(manager.GetName(value) + "_Click")
               && eventBinding.GetEventProperty(clickEvent).GetValue(value) == null)
            {
               CodeDelegateCreateExpression deleExpression = new
                  CodeDelegateCreateExpression(new CodeTypeReference("System.EventHandler"), new
                  CodeThisReferenceExpression(), manager.GetName(value) + "_Click");
               CodeAttachEventStatement attachEventStatement = new CodeAttachEventStatement(new
                  CodeVariableReferenceExpression(manager.GetName(value)), "Click", deleExpression);
               newStatements.Add(attachEventStatement);
            }
         }

         return codeObject;
      }
   }
}
