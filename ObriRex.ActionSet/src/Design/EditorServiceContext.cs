/*
 * Lets a UITypeEditor run from designer code, such as a designer verb, instead of from the
 * property grid. One object serves as the editor's type-descriptor context, its service provider
 * and its IWindowsFormsEditorService. Services it does not implement itself are looked up through
 * the designed component's Site. Component change notifications go to the designer's
 * IComponentChangeService for the target property, so edits made this way reach the designer's
 * change tracking.
 */
using System;
using System.Collections;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;


namespace ObriRex.ActionSet.Design
{
	internal class EditorServiceContext : ITypeDescriptorContext, IServiceProvider, IWindowsFormsEditorService
	{
        // Fields
        private IComponentChangeService _componentChangeSvc;
        private readonly ComponentDesigner _designer;
        private readonly PropertyDescriptor _targetProperty;
        // Constructors
		public EditorServiceContext(ComponentDesigner designer)
        {
            this._designer = designer;
        }

		public EditorServiceContext(ComponentDesigner designer, PropertyDescriptor prop)
		{
			this._designer = designer;
			this._targetProperty = prop;
		    // When no property is given, the component's default property is used only if its type
		    // implements ICollection; otherwise _targetProperty stays null.
		    if (prop == null)
		    {
		        prop = TypeDescriptor.GetDefaultProperty(designer.Component);
	            if ((prop != null) && typeof(ICollection).IsAssignableFrom(prop.PropertyType))
	            {
	                this._targetProperty = prop;
	            }
		    }
		}

		public EditorServiceContext(ComponentDesigner designer, PropertyDescriptor prop, string newVerbText)
			: this(designer, prop)
		{
			// The verb is added to the designer, so choosing it in the designer runs OnEditItems
			// against the target property chosen by the constructor above.
			_designer.Verbs.Add(new DesignerVerb(newVerbText, new EventHandler(OnEditItems)));
		}

		public static object EditValue(ComponentDesigner designer, object objectToChange, string propName)
		{
			PropertyDescriptor descriptor = TypeDescriptor.GetProperties(objectToChange)[propName];

			EditorServiceContext context = new EditorServiceContext(designer, descriptor);
            UITypeEditor editor = descriptor.GetEditor(typeof(UITypeEditor)) as UITypeEditor;
			object value = descriptor.GetValue(objectToChange);
            object newValue = editor.EditValue(context, context, value);

			// != on object is a reference comparison, so an editor that returns the same instance
			// (for example a collection edited in place) skips SetValue, while any newly created
			// instance is written back.
			if (newValue != value)
			{
				// A CheckoutException from the write is swallowed, so the caller still receives
				// newValue even if the property was not changed.
				try
				{
					descriptor.SetValue(objectToChange, newValue);
				}
				catch (CheckoutException)
				{
				}
			}
			return newValue;
		}

        private void OnEditItems(object sender, EventArgs e)
        {
            // The collection is edited in place through its CollectionEditor; if the value is null
            // or its editor is not a CollectionEditor, nothing happens.
            object objectToChange = _targetProperty.GetValue(_designer.Component);
            if (objectToChange != null)
            {
                CollectionEditor editor = TypeDescriptor.GetEditor(objectToChange, typeof(UITypeEditor)) as CollectionEditor;
                if (editor != null)
                {
                    editor.EditValue(this, this, objectToChange);
                }
            }
        }
        void ITypeDescriptorContext.OnComponentChanged()
        {
			ChangeService.OnComponentChanged(_designer.Component, _targetProperty, null, null);
		}
		bool ITypeDescriptorContext.OnComponentChanging()
		{
			try
			{
				ChangeService.OnComponentChanging(_designer.Component, _targetProperty);
			}
			catch (CheckoutException E)
			{
				// A cancelled checkout tells the editor not to proceed; any other checkout failure
				// is rethrown to the caller.
				if (E == CheckoutException.Canceled)
					return false;
				throw;
			}
			return true;
        }
        object IServiceProvider.GetService(Type serviceType)
        {
            // The editor asks its provider for these two services, and both resolve to this
            // object; an unsited component yields null for every other service.
            if ((serviceType == typeof(ITypeDescriptorContext)) || (serviceType == typeof (IWindowsFormsEditorService)))
            {
                return this;
            }
            if (_designer.Component.Site != null)
            {
                return _designer.Component.Site.GetService(serviceType);
            }
            return null;
        }
        /// <summary>
        /// Drop-down requests do nothing in this context, so editors driven through it show UI only
        /// through ShowDialog.
        /// </summary>
        void IWindowsFormsEditorService.CloseDropDown()
        {
        }

        void IWindowsFormsEditorService.DropDownControl(Control control)
        {
        }

        DialogResult IWindowsFormsEditorService.ShowDialog(Form dialog)
		{
			// The designer's IUIService is preferred so the host parents the dialog; without it,
			// the component is the owner when it is an IWin32Window, and otherwise no owner is
			// passed.
			IUIService ss = (IUIService)((IServiceProvider)this).GetService(typeof (IUIService));
			if (ss != null)
			{
				return ss.ShowDialog(dialog);
			}
			return dialog.ShowDialog(_designer.Component as IWin32Window);
		}

        
		// Properties
        private IComponentChangeService ChangeService
        {
            get
            {
				// The constructor does not pull this; it is cached for performance.
                if (_componentChangeSvc == null)
                {
                    _componentChangeSvc = (IComponentChangeService)((IServiceProvider)this).GetService(typeof(IComponentChangeService));
                }
                return _componentChangeSvc;
            }
        }

		IContainer ITypeDescriptorContext.Container
		{
			get
			{
				if (_designer.Component.Site != null)
				{
					return _designer.Component.Site.Container;
				}
				return null;
			}
		}

		object ITypeDescriptorContext.Instance
		{
			get
			{
				return _designer.Component;
			}
		}

		PropertyDescriptor ITypeDescriptorContext.PropertyDescriptor
		{
			get
			{
				return _targetProperty;
			}
		}
	}
}
