// What the shop does, each part run through the example's scene as a player would tap it.
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The scene and the billing plug-ins are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ShopTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so this clears the saved counts and the language
	/// left by the last test.
	/// </summary>
	public ShopTests()
	{
		PlayerPrefs.DeleteAll();
	}

	static void assertAgility(Shop shop, int level, string title, string text, string price)
	{
		// Sets the level directly and calls customInit so the labels are rebuilt from it, then
		// runs a second before reading them; level 4 expects marks 1 to 4 active and mark 5 not.
		shop.score.numAgility = level;
		shop.agility.customInit();
		shop.runSecond();
		Assert.Equal(title, shop.agility.mTitle.text);
		Assert.Equal(text, shop.agility.mText.text);
		Assert.Equal(price, shop.agility.mTextMoney.text);
		for (int i = 1; i <= 5; i++)
			Assert.Equal(i <= level, ((GameObject)typeof(AgilityStore).GetField("level" + i).GetValue(shop.agility)).activeInHierarchy);
	}

	[Fact]
	public void agilityPanelShowsTheLevel()
	{
		Shop shop = new Shop(0);
		assertAgility(shop, 0, "BUY AGILITY", "Moves faster from side to side", "00500");
		assertAgility(shop, 4, "UPGRADE AGILITY", "Moves faster for 30 seconds", "08000");
		// At level 5 nothing is left to sell, so the text is empty and the price reads zero.
		assertAgility(shop, 5, "AGILITY", "", "00000");
	}

	[Fact]
	public void buyingAgilityTakesCoinsOnYesOnly()
	{
		Shop shop = new Shop(3000);
		shop.command("agility");
		Assert.True(shop.sure.gameObject.activeInHierarchy);
		Assert.Equal(500, shop.sure.cost);
		// While the purchase menu is open the list is held, so another panel's tap is refused.
		Assert.Equal("a menu holds the list", shop.command("rocket"));
		shop.command("yes");
		Assert.Equal(2500, shop.score.totalCoins);
		Assert.Equal(1, PlayerPrefs.GetInt("numAgility"));
		Assert.Equal(2500, PlayerPrefs.GetInt("totalCoins"));
		Assert.Equal("01000", shop.agility.mTextMoney.text);
		Assert.Equal(1, shop.guiscroll.shouldActive);

		shop.command("agility");
		Assert.Equal(1000, shop.sure.cost);
		// No takes nothing but still closes the menu and frees the list.
		shop.command("no");
		Assert.False(shop.sure.gameObject.activeInHierarchy);
		Assert.Equal(2500, shop.score.totalCoins);
		Assert.Equal(1, shop.score.numAgility);
		Assert.Equal(1, shop.guiscroll.shouldActive);
	}

	[Fact]
	public void fullAgilitySellsNothing()
	{
		Shop shop = new Shop(100000);
		shop.score.numAgility = 5;
		shop.agility.doClick();
		Assert.Equal(1, shop.guiscroll.shouldActive);
		Assert.False(shop.sure.gameObject.activeInHierarchy);
		Assert.Equal(100000, shop.score.totalCoins);

		// With the score holder inactive, FindGameObjectWithTag finds nothing for the new panel;
		// it is added after the constructor, so a second runs before the tap.
		shop.score.gameObject.SetActiveRecursively(false);
		AgilityStore bare = shop.panel<AgilityStore>("bare");
		shop.runSecond();
		bare.doClick();
		Assert.Equal(1, shop.guiscroll.shouldActive);
	}

	[Theory]
	[InlineData("rocket", 750)]
	[InlineData("megarocket", 1500)]
	public void buyingARocketAddsOne(string panel, int cost)
	{
		Shop shop = new Shop(3000);
		TextMesh owned = panel == "rocket" ? shop.rocket.haveText : shop.megaRocket.haveText;
		Assert.Equal(cost.ToString("00000"), (panel == "rocket" ? shop.rocket.mTextMoney : shop.megaRocket.mTextMoney).text);
		Assert.Equal("00", owned.text);
		shop.command(panel);
		Assert.Equal(cost, shop.sure.cost);
		shop.command("yes");
		Assert.Equal("01", owned.text);
		Assert.Equal(3000 - cost, shop.score.totalCoins);
		Assert.Equal(1, PlayerPrefs.GetInt(panel == "rocket" ? "numBoost01PU" : "numBoost02PU"));

		// A panel that starts where no score holder is, and a tap on it, throw nothing and leave the list free.
		shop.score.gameObject.SetActiveRecursively(false);
		GenericTier bare = panel == "rocket" ? shop.panel<Boost01SingleStore>("bare") : (GenericTier)shop.panel<Boost02SingleStore>("bare");
		shop.runSecond();
		bare.doClick();
		Assert.Equal(1, shop.guiscroll.shouldActive);
	}

	[Fact]
	public void notEnoughCoinsOpensTheCoinShop()
	{
		Shop shop = new Shop(100);
		// 100 coins cannot pay 1500, so the tap opens the coins menu and the coin shop and holds
		// the list.
		shop.command("megarocket");
		Assert.True(shop.coins.gameObject.activeInHierarchy);
		Assert.True(shop.store.gameObject.activeInHierarchy);
		Assert.Equal(0, shop.guiscroll.shouldActive);
		shop.command("close");
		Assert.False(shop.coins.gameObject.activeInHierarchy);
		Assert.False(shop.store.gameObject.activeInHierarchy);
		Assert.Equal(1, shop.guiscroll.shouldActive);
	}

	[Fact]
	public void coinsCounterFollowsTheCoins()
	{
		Shop shop = new Shop(3000);
		Assert.Equal("3000", shop.counter.text);
		shop.score.totalCoins = 42;
		Engine.frame(0.05f);
		Assert.Equal("42", shop.counter.text);
	}

	[Fact]
	public void chineseComesFromTheTable()
	{
		// Set before the Shop is built, so the labels made in its first second already come from
		// the table.
		PlayerPrefs.SetString("language", "zh-Hans");
		Shop shop = new Shop(0);
		Assert.Equal("购买敏捷", shop.agility.mTitle.text);
		Assert.Equal("火箭", shop.rocket.mTitle.text);
		Assert.Equal("向前飞跃1500米", shop.megaRocket.mText.text);
		Assert.Equal("购买敏捷", Shop.changerText(shop.agility.mTitle));
		Assert.Equal("左右移动更快", Shop.changerText(shop.agility.mText));
	}

	[Fact]
	public void coinShopShowsThePublishedProducts()
	{
		Shop shop = new Shop(0);
		// Removes the eighth product; the agility tap, 0 coins against 500, opens the coin shop,
		// which then shows "1RMB" for it and no buy button.
		GoogleIAB.published.RemoveAt(7);
		shop.command("agility");
		Assert.Equal("$0.99", shop.store.Tier1.text);
		Assert.True(shop.buttonShows(1));
		Assert.Equal("1RMB", shop.store.Tier8.text);
		Assert.False(shop.buttonShows(8));
		Assert.False(shop.store.loading.activeInHierarchy);
		shop.command("close");
		Assert.Null(GoogleIABManager.purchaseSucceededEvent);
		Assert.Null(GoogleIABManager.queryInventorySucceededEvent);
	}

	[Fact]
	public void renrenGrantsOnlyWhatIsPaid()
	{
		Shop shop = new Shop(0);
		shop.command("agility");
		// RenrenBillingAndroid answers with the cancel code unless told otherwise, so this payment
		// grants nothing.
		shop.command("pay 1");
		Assert.Equal(0, shop.score.totalCoins);

		// Running totals: product 1 adds 5000, product 2 adds 20000 (5000 to 25000), products 5 to
		// 7 add no coins and product 8 adds 2000.
		int[] coinsAfter = { 5000, 25000, 85000, 185000, 185000, 185000, 185000, 187000 };
		for (int product = 1; product <= 8; product++)
		{
			RenrenBillingAndroid.Instance.answerNextWith("1001");
			shop.command("pay " + product);
			Assert.Equal(coinsAfter[product - 1], shop.score.totalCoins);
		}
		Assert.Equal(2, shop.score.doubleCoin);
		Assert.Equal(2, shop.score.packPremium);
		Assert.Equal(2, shop.score.packPower);
		Assert.Equal(2, shop.score.packStarter);
		Assert.Equal(12, PlayerPrefs.GetInt("numBoost01PU"));

		RenrenBillingAndroid.Instance.answerNextWith("1001");
		// A second paid charge for product 8 is expected to change neither the coins nor the
		// rockets.
		shop.command("pay 8");
		Assert.Equal(187000, shop.score.totalCoins);
		Assert.Equal(12, shop.score.numBoost01PU);
	}

	[Fact]
	public void googlePlayEventsGrantAndHideLoading()
	{
		Shop shop = new Shop(0);
		shop.command("agility");
		// The coin shop set the handlers while open, so raising an event by hand acts as a paid
		// purchase.
		GoogleIABManager.purchaseSucceededEvent(new GooglePurchase { productId = "com.melvifen.rider02" });
		Assert.Equal(20000, shop.score.totalCoins);
		Assert.Equal(20000, PlayerPrefs.GetInt("totalCoins"));
		GoogleIABManager.purchaseSucceededEvent(new GooglePurchase { productId = "com.melvifen.rider07" });
		GoogleIABManager.purchaseSucceededEvent(new GooglePurchase { productId = "com.melvifen.rider07" });
		Assert.Equal(10, shop.score.numBoost02PU);

		// Shows the loading mark by hand so each failure event can be seen to hide it.
		shop.store.loading.SetActiveRecursively(true);
		GoogleIABManager.purchaseFailedEvent("cancelled");
		Assert.False(shop.store.loading.activeInHierarchy);
		shop.store.loading.SetActiveRecursively(true);
		GoogleIABManager.queryInventoryFailedEvent("no network");
		Assert.False(shop.store.loading.activeInHierarchy);
	}
}
