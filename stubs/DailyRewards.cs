// Stand-in for the daily-rewards package (NiobiumStudios): one claim a calendar day, the day counting
// on from the last claim saved in PlayerPrefs; its rewards are the list that the scene sets.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace NiobiumStudios
{
    [Serializable]
    public class Reward
    {
        public int reward;
    }

    public class DailyRewards : MonoBehaviour
    {
        public static DailyRewards instance;
        public delegate void OnClaimPrize(int day);
        public OnClaimPrize onClaimPrize;
        public List<Reward> rewards = new List<Reward>();

        void Awake()
        {
            instance = this;
        }

        public Reward GetReward(int day) => rewards[day - 1];

        // What the panel's Claim button calls.
        public void ClaimPrize()
        {
            var today = (int)(DateTime.Today - DateTime.UnixEpoch).TotalDays;
            if (PlayerPrefs.GetInt("DailyRewardsLastClaim") == today) return;
            var day = PlayerPrefs.GetInt("DailyRewardsDay") % rewards.Count + 1;
            PlayerPrefs.SetInt("DailyRewardsLastClaim", today);
            PlayerPrefs.SetInt("DailyRewardsDay", day);
            PlayerPrefs.Save();
            onClaimPrize?.Invoke(day);
        }
    }
}
