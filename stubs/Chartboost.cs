// Plain stand-in for the Chartboost SDK, which is not rebuilt: no ad network is reached. No ad is found
// unless fill is set; closeInterstitial and clickInterstitial act for the player on the ad that is shown.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation MainMenu = new CBLocation("Main Menu");
        public static readonly CBLocation GameScreen = new CBLocation("Game Screen");
        public static readonly CBLocation GameOver = new CBLocation("Game Over");
        public static readonly CBLocation Quit = new CBLocation("Quit");

        readonly string name;

        CBLocation(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public enum CBImpressionError
    {
        NoAdFound
    }

    public static class Chartboost
    {
        public static bool fill;
        static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();
        static CBLocation shown;

        public static event Action<CBLocation, CBImpressionError> didFailToLoadInterstitial;
        public static event Action<CBLocation> didCloseInterstitial;
        public static event Action<CBLocation> didClickInterstitial;
        public static event Action<CBLocation> didCacheInterstitial;

        /// <summary>
        /// Empty in this stub, so the flag changes nothing; in the Chartboost SDK it turns on or
        /// off the caching of a new ad after each show.
        /// </summary>
        public static void setAutoCacheAds(bool autoCacheAds)
        {
        }

        public static void cacheInterstitial(CBLocation location)
        {
            Debug.Log("Chartboost cacheInterstitial: " + location);
            if (!fill)
            {
                didFailToLoadInterstitial?.Invoke(location, CBImpressionError.NoAdFound);
                return;
            }
            cached.Add(location);
            didCacheInterstitial?.Invoke(location);
        }

        public static void showInterstitial(CBLocation location)
        {
            Debug.Log("Chartboost showInterstitial: " + location);
            if (!cached.Contains(location))
            {
                didFailToLoadInterstitial?.Invoke(location, CBImpressionError.NoAdFound);
                return;
            }
            shown = location;
            Debug.Log("Chartboost interstitial shown: " + location);
        }

        public static void closeInterstitial()
        {
            CBLocation location = shown;
            shown = null;
            if (location != null)
            {
                didCloseInterstitial?.Invoke(location);
            }
        }

        public static void clickInterstitial()
        {
            if (shown != null)
            {
                didClickInterstitial?.Invoke(shown);
            }
        }
    }
}
