/*
 * Declares the app configuration contract: read-only settings for endpoints, refresh rate and
 * environment, plus an app-state stream alongside ChangeState, which takes a new State.
 */
using System;
using System.Reactive.Subjects;
using static Norrerex.Sit.Mobile.Configs.Config;

namespace Norrerex.Sit.Mobile.Configs
{
    public interface IConfig
    {
        #region Properties

        bool AppCenterEnabled { get; }
        string AzureEndpoint { get; }
        string AzureHub { get; }
        /// <summary>
        /// As a BehaviorSubject, it replays the latest State to each new subscriber.
        /// </summary>
        BehaviorSubject<State> AppState { get; }
        bool IsProd { get; }
        Uri MainPageServerUrl { get; }
        int ServerSecondsRefreshRate { get; }
        string ServerUrl { get; }

        #endregion

        #region Methods

        string AppCenterKey(string platform);
        void ChangeState(State appState);

        #endregion
    }
}
