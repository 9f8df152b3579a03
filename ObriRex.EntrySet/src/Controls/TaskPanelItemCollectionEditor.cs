/*
 * Collection editor that, whenever the designer asks whether it can paint a value, invalidates the
 * TaskPanel being edited so it redraws, then answers as the base collection editor does.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Xml.Serialization;

namespace ObriRex.EntrySet.Controls
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal sealed class TaskPanelItemCollectionEditor : CollectionEditor
    {
        public TaskPanelItemCollectionEditor(Type type) : 
				base(type) 
				{ 
				}

        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
			if(context != null && context.Instance is TaskPanel)
            {
				((TaskPanel)context.Instance).Invalidate();
			}
			return base.GetPaintValueSupported( context );
        }
    }
}
