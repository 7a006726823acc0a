// Stand-in for the ad SDK, which is not here and reaches no ad network: a
// placement is ready as soon as it is prepared, and what is shown is a console line.
using System;
using System.Collections.Generic;

namespace AdiveryUnity
{
    public class AdiveryError
    {
        public string PlacementId { get; internal set; }
        public string Reason { get; internal set; }
    }

    public class AdiveryListener
    {
        public event EventHandler<AdiveryError> OnError;
        public event EventHandler<string> OnInterstitialAdLoaded;

        internal void Error(AdiveryError error) => OnError?.Invoke(this, error);
        internal void Loaded(string placementId) => OnInterstitialAdLoaded?.Invoke(this, placementId);
    }

    public static class Adivery
    {
        static string appId;
        static readonly List<AdiveryListener> listeners = new List<AdiveryListener>();
        static readonly HashSet<string> loaded = new HashSet<string>();

        public static void Configure(string applicationId)
        {
            appId = applicationId;
        }

        /// <summary>Listeners stay with the SDK for the whole run, as the game never removes them.</summary>
        public static void AddListener(AdiveryListener listener)
        {
            listeners.Add(listener);
        }

        public static void PrepareInterstitialAd(string placementId)
        {
            if (appId == null)
            {
                var error = new AdiveryError { PlacementId = placementId, Reason = "Configure was not called" };
                listeners.ForEach(l => l.Error(error));
                return;
            }
            loaded.Add(placementId);
            listeners.ForEach(l => l.Loaded(placementId));
        }

        public static bool IsLoaded(string placementId)
        {
            return loaded.Contains(placementId);
        }

        /// <summary>Shows a loaded ad once; it must be prepared again.</summary>
        public static void Show(string placementId)
        {
            if (loaded.Remove(placementId))
                Console.WriteLine("ad shown: " + placementId);
        }

        /// <summary>Host (Engine.Reset): not configured, nothing loaded.</summary>
        internal static void Reset()
        {
            appId = null;
            loaded.Clear();
        }
    }

    public class BannerAd
    {
        readonly string placementId;
        bool visible;
        public event EventHandler OnAdLoaded;

        public BannerAd(string placementId, int size, int position)
        {
            this.placementId = placementId;
        }

        public void LoadAd()
        {
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public void Show()
        {
            if (!visible)
                Console.WriteLine("banner shown: " + placementId);
            visible = true;
        }

        public void Hide()
        {
            if (visible)
                Console.WriteLine("banner hidden: " + placementId);
            visible = false;
        }
    }
}
