using System;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing.Design;

namespace ObriRex.EntrySet.Common.Design
{
    /// <summary>
    /// Provides an IServiceProvider for UI type editors that are suitably 
    /// executed at design time. This usually performed by the Framework
    /// CollectionEditor providing services to an instance of this class
    /// when one of its designer &quot;verbs&quot; are invoked (for example
    /// the &quot;Edit Item(s)&quot; verb.) This implementation sets the scene
    /// for the UI type editor to execute, including setting up the 
    /// IWindowsFormsEditorService, which provides the editor with a means
    /// of presenting dialog form GUI's.
    /// </summary>
    internal class EditorServiceContext : IWindowsFormsEditorService, ITypeDescriptorContext
    {
        /// <summary>
        /// Every member dereferences _designer.Component, so a designer is required.
        /// </summary>
        private ComponentDesigner _designer;
        private PropertyDescriptor _targetProperty;
        IComponentChangeService _componentChangeSvc;
        public EditorServiceContext(ComponentDesigner designer)
        {
            _designer = designer;
        }

        /// <summary>
        /// When prop is null, the component's default property is used only if its type is an
        /// ICollection; otherwise _targetProperty stays null.
        /// </summary>
        public EditorServiceContext(ComponentDesigner designer, PropertyDescriptor prop)
        {
            _designer = designer;
            _targetProperty = prop;
            if (prop == null)
            {
                prop = TypeDescriptor.GetDefaultProperty(designer.Component);
                if ((prop != null) && typeof(System.Collections.ICollection).IsAssignableFrom(prop.PropertyType))
                {
                    _targetProperty = prop;
                }
            }
        }

        public EditorServiceContext(ComponentDesigner designer, 
                                    PropertyDescriptor prop, 
                                    string newVerbText) : this(designer, prop)
        {
            // Each instance built this way adds another verb to the designer. The verb's handler
            // holds this context and edits _targetProperty when invoked.
            _designer.Verbs.Add(new DesignerVerb(newVerbText, new
                                    EventHandler(OnEditItems)));
        }


        /// <summary>
        /// Create default editor (from GetEditor) and then edit
        /// </summary>
        /// <param name="designer"></param>
        /// <param name="objectToChange"></param>
        /// <param name="propName"></param>
        /// <returns></returns>
        public static object EditValue(ComponentDesigner designer, object objectToChange, string propName)
        {
            // grab property
            PropertyDescriptor propDesc = 
                TypeDescriptor.GetProperties(objectToChange)[propName];

            // create service provider
            EditorServiceContext context = new EditorServiceContext(designer, propDesc);
            
            // call EditValue to get new value
            UITypeEditor editor =
                propDesc.GetEditor(typeof(UITypeEditor)) as UITypeEditor;

            // The values are compared by reference, so a boxed value type returned by the editor
            // counts as changed even when equal, and SetValue runs.
            object currentValue = propDesc.GetValue(objectToChange);
            object newValue = editor.EditValue(context, context, currentValue);

            // update value only if changed
            if (newValue != currentValue)
            {
                try
                {
                    // A CheckoutException from SetValue is swallowed: the property keeps its old
                    // value, yet newValue is still returned.
                    propDesc.SetValue(objectToChange, newValue);
                }
                catch (CheckoutException) { }  // nothing to do
            }

            return newValue;
        }

        private void OnEditItems(object sender, EventArgs e)
        {
            // This ultimately gets called when the CollectionEditor
            // is created, when the user selects to edit list items
            // as a designer verb. We then "fake" the steps the framework
            // CollectionEditor would have taken to locating and creating a
            // UI type editor.
            object value = _targetProperty.GetValue(_designer.Component);

            // A null collection, or one whose editor is not a CollectionEditor, makes the verb do
            // nothing.
            if (value != null)
            {
                CollectionEditor editor = TypeDescriptor.GetEditor(value, typeof(UITypeEditor)) as CollectionEditor;
                if (editor != null)
                {
                    // pass in this object as an ITypeDescriptorContext, and 
                    // as an IServiceProvider, allowing the UI type editor 
                    // different levels of access to the underlying service provider
                    editor.EditValue(this, this, value);
                }
            }
        }

        #region ITypeDescriptorContext Implementation

        // IServiceProvider interface is added via ITypeDescriptorContext
        // ITypeDescriptorContext instance passed by compliant editors providing a
        // default context for the containing object.

        void ITypeDescriptorContext.OnComponentChanged()
        {
            // called by the UI editor to determine if the host has
            // been changed, as a result of changing the UI edited
            // property value

            // notify the designer about the changes we've just made. 
            // Right now, only the control container/form gets 
            // notified about the changes through the 
            // OnComponentChanged() method.
            ChangeService.OnComponentChanged(_designer.Component,
                                             _targetProperty, null, null);
        }

        bool ITypeDescriptorContext.OnComponentChanging()
        {
            // called by the UI editor to determine if the host is able
            // to be changed, for example before property value change

            try
            {
                ChangeService.OnComponentChanging(_designer.Component, 
                                                  _targetProperty);
            }
            catch (CheckoutException ex)
            {
                // CheckoutException.Canceled is a shared instance, so identity comparison detects
                // a user cancel. Returning false tells the editor not to change the value; any
                // other checkout failure propagates.
                if (ex == CheckoutException.Canceled)
                {
                    return false;
                }
                else
                {
                    throw;
                }
            }

            return true;
        }

        #endregion

        #region IServiceProvider Implementation
        /// <summary>
        /// ITypeDescriptorContext and IWindowsFormsEditorService resolve to this object. Every
        /// other service comes from the component's site, and an unsited component yields null.
        /// </summary>
        object IServiceProvider.GetService(Type serviceType) //IServiceProvider
        {
            // Normally used by the UI editor to retrieve the containing
            // control's WindowsFormsEditorService (through ITypeDescriptorContext),
            // where it will then show the returned Form by calling
            // IWindowsFormsEditorService.ShowDialog().

            // Handles requests for the service container itself
            // and the WindowsFormsEditorService that all UI editors
            // can get if they are southbound inside a design environment.
            if ((serviceType == typeof(ITypeDescriptorContext)) || serviceType == typeof(IWindowsFormsEditorService))
                return this;
            else if (_designer.Component.Site != null) 
                return _designer.Component.Site.GetService(serviceType);

            return null;
        }
        #endregion
        #region IWindowsFormsEditorService Implementation

        void IWindowsFormsEditorService.CloseDropDown() //IWindowsFormsEditorService
        {
            // Not used by this editor.
        }

        void IWindowsFormsEditorService.DropDownControl(Control control) //IWindowsFormsEditorService
        {
            // Not used by this editor.
        }

        DialogResult IWindowsFormsEditorService.ShowDialog(Form dialog) //IWindowsFormsEditorService
        {
            // Prefer the host's UI service for showing the dialog and
            // fall back to showing it directly
            IUIService uiSvc = (IUIService)((IServiceProvider)this).GetService(typeof(IUIService));
            // IUIService comes from the site, so an unsited component always takes the direct
            // path. The cast yields null when the component is not a window, which leaves the
            // dialog with no explicit owner.
            if (uiSvc != null)
                return uiSvc.ShowDialog(dialog);
            else
                return dialog.ShowDialog(_designer.Component as IWin32Window);
        }

        #endregion
        #region [des] Property accessors
        private IComponentChangeService ChangeService
        {
            get
            {
                // The service is looked up on first use and cached. A null result is not cached,
                // so the lookup repeats on each access until one is found.
                if (_componentChangeSvc == null)
                {
                    _componentChangeSvc =
                        (IComponentChangeService)((IServiceProvider)this).
                         GetService(typeof(IComponentChangeService));
                }
                return _componentChangeSvc;
            }
        }

        IContainer ITypeDescriptorContext.Container //ITypeDescriptorContext
        {
            get
            {
                // Unsited components have no container, so null is returned.
                if (_designer.Component.Site != null) 
                    return _designer.Component.Site.Container;

                return null;
            }
        }

        object ITypeDescriptorContext.Instance //ITypeDescriptorContext
        {
            get 
            { 
                return _designer.Component; 
            }
        }

        PropertyDescriptor ITypeDescriptorContext.PropertyDescriptor //ITypeDescriptorContext
        {
            get 
            { 
                return _targetProperty; 
            }
        }

        #endregion
    }
}
