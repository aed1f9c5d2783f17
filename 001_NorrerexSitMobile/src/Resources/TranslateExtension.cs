/*
 * A XAML markup extension that turns a resource key into a one-way binding on the indexer of the
 * shared localization helper. The bound text therefore updates when the culture changes.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.Resources
{
    /// <summary>
    /// Lets the key be written as the extension's content.
    /// </summary>
    [ContentProperty("Text")]

    public class TranslateExtension : IMarkupExtension<BindingBase>
    {
        public string Text { get; set; }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
        {
            return ProvideValue(serviceProvider);
        }

        public BindingBase ProvideValue(IServiceProvider serviceProvider)
        {
            return new Binding
            {
                Mode = BindingMode.OneWay,
                Path = $"[{Text}]",
                Source = ResourceManagerHelper.Instance
            };
        }
    }
}
