using System;
using ObriRex.EntrySet.Common;
using System.ComponentModel;

namespace ObriRex.EntrySet.Extenders.VisualExtender
{
	// The type converters the style classes of this folder name.

	internal sealed class HyperlinksConverter : EmptyConstructorConverter<Hyperlinks>
	{
	}

	internal sealed class ImageStyleConverter : EmptyConstructorConverter<ImageStyle>
	{
	}
}
