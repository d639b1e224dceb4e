/*
 * A XAML markup extension that returns the Localizer text for Key when the markup loads; a later
 * language change does not update it.
 */
using System;
using System.Windows.Markup;
namespace Zennovio.Localization
{
    [MarkupExtensionReturnType(typeof(string))]
    public sealed class Tr : MarkupExtension
    {
        public Tr() { }
        public Tr(string key) { Key = key; }

        [ConstructorArgument("key")]
        public string Key { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return global::App.Scheduling.Localizer.Get(Key);
        }
    }
}
