using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace ObriRex.EntrySet
{
	/// <summary>
	/// Strongly typed access to the embedded images
	/// </summary>
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[DebuggerNonUserCode]
	internal class images
	{
		private static ResourceManager	resourceMan;
		private static CultureInfo		resourceCulture;

		internal images()
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if ( object.ReferenceEquals( resourceMan, null ) )
				{
					ResourceManager manager		= new ResourceManager( "ObriRex.EntrySet.images", typeof(images).Assembly );
					resourceMan					= manager;
				}
				return resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}

		private static Bitmap GetBitmap( string name )
		{
			return (Bitmap)ResourceManager.GetObject( name, resourceCulture );
		}

		internal static Bitmap dropdown					{ get { return GetBitmap( "dropdown" ); } }
		internal static Bitmap FormBackground1a			{ get { return GetBitmap( "FormBackground1a" ); } }
		internal static Bitmap FormBackground1b			{ get { return GetBitmap( "FormBackground1b" ); } }
		internal static Bitmap FormBackground2a			{ get { return GetBitmap( "FormBackground2a" ); } }
		internal static Bitmap FormBackground2b			{ get { return GetBitmap( "FormBackground2b" ); } }
		internal static Bitmap FormBackground3a			{ get { return GetBitmap( "FormBackground3a" ); } }
		internal static Bitmap FormBackground3b			{ get { return GetBitmap( "FormBackground3b" ); } }
		internal static Bitmap FormBackground4a			{ get { return GetBitmap( "FormBackground4a" ); } }
		internal static Bitmap FormBackground4b			{ get { return GetBitmap( "FormBackground4b" ); } }
		internal static Bitmap FormBackground5a			{ get { return GetBitmap( "FormBackground5a" ); } }
		internal static Bitmap FormBackground5b			{ get { return GetBitmap( "FormBackground5b" ); } }
		internal static Bitmap FormBackground6a			{ get { return GetBitmap( "FormBackground6a" ); } }
		internal static Bitmap FormBackground6b			{ get { return GetBitmap( "FormBackground6b" ); } }
		internal static Bitmap FormBackground7a			{ get { return GetBitmap( "FormBackground7a" ); } }
		internal static Bitmap FormBackground7b			{ get { return GetBitmap( "FormBackground7b" ); } }
		internal static Bitmap formTitle_titleBg		{ get { return GetBitmap( "formTitle_titleBg" ); } }
		internal static Bitmap helpButton				{ get { return GetBitmap( "helpButton" ); } }
		internal static Bitmap offButtonBgHover			{ get { return GetBitmap( "offButtonBgHover" ); } }
		internal static Bitmap offButtonBgPushed		{ get { return GetBitmap( "offButtonBgPushed" ); } }
		internal static Bitmap sizingControl_Center		{ get { return GetBitmap( "sizingControl_Center" ); } }
		internal static Bitmap sizingControl_Right		{ get { return GetBitmap( "sizingControl_Right" ); } }
		internal static Bitmap StatusBarDivider			{ get { return GetBitmap( "StatusBarDivider" ); } }
		internal static Bitmap StatusBarHandler			{ get { return GetBitmap( "StatusBarHandler" ); } }
		internal static Bitmap StatusBarLeft			{ get { return GetBitmap( "StatusBarLeft" ); } }
		internal static Bitmap StatusBarRight			{ get { return GetBitmap( "StatusBarRight" ); } }
		internal static Bitmap systemButtons_BgHov		{ get { return GetBitmap( "systemButtons_BgHov" ); } }
		internal static Bitmap systemButtons_BgPsh		{ get { return GetBitmap( "systemButtons_BgPsh" ); } }
		internal static Bitmap systemButtons_ImgClose	{ get { return GetBitmap( "systemButtons_ImgClose" ); } }
		internal static Bitmap systemButtons_ImgMaximize	{ get { return GetBitmap( "systemButtons_ImgMaximize" ); } }
		internal static Bitmap systemButtons_ImgMinimize	{ get { return GetBitmap( "systemButtons_ImgMinimize" ); } }
		internal static Bitmap systemButtons_ImgRestore	{ get { return GetBitmap( "systemButtons_ImgRestore" ); } }
		internal static Bitmap tabButtonFrmActDef_Right	{ get { return GetBitmap( "tabButtonFrmActDef_Right" ); } }
		internal static Bitmap vScrollDef_Thumb_Right	{ get { return GetBitmap( "vScrollDef_Thumb_Right" ); } }
	}
}
