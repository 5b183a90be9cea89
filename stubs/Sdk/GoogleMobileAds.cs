/*
 * Stand-in for the mobile ads SDK (GoogleMobileAds.Api): the request builder, banner, interstitial,
 * native express and rewarded video ads with the members the game's scripts call. Loading takes a
 * second, as over a network, and succeeds when the network is reachable at its end, fails otherwise;
 * showing raises opened then closed. Each ad action prints one "[ads] ..." line.
 */
using System;
using System.Collections;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public const string TestDeviceSimulator = "SIMULATOR";

        public class Builder
        {
            /// <summary>
            /// Each builder method here ignores its argument and Build returns an empty request,
            /// while the SDK's builder records test devices, keywords, gender, birthday, the
            /// child-directed tag and extras in the request.
            /// </summary>
            public Builder AddTestDevice(string deviceId) { return this; }
            public Builder AddKeyword(string keyword) { return this; }
            public Builder SetGender(Gender gender) { return this; }
            public Builder SetBirthday(DateTime birthday) { return this; }
            public Builder TagForChildDirectedTreatment(bool tagForChildDirectedTreatment) { return this; }
            public Builder AddExtra(string key, string value) { return this; }
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize(0, 0);

        /// <summary>
        /// The width and height are dropped here, while the SDK's AdSize keeps them.
        /// </summary>
        public AdSize(int width, int height) { }
    }

    public enum AdPosition
    {
        Top,
        Bottom
    }

    public class Reward : EventArgs
    {
        public string Type { get; set; }
        public double Amount { get; set; }
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }

    // Events and load/show behaviour shared by the ad formats below.
    public abstract class StandInAd
    {
        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        private readonly string kind;
        private bool loaded, destroyed;

        protected StandInAd(string kind) { this.kind = kind; }

        public void LoadAd(AdRequest request)
        {
            loaded = false;
            AdLoading.After(1f, () =>
            {
                if (destroyed) return;
                if (Application.internetReachability == NetworkReachability.NotReachable)
                {
                    Print("failed to load (no network)");
                    OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "Network Error" });
                    return;
                }
                loaded = true;
                Print("loaded");
                OnAdLoaded?.Invoke(this, EventArgs.Empty);
            });
        }

        public bool IsLoaded() { return loaded; }

        public void Destroy()
        {
            loaded = false;
            destroyed = true;
            Print("destroyed");
        }

        // Opens the full-screen ad, runs what happens while it is up, then closes it.
        protected void ShowFullScreen(Action whileOpen)
        {
            if (!loaded) return;
            loaded = false;
            Print("shown");
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            whileOpen?.Invoke();
            Print("closed");
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        protected void Print(string action)
        {
            Console.WriteLine("[ads] " + kind + " " + action);
        }
    }

    // The loads' waiting, on a kept object of its own.
    internal class AdLoading : MonoBehaviour
    {
        private static AdLoading runner;

        internal static void After(float seconds, Action done)
        {
            if (runner == null)
            {
                runner = new GameObject("AdLoading").AddComponent<AdLoading>();
                DontDestroyOnLoad(runner.gameObject);
            }
            runner.StartCoroutine(Wait(seconds, done));
        }

        private static IEnumerator Wait(float seconds, Action done)
        {
            yield return new WaitForSecondsRealtime(seconds);
            done();
        }
    }

    public class BannerView : StandInAd
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) : base("banner") { }

        public void Show() { Print("shown"); }
        public void Hide() { Print("hidden"); }
    }

    public class InterstitialAd : StandInAd
    {
        public InterstitialAd(string adUnitId) : base("interstitial") { }

        public void Show() { ShowFullScreen(null); }
    }

    public class NativeExpressAdView : StandInAd
    {
        public NativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position) : base("native express") { }
    }

    public class RewardBasedVideoAd : StandInAd
    {
        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();

        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;

        private RewardBasedVideoAd() : base("rewarded video") { }

        /// <summary>
        /// The ad unit id is ignored here, unlike the SDK, which loads the ad from that unit.
        /// </summary>
        public void LoadAd(AdRequest request, string adUnitId) { LoadAd(request); }

        public void Show()
        {
            ShowFullScreen(() =>
            {
                OnAdStarted?.Invoke(this, EventArgs.Empty);
                Print("rewarded");
                // The reward here is always 500 coins, while the SDK's reward comes from the ad
                // unit's settings.
                OnAdRewarded?.Invoke(this, new Reward { Type = "coins", Amount = 500 });
            });
        }
    }
}
