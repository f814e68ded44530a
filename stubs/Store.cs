// Stand-in for the app store's billing, a billing service: every purchase answers unpaid; only a
// test sets paid.
using System;

namespace UnityEngine.Purchasing
{
    public static class Store
    {
        public static bool paid;

        public static bool Buy(string productId)
        {
            Console.WriteLine("Store: " + productId + (paid ? " paid" : " not paid"));
            return paid;
        }
    }
}
