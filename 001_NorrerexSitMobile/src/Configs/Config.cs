/*
 * Loads one environment's settings from a JSON resource embedded in the assembly and exposes them
 * as read-only properties. The constructor reads and deserializes the resource, keeps the entry
 * whose Environment equals Current, and every getter reads from that entry. An app-state stream
 * starts at Sleeping and is advanced through ChangeState.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reactive.Subjects;
using System.Reflection;
using Newtonsoft.Json;

namespace Norrerex.Sit.Mobile.Configs
{
    public class Config : IConfig
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="T:Norrerex.Sit.Mobile.Configs.Config"/> class.
        /// </summary>
        public Config()
        {
            // The assembly is taken from a nested type, so the manifest resource is looked up in
            // the assembly that declares Config.
            var assembly = typeof(EnvironmentsStruct).GetTypeInfo().Assembly;
            Stream stream = assembly.GetManifestResourceStream(Constantes.EnvironmentConfigPath);

            // BehaviorSubject replays its latest value to each new subscriber, so late subscribers
            // still see Sleeping until ChangeState is called.
            AppState = new BehaviorSubject<State>(State.Sleeping);
            using (var reader = new StreamReader(stream))
            {
                var json = reader.ReadToEnd();
                var config = JsonConvert.DeserializeObject<EnvironmentsStruct>(json);
                // Find keeps the first matching entry; with no match it returns a default struct
                // whose fields are null, false or zero.
                CurrentEnvironment = config.Environments.Find(x => x.Environment == config.Current);
            }
        }

        public string AzureEndpoint => CurrentEnvironment.AzureEndpoint;

        public string AzureHub => CurrentEnvironment.AzureHub;

        public bool AppCenterEnabled => CurrentEnvironment.AppCenterEnabled;

        public BehaviorSubject<State> AppState { get; private set; }

        public bool IsProd => CurrentEnvironment.Environment == Constantes.EnvironmentProd;

        /// <summary>
        /// With ServerUrl "S" and language "fr" this yields "S/fr/default.aspx".
        /// </summary>
        public Uri MainPageServerUrl => new Uri(CurrentEnvironment.ServerUrl + "/" + Constantes.Language + "/default.aspx");

        public int ServerSecondsRefreshRate => CurrentEnvironment.ServerSecondsRefreshRate;

        public string ServerUrl => CurrentEnvironment.ServerUrl;

        private EnvironmentStruct CurrentEnvironment { get; }

        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException when the platform key is absent.
        /// </summary>
        public string AppCenterKey(string platform) => CurrentEnvironment.AppCenter[platform];

        public void ChangeState(State appState)
        {
            // The pushed value reaches current subscribers and becomes the value replayed to later
            // ones.
            AppState.OnNext(appState);
        }

        internal struct EnvironmentStruct
        {
            public Dictionary<string, string> AppCenter;
            public bool AppCenterEnabled;
            public bool Debug;
            public string Environment;
            public bool RefreshEnabled;
            public int ServerSecondsRefreshRate;
            public string ServerUrl;
            public string AzureEndpoint;
            public string AzureHub;
        }

        internal struct EnvironmentsStruct
        {
            public string Current;
            public List<EnvironmentStruct> Environments;
        }

        public enum State
        {
            Sleeping,
            Normal,
        }
    }
}
