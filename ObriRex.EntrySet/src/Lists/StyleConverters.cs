/*
 * Declares one sealed, internal type converter per style or item type of the lists, each an empty
 * subclass of the generic EmptyConstructorConverter closed over that type. Because none adds a
 * member, all conversion behaviour comes from that base class and its type argument. The style
 * classes reach them through their TypeConverter attributes, as PictureListStyle and
 * PictureListThemeStyle do.
 */
using System;
using ObriRex.EntrySet.Common;
using System.ComponentModel;

namespace ObriRex.EntrySet.Lists
{
	// The type converters the style classes of this folder name.

	internal sealed class DropDownControlStyleConverter : EmptyConstructorConverter<DropDownControlStyle>
	{
	}

	/// <summary>
	/// The list box converters follow the same pattern: the type argument alone decides which type
	/// is handled.
	/// </summary>
	internal sealed class ListBoxBackgroundStyleConverter : EmptyConstructorConverter<ListBoxBackgroundStyle>
	{
	}

	internal sealed class ListBoxItemConverter : EmptyConstructorConverter<ListBoxItem>
	{
	}

	internal sealed class ListBoxThemeStyleConverter : EmptyConstructorConverter<ListBoxThemeStyle>
	{
	}

	internal sealed class ListBoxStyleConverter : EmptyConstructorConverter<ListBoxStyle>
	{
	}

	/// <summary>
	/// The colour list converters cover its style, theme, background and item style types.
	/// </summary>
	internal sealed class ColorListStyleConverter : EmptyConstructorConverter<ColorListStyle>
	{
	}

	internal sealed class ColorListThemeStyleConverter : EmptyConstructorConverter<ColorListThemeStyle>
	{
	}

	internal sealed class ColorListBackgroundStyleConverter : EmptyConstructorConverter<ColorListBackgroundStyle>
	{
	}

	internal sealed class ColorListItemStyleConverter : EmptyConstructorConverter<ColorListItemStyle>
	{
	}

	/// <summary>
	/// PictureListStyle names this converter in its TypeConverter attribute; its public
	/// parameterless constructor creates the background, list and category sub-styles and
	/// subscribes to their invalidation.
	/// </summary>
	internal sealed class PictureListStyleConverter : EmptyConstructorConverter<PictureListStyle>
	{
	}

	/// <summary>
	/// PictureListThemeStyle names this converter; its parameterless constructor leaves the
	/// defaults ScrollbarTheme.System, saturation 1 and hue shift 0.
	/// </summary>
	internal sealed class PictureListThemeStyleConverter : EmptyConstructorConverter<PictureListThemeStyle>
	{
	}

	/// <summary>
	/// PictureListListStyle and PictureListBackgroundStyle are sub-style types that
	/// PictureListStyle creates in its constructor.
	/// </summary>
	internal sealed class PictureListListStyleConverter : EmptyConstructorConverter<PictureListListStyle>
	{
	}

	internal sealed class PictureListBackgroundStyleConverter : EmptyConstructorConverter<PictureListBackgroundStyle>
	{
	}

	/// <summary>
	/// The LightGrid converters cover its column header, filter, status row and insert styles as
	/// well as its localization and flag types.
	/// </summary>
	internal sealed class LightGridColumnHeaderStyleConverter : EmptyConstructorConverter<LightGridColumnHeaderStyle>
	{
	}

	internal sealed class LightGridFilterStyleConverter : EmptyConstructorConverter<LightGridFilterStyle>
	{
	}

	internal sealed class LightGridLocalizationTotalRowConverter : EmptyConstructorConverter<LightGridLocalizationTotalRow>
	{
	}

	internal sealed class LightGridFlagConverter : EmptyConstructorConverter<LightGridFlag>
	{
	}

	internal sealed class LightGridStatusRowStyleConverter : EmptyConstructorConverter<LightGridStatusRowStyle>
	{
	}

	internal sealed class LightGridInsertStyleConverter : EmptyConstructorConverter<LightGridInsertStyle>
	{
	}

	/// <summary>
	/// The OutlookList converters mix style types with localization types; each is still only an
	/// empty subclass closed over its type.
	/// </summary>
	internal sealed class OutlookListColumnHeaderStyleConverter : EmptyConstructorConverter<OutlookListColumnHeaderStyle>
	{
	}

	internal sealed class LightGridLocalizationFilterRowConverter : EmptyConstructorConverter<LightGridLocalizationFilterRow>
	{
	}

	internal sealed class OutlookListFilterStyleConverter : EmptyConstructorConverter<OutlookListFilterStyle>
	{
	}

	internal sealed class OutlookListStatusRowStyleConverter : EmptyConstructorConverter<OutlookListStatusRowStyle>
	{
	}

	/// <summary>
	/// MultiList has converters for its background and item styles.
	/// </summary>
	internal sealed class MultiListBackgroundStyleConverter : EmptyConstructorConverter<MultiListBackgroundStyle>
	{
	}

	internal sealed class OutlookListInsertStyleConverter : EmptyConstructorConverter<OutlookListInsertStyle>
	{
	}

	internal sealed class OutlookListThemeStyleConverter : EmptyConstructorConverter<OutlookListThemeStyle>
	{
	}

	internal sealed class MultiListItemStyleConverter : EmptyConstructorConverter<MultiListItemStyle>
	{
	}

	internal sealed class OutlookListTotalRowStyleConverter : EmptyConstructorConverter<OutlookListTotalRowStyle>
	{
	}

	internal sealed class OutlookListListNavigatorStyleConverter : EmptyConstructorConverter<OutlookListListNavigatorStyle>
	{
	}

	internal sealed class OutlookListLocalizationFilterMenuConverter : EmptyConstructorConverter<OutlookListLocalizationFilterMenu>
	{
	}

	internal sealed class OutlookListLocalizationListNavigatorRowConverter : EmptyConstructorConverter<OutlookListLocalizationListNavigatorRow>
	{
	}

	internal sealed class OutlookListProgressBarStyleConverter : EmptyConstructorConverter<OutlookListProgressBarStyle>
	{
	}

	/// <summary>
	/// A new style type gets its converter by adding one more empty sealed subclass with that type
	/// as the argument.
	/// </summary>
	internal sealed class OutlookListColumnStyleConverter : EmptyConstructorConverter<OutlookListColumnStyle>
	{
	}
}
