// Stand-in for the Rg.Plugins.Popup package (not served by NuGet here): the one popup stack of the
// app. Pushing a page puts it on top, attaches it to the Application (so its resources and
// DynamicResources resolve) and raises its appearing; removing it raises its disappearing.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Services
{
    public static class PopupNavigation
    {
        public static IPopupNavigation Instance { get; } = new PopupNavigationImpl();
    }

    internal sealed class PopupNavigationImpl : IPopupNavigation
    {
        private readonly object _lock = new object();
        private readonly List<PopupPage> _stack = new List<PopupPage>();

        /// <summary>A copy, so callers may push and remove while going through it.</summary>
        public IReadOnlyList<PopupPage> PopupStack
        {
            get
            {
                lock (_lock)
                {
                    return _stack.ToArray();
                }
            }
        }

        public Task PushAsync(PopupPage page, bool animate = true)
        {
            if (page == null)
            {
                throw new ArgumentNullException(nameof(page));
            }

            lock (_lock)
            {
                if (_stack.Contains(page))
                {
                    throw new InvalidOperationException("The page has already been pushed.");
                }

                _stack.Add(page);
            }

            page.Parent = Application.Current;
            page.SendAppearing();
            return Task.CompletedTask;
        }

        public Task RemovePageAsync(PopupPage page, bool animate = true)
        {
            if (page == null)
            {
                throw new ArgumentNullException(nameof(page));
            }

            lock (_lock)
            {
                if (!_stack.Remove(page))
                {
                    throw new InvalidOperationException("The page is not in the popup stack.");
                }
            }

            page.SendDisappearing();
            page.Parent = null;
            return Task.CompletedTask;
        }
    }
}
