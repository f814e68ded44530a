/*
 * Listens for claimed daily rewards and adds that day's coin amount to a cash value saved in
 * PlayerPrefs. The subscription follows enable and disable, so the DailyRewards instance must
 * exist before this component is enabled.
 */
using UnityEngine;
using NiobiumStudios;

// This is a simple example of a class that will listen events dispatched by Daily Rewards. This class will update the Coin system on the game.
public class IntegrationDailyRewards : MonoBehaviour 
{
	/// <summary>
	/// Static flag raised after each claim; nothing here clears it.
	/// </summary>
	public static bool add_coin = false;

	// You should subscribe to Daily Rewards events. The most simple is a player pressing the Claim button. It will give you what day was just claimed.
	// To check what reward the player just claimed, have a look at the code below.
	void OnEnable()
	{
		// Subscribe to event raised when a prize is claimed
		DailyRewards.instance.onClaimPrize += OnClaimPrizeDailyRewards;
	}

	// Call this function to unsubscibe from events
	void OnDisable()
	{
		// Unsubscribe
		DailyRewards.instance.onClaimPrize -= OnClaimPrizeDailyRewards;
	}

	// Defines the action for when a prize is claimed.
	public void OnClaimPrizeDailyRewards(int day)
	{
		// Sent when a player claims a reward.
		// Get your reward reference
		NiobiumStudios.Reward r = DailyRewards.instance.GetReward(day);

		// Adds the reward to the cash saved under total_Cash; for example, 100 saved plus a 50
		// reward writes 150.
		int cashValue = PlayerPrefs.GetInt ("total_Cash", 0);
		cashValue += r.reward;
		PlayerPrefs.SetInt ("total_Cash", cashValue);
		PlayerPrefs.Save ();

		IntegrationDailyRewards.add_coin = true;
	}
}
