/*
 * Declares one sealed, internal converter type for each OutlookList settings class. Each derives
 * from EmptyConstructorConverter closed over that class and adds no members, so all of its
 * behavior comes from that generic base. A settings class uses its converter by naming it in a
 * TypeConverter attribute.
 */
using System;
using ObriRex.EntrySet.Common;
using System.ComponentModel;

namespace ObriRex.EntrySet.Lists
{
	// The type converters the OutlookList classes name.

	internal sealed class OutlookListStyleConverter : EmptyConstructorConverter<OutlookListStyle>
	{
	}

	internal sealed class OutlookListRowHeaderStyleConverter : EmptyConstructorConverter<OutlookListRowHeaderStyle>
	{
	}

	internal sealed class OutlookListCellStyleConverter : EmptyConstructorConverter<OutlookListCellStyle>
	{
	}

	/// <summary>
	/// OutlookListHighlight names this type in its TypeConverter attribute, so renaming or removing
	/// it breaks that typeof reference at compile time.
	/// </summary>
	internal sealed class OutlookListHighlightConverter : EmptyConstructorConverter<OutlookListHighlight>
	{
	}

	internal sealed class OutlookListLocalizationConverter : EmptyConstructorConverter<OutlookListLocalization>
	{
	}

	internal sealed class OutlookListLocalizationFilterRowConverter : EmptyConstructorConverter<OutlookListLocalizationFilterRow>
	{
	}

	internal sealed class OutlookListColumnsVisibilityConverter : EmptyConstructorConverter<OutlookListColumnsVisibility>
	{
	}

	internal sealed class OutlookListColumnsBandIndexConverter : EmptyConstructorConverter<OutlookListColumnsBandIndex>
	{
	}

	internal sealed class OutlookListBackgroundStyleConverter : EmptyConstructorConverter<OutlookListBackgroundStyle>
	{
	}

	internal sealed class OutlookListFlagItemConverter : EmptyConstructorConverter<OutlookListFlagItem>
	{
	}

}
