using System;
using ObriRex.EntrySet.Common;
using System.ComponentModel;

namespace ObriRex.EntrySet.Extenders.ValidationExtender
{
	// The converters named in the TypeConverter attributes of the validators, the regional
	// settings and the error mode: each shows its object as an expandable object and lets the
	// designer write it as a parameterless construction followed by its properties.

	[ToolboxItem(false), DesignTimeVisible(false)]
	internal sealed class ConditionValidatorConverter : EmptyConstructorConverter<ConditionValidator>
	{
	}

	[ToolboxItem(false), DesignTimeVisible(false)]
	internal sealed class DataTypeValidatorConverter : EmptyConstructorConverter<DataTypeValidator>
	{
	}

	[ToolboxItem(false), DesignTimeVisible(false)]
	internal sealed class LengthValidatorConverter : EmptyConstructorConverter<LengthValidator>
	{
	}

	[ToolboxItem(false), DesignTimeVisible(false)]
	internal sealed class RegionalSettingsConverter : EmptyConstructorConverter<RegionalSettings>
	{
	}

	[ToolboxItem(false), DesignTimeVisible(false)]
	internal sealed class ErrorModeConverter : EmptyConstructorConverter<ErrorMode>
	{
	}
}
