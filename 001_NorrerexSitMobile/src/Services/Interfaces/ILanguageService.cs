/*
 * Exposes the current culture as a stream, switches the language by display name, and lists
 * supported cultures mapped to strings.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Reactive.Subjects;
using Xamarin.Forms;

namespace Norrerex.Sit.Mobile.Services.Interfaces
{
    public interface ILanguageService
    {

        #region Properties

        /// <summary>
        /// As a BehaviorSubject, it hands each new subscriber the current culture at once.
        /// </summary>
        BehaviorSubject<CultureInfo> Language { get; }

        #endregion


        #region Methods

        void ChangeLanguage(string displayName);
        IDictionary<CultureInfo, string> GetSupportedLanguages();

        #endregion
    }
}
