// Stand-in for the Unity Ads service (UnityEngine.Advertisements), an ad service: no network; it is
// ready once initialised, and a shown ad is only printed.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool ready;

        public static void Initialize(string gameId, bool testMode)
        {
            ready = true;
            Console.WriteLine("Unity Ads: initialised " + gameId);
        }

        public static bool IsReady() => ready;
        public static void Show() => Console.WriteLine("Unity Ads: ad shown");
    }
}
