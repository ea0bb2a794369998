// Stand-in for ICSharpCode.AvalonEdit, for the build only (see TextEditor.cs).
using System;
using System.ComponentModel;
using System.Globalization;

namespace ICSharpCode.AvalonEdit.Highlighting
{
    /// <summary>
    /// Turns a name written in XAML (SyntaxHighlighting="C#") into its registered definition.
    /// </summary>
    public class HighlightingDefinitionTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string name = value as string;
            return name != null ? HighlightingManager.Instance.GetDefinition(name) : base.ConvertFrom(context, culture, value);
        }
    }
}
