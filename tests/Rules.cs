/*
 * Checks the cash and lucky-level rules, calling Constants directly or going through the
 * level-complete flow.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules and branches that the jobs rest on.</summary>
public class Rules : GameTest
{
	[Fact]
	public void CashAddsToTheBalanceAndSpendingClampsAtZero()
	{
		PlayerPrefs.DeleteAll();
		Constants.SetTotalCash(100);
		Constants.SetTotalCash(50);
		// SetTotalCash adds to the balance: 100 + 50 = 150.
		Assert.Equal(150, Constants.GetTotalCash());
		Constants.ConsumeTotalCash(200);
		Assert.Equal(0, Constants.GetTotalCash());
	}

	[Fact]
	public void ClaimedLuckyLevelsAreSkippedAndTheLastOneStays()
	{
		Load(1, 6);
		PlayerPrefs.SetInt("luckyLevelStatus0", 1);
		PlayerPrefs.SetInt("luckyLevelStatus1", 1);
		Run("Player OnTriggerEnter FinalDestination", "wait 6");
		// With lucky entries 0 and 1 already claimed, level 6 is the next bonus.
		Assert.Equal("on Level: 6", Get<Text>("BonusText").text);
		Assert.True(Get<Button>("BonusBtn").interactable);
		Run("LevelComplete disableCongratsPanel");
		// After claiming the last entry, the text stays on level 6.
		Assert.Equal("On Level: 6", Get<Text>("BonusText").text);
		Assert.Equal(1, PlayerPrefs.GetInt("luckyLevelStatus2"));
	}

	[Fact]
	public void EveryLuckyRewardCanBeDrawn()
	{
		Load(1, 2);
		Run("Player OnTriggerEnter FinalDestination", "wait 6");
		var rewards = new System.Collections.Generic.HashSet<string>();
		for (int i = 0; i < 60; i++) {
			Run("LevelComplete showRewardPOP");
			rewards.Add(Get<Text>("BonusMsg").text);
		}
		// Sixty draws must give exactly three distinct reward messages.
		Assert.Equal(3, rewards.Count);
	}
}
