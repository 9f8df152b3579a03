/*
 * Declares one empty, sealed subclass of EmptyConstructorConverter for each LightGrid settings
 * type, so each type's TypeConverter attribute can name its own converter. All conversion
 * behaviour comes from the generic base. LightGridHighlight, LightGridLocalization and
 * LightGridLocalizationFilterMenu name theirs.
 */
using System;
using ObriRex.EntrySet.Common;
using System.ComponentModel;

namespace ObriRex.EntrySet.Lists
{
	// The type converters the LightGrid classes name.

	internal sealed class LightGridStyleConverter : EmptyConstructorConverter<LightGridStyle>
	{
	}

	internal sealed class LightGridRowHeaderStyleConverter : EmptyConstructorConverter<LightGridRowHeaderStyle>
	{
	}

	internal sealed class LightGridThemeStyleConverter : EmptyConstructorConverter<LightGridThemeStyle>
	{
	}

	internal sealed class LightGridLocalizationConverter : EmptyConstructorConverter<LightGridLocalization>
	{
	}

	internal sealed class LightGridLocalizationFilterMenuConverter : EmptyConstructorConverter<LightGridLocalizationFilterMenu>
	{
	}

	/// <summary>
	/// Named by the TypeConverter attribute on LightGridHighlight, whose ToString returns an empty
	/// string.
	/// </summary>
	internal sealed class LightGridHighlightConverter : EmptyConstructorConverter<LightGridHighlight>
	{
	}

	internal sealed class LightGridColumnBindingConverter : EmptyConstructorConverter<LightGridColumnBinding>
	{
	}

	internal sealed class LightGridCellStyleConverter : EmptyConstructorConverter<LightGridCellStyle>
	{
	}
}
