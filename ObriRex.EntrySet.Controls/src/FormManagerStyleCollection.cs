/*
 * A typed list of FormManagerStyle objects that raises CollectionModified after every change,
 * which FormManager uses to give each style its owner. The CollectionBase completion hooks raise
 * the event for clear, insert, remove and set. Add, Remove and Insert raise it again themselves,
 * and AddRange raises it for each item plus once at the end, so a listener may see several events
 * for one call. FormManagerStyleConverter lets the designer serialize each style as a call to its
 * parameterless constructor followed by property assignments.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using ObriRex.EntrySet.Controls.Design;
using System.Reflection;
using System.Resources;

namespace ObriRex.EntrySet.Controls
{
	[DesignTimeVisible(false), ToolboxItem(false), Serializable, ListBindable(false)]
	public class FormManagerStyleCollection : CollectionBase
	{
		#region CollectionModified event
		/// <summary>
		/// Internal, so only code in this assembly subscribes; each raise first checks that a
		/// subscriber exists.
		/// </summary>
		internal event System.EventHandler CollectionModified;
		#endregion
		
		#region ctor
		public FormManagerStyleCollection()
		{
			
		}
		#endregion

		#region Fire event when items changed
		/// <summary>
		/// Clear runs no per-item remove hooks, so this is the only notification a clear produces.
		/// </summary>
		protected override void OnClearComplete()
		{
			base.OnClearComplete ();
			if (this.CollectionModified != null)
			{
				this.CollectionModified (this, EventArgs.Empty);
			}
		}
		
		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete (index, value);
			if (this.CollectionModified != null)
			{
				this.CollectionModified (this, EventArgs.Empty);
			}
		}
		
		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete (index, value);
			if (this.CollectionModified != null)
			{
				this.CollectionModified (this, EventArgs.Empty);
			}
		}
		
		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			base.OnSetComplete (index, oldValue, newValue);
			if (this.CollectionModified != null)
			{
				this.CollectionModified (this, EventArgs.Empty);
			}
		}
		#endregion

		#region List manipulation
		public FormManagerStyle Add(FormManagerStyle value)
		{
			// Returns the same instance, so the caller can keep working with the style it just
			// added.
			List.Add(value);
			if (this.CollectionModified != null)
			{
				this.CollectionModified (this, EventArgs.Empty);
			}
			
			return value;
		}

		public void AddRange(FormManagerStyle[] values)
		{
			foreach (FormManagerStyle value in values)
			{
				Add (value);
			}
			
			if (this.CollectionModified != null)
			{
				this.CollectionModified (this, EventArgs.Empty);
			}
		}
		
		public void Remove(FormManagerStyle value)
		{
			List.Remove(value);
			if (this.CollectionModified != null)
			{
				this.CollectionModified (this, EventArgs.Empty);
			}
		}

		public void Insert(int index, FormManagerStyle value)
		{
			List.Insert(index, value);
			if (this.CollectionModified != null)
			{
				this.CollectionModified (this, EventArgs.Empty);
			}
		}

		public bool Contains(FormManagerStyle value)
		{
			return List.Contains(value);
		}
		#endregion

		#region Indexers
		public FormManagerStyle this[int index] 
		{
			get
			{
				return List[index] as FormManagerStyle;
			}
		}

		/// <summary>
		/// Linear search that returns the first style whose Name equals the key, or null when none
		/// does. With duplicate names, later matches cannot be reached by name.
		/// </summary>
		public FormManagerStyle this[string name] 
		{
			get
			{
				foreach (FormManagerStyle style in this.List)
				{
					if (style.Name == name)
					{
						return style;
					}

				}

				return null;
			}
		}
		#endregion

		public int IndexOf(FormManagerStyle value)
		{
			return(List.IndexOf(value));
		}
	}

	#region Type Converter for use by designer
	/// <summary>
	/// Type converter
	/// </summary>
	[ToolboxItem(false), DesignTimeVisible(false)]
	internal sealed class FormManagerStyleConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			// InstanceDescriptor support is what lets the designer's code serializer emit
			// constructor code for each style.
			if (destinationType == typeof(InstanceDescriptor))
			{
				return true;
			}
			return base.CanConvertTo (context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == null)
			{
				throw new ArgumentNullException("null argument");
			}

			if (destinationType == typeof(InstanceDescriptor))
			{
				// Uses the parameterless constructor, so the five-argument constructor never
				// appears in serialized code.
				ConstructorInfo ci = typeof(FormManagerStyle).GetConstructor(Type.EmptyTypes);
				
				if (ci != null)
				{
					// isComplete is false, so the serializer also writes the style's properties
					// after the constructor call.
					return new InstanceDescriptor(ci, null, false);
				}
			}

			return base.ConvertTo (context, culture, value, destinationType);
		}
	}
	#endregion
}
