/*
 * Runs the quest system end to end. The constructor wires four quest panels to an
 * AchievementGenerator, which deals and checks them, and to an AchievementsButton, which opens the
 * menu and pays claims. It then runs one frame so the quests are dealt. Tests overwrite a deal
 * with Deal, set counts in PlayerPrefs or ZPlayerPrefs, report a pickup with Touch, and assert on
 * claim buttons, flags, sound, badge and balances. The per-quest flags are the state the generator
 * sets and the button reads and clears.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class QuestTests : SceneTest
{
    GameObject player, menu, rewardPanel;
    /// <summary>
    /// Generator and button share these arrays, so index i is the same quest everywhere and
    /// claims[i] is quests[i]'s claim button.
    /// </summary>
    GameObject[] panels = new GameObject[4], claims = new GameObject[4];
    Quest[] quests = new Quest[4];
    AchievementGenerator generator;
    AchievementsButton button;
    Player hud;
    /// <summary>
    /// items and rewards share one order (diamond, coin, supplies), so item 1 is coin and reward 2
    /// is the supplies reward.
    /// </summary>
    Sprite[] items = { new Sprite("diamond"), new Sprite("coin"), new Sprite("supplies") };
    Sprite[] rewards = { new Sprite("diamond reward"), new Sprite("coin reward"), new Sprite("supplies reward") };

    public QuestTests()
    {
        // Set before the first frame because the generator deals during that frame; later asserts
        // compare BaseQ with 32 to see whether a claim grew it.
        PlayerPrefs.SetInt("BaseQ", 32);
        player = Make("player", "Player");
        hud = Hud(player);
        player.AddComponent<Rigidbody2D>();
        generator = player.AddComponent<AchievementGenerator>();
        for (int i = 0; i < 4; i++)
        {
            panels[i] = Ui("quest " + i);
            panels[i].AddComponent<Animator>();
            quests[i] = panels[i].AddComponent<Quest>();
            quests[i].AchievementQuantityText = Add<Text>("goal");
            quests[i].AchievementText = Add<Text>("label");
            quests[i].RewardText = Add<Text>("reward");
            quests[i].RewardItem = Add<Image>("reward item");
            quests[i].AchievementItem = Add<Image>("item");
            quests[i].ClaimReward = claims[i] = Ui("claim");
        }
        generator.Quests = panels;
        generator.AchSprites = items;
        generator.RewardSprites = rewards;
        generator.Achsound = Add<AudioSource>("quest sound");
        generator.AchNatif = Add<Animator>("quest notification").gameObject;
        button = Add<AchievementsButton>("quests button");
        button.AchievementsMenu = menu = Ui("quest menu");
        button.ClaimB1 = claims;
        button.Qpanel = panels;
        button.Qpanelrotate = new Animator[4];
        button.GetRewardPanel = rewardPanel = Ui("get reward");
        button.GetRewardImage = Ui("get reward image");
        button.AchNatificationText = Add<Text>("badge");
        button.challengepanel = Ui("challenges");
        Frames(1);
    }

    /// <summary>
    /// Replaces a quest's seeded random deal with fixed values so a test knows which pickup meets
    /// it and what a claim pays; item and reward index into items and rewards.
    /// </summary>
    void Deal(int quest, int item, int goal, int reward, int amount)
    {
        quests[quest].setAchievementitemSprite(items[item]);
        quests[quest].setAchievementQuantity(goal);
        quests[quest].setRewardItemSprite(rewards[reward]);
        quests[quest].setRewardQuantity(amount);
    }

    [Fact]
    public void APickupMeetsAQuestAndClaimingItPaysTheRewardAndDealsItAgain()
    {
        foreach (Quest quest in quests)
        {
            Assert.Contains(quest.getAchievementitemSprite(), items);
            Assert.Contains(quest.getRewardItemSprite(), rewards);
            Assert.InRange(quest.getAchievementQuantity(), 8, 17);
            Assert.StartsWith("Collect ", quest.getAchievementText());
            Assert.False(quest.ClaimReward.activeSelf);
        }
        Assert.Equal(new Vector3(0, 0, 0), menu.transform.localScale);
        // Quest 2 counts coins toward a goal of 3 and pays 5 of the diamond reward; countpref 2
        // plus the next coin makes 3, which meets it.
        Deal(2, 1, 3, 0, 5);
        PlayerPrefs.SetInt("countpref", 2);
        Touch(player, Make("coin", "coin"));
        Assert.True(claims[2].activeSelf);
        Assert.True(generator.Achsound.isPlaying);
        Assert.Equal("AchNatifAnim1", generator.AchNatif.GetComponent<Animator>().state);
        Assert.Equal(1, PlayerPrefs.GetInt("Q1CD"));
        Frames(1);
        Assert.Equal("1", button.AchNatificationText.text);

        button.onClick();
        Assert.Equal(new Vector3(1, 1, 1), menu.transform.localScale);
        // The numbers in these method names start at 1, so PreClaimClick3 stages quests[2].
        button.PreClaimClick3();
        Assert.True(rewardPanel.activeSelf);
        Assert.Equal(new Vector3(0, 0, 0), menu.transform.localScale);
        Assert.Same(rewards[0], button.GetRewardImage.GetComponent<Image>().sprite);
        // Reward 0 is the diamond reward, so the 5 lands in count2pref and Count2Text. The claim
        // also clears Q1CD, hides the claim button and reward panel, starts the panel's rotation
        // and raises BaseQ.
        button.ClaimRewardClick();
        Assert.Equal(5, ZPlayerPrefs.GetInt("count2pref"));
        Assert.Equal("5", hud.Count2Text.text);
        Assert.Equal(0, PlayerPrefs.GetInt("Q1CD"));
        Assert.False(claims[2].activeSelf);
        Assert.False(rewardPanel.activeSelf);
        Assert.True(panels[2].GetComponent<Animator>().GetBool("Qpanelrotate"));
        Assert.True(PlayerPrefs.GetInt("BaseQ") > 32);
        Frames(1);
        Assert.Equal("0", button.AchNatificationText.text);

        // RotationStopper ends the rotation the claim started; the calls after it check that
        // exiting hides the menu and that the two tab buttons switch challengepanel off and on.
        quests[2].RotationStopper();
        Assert.False(panels[2].GetComponent<Animator>().GetBool("Qpanelrotate"));
        button.onClick();
        button.AchieveExit();
        Assert.Equal(new Vector3(0, 0, 0), menu.transform.localScale);
        button.Questsbuttonclick();
        Assert.False(button.challengepanel.activeSelf);
        button.Challengebuttonclick();
        Assert.True(button.challengepanel.activeSelf);
    }

    [Theory]
    [InlineData(0, 0, 1, "Q1DC")]
    [InlineData(1, 1, 2, "Q1CW")]
    [InlineData(2, 2, 1, "Q1WC")]
    [InlineData(3, 2, 2, "Q1WW")]
    public void AClaimPaysTheRewardKindOfTheStagedQuest(int quest, int item, int reward, string flag)
    {
        // A goal of 50 is not reached by any count in this test, so only the flag set next makes
        // the claim pay.
        Deal(quest, item, 50, reward, 6);
        PlayerPrefs.SetInt(flag, 1);
        // SendMessage maps index 0 to 3 onto PreClaimClick1 to PreClaimClick4 by name, so one
        // theory covers all four buttons.
        button.gameObject.SendMessage("PreClaimClick" + (quest + 1));
        Assert.True(rewardPanel.activeSelf);
        button.ClaimRewardClick();
        Assert.Equal(0, PlayerPrefs.GetInt(flag));
        // Only the staged reward kind is paid: reward 1 gives 6 coins and no water, and reward 2
        // gives 6 water and no coins.
        Assert.Equal(reward == 1 ? 6 : 0, PlayerPrefs.GetInt("countpref"));
        Assert.Equal(reward == 2 ? 6 : 0, PlayerPrefs.GetFloat("water"));
        Assert.Equal("6", reward == 1 ? hud.CountText.text : hud.WaterText.text);
    }

    [Fact]
    public void AClaimWithNoFlagSetPaysNothing()
    {
        // Q1WW, the flag the theory pairs with quest 3, stays 0, so the claim should pay nothing
        // and leave BaseQ at 32.
        Deal(3, 0, 50, 0, 6);
        button.PreClaimClick4();
        button.ClaimRewardClick();
        Assert.Equal(0, ZPlayerPrefs.GetInt("count2pref"));
        Assert.Equal(32, PlayerPrefs.GetInt("BaseQ"));
    }

    [Fact]
    public void AMetQuestAnnouncesItselfOnce()
    {
        // Water is already 5 against a goal of 3, so the first supplies pickup meets quest 0.
        Deal(0, 2, 3, 2, 1);
        PlayerPrefs.SetFloat("water", 5);
        Touch(player, Make("supplies", "supplies"));
        Assert.True(generator.Achsound.isPlaying);
        // Stopped so that a second announcement would show up as the sound playing again.
        generator.Achsound.Stop();
        Touch(player, Make("supplies", "supplies"));
        Assert.False(generator.Achsound.isPlaying);
        Assert.Equal(1, PlayerPrefs.GetInt("Q1WW"));
    }

    [Fact]
    public void ADiamondQuestIsCheckedOnDiamondsAndQuestsNotMetStayHidden()
    {
        // count2pref 1 plus the diamond makes 2, which meets quest 0 only; quest 1 needs 99 coins.
        Deal(0, 0, 2, 1, 1);
        Deal(1, 1, 99, 1, 1);
        ZPlayerPrefs.SetInt("count2pref", 1);
        Touch(player, Make("diamond", "diamond"));
        Assert.True(claims[0].activeSelf);
        Assert.False(claims[1].activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Q1DC"));
    }

    [Fact]
    public void LaterDealsGrowTheQuestBase()
    {
        PlayerPrefs.SetInt("BaseQ", 40);
        // With resetQ set, the new generator deals afresh on its first frame and adds each goal to
        // BaseQ. For example, goals 10, 12, 9 and 14 give 40 + 45 = 85. With all counts at 99,
        // every claim is expected to show at once.
        PlayerPrefs.SetInt("resetQ", 1);
        PlayerPrefs.SetInt("countpref", 99);
        PlayerPrefs.SetFloat("water", 99);
        ZPlayerPrefs.SetInt("count2pref", 99);
        AchievementGenerator later = Make("player 2").AddComponent<AchievementGenerator>();
        later.Quests = panels;
        later.AchSprites = items;
        later.RewardSprites = rewards;
        later.Achsound = generator.Achsound;
        later.AchNatif = generator.AchNatif;
        Frames(1);
        int goals = 0;
        foreach (Quest quest in quests)
        {
            goals += quest.getAchievementQuantity();
        }
        Assert.Equal(40 + goals, PlayerPrefs.GetInt("BaseQ"));
        Assert.All(claims, claim => Assert.True(claim.activeSelf));
    }

    [Fact]
    public void TheNotificationShowsAndRefreshesTheSavedCount()
    {
        // The count is read on the first frame and again on each refresh call.
        PlayerPrefs.SetInt("AchNatif", 3);
        AchNatefication notification = Add<AchNatefication>("notification");
        notification.AchNateficationText = Add<Text>("count");
        Frames(1);
        Assert.Equal("3", notification.AchNateficationText.text);
        PlayerPrefs.SetInt("AchNatif", 4);
        notification.AchNateficationTextRefresh();
        Assert.Equal("4", notification.AchNateficationText.text);
    }
}
