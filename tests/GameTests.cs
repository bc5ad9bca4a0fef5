/*
 * Drives the controllers through calls and button clicks on the stubbed engine, moves the game
 * clock, and checks texts, balances, scene objects and the analytics lines written to standard
 * output. Singletons such as cGameplay keep their values across tests, so balances are compared
 * with values read at each test's start.
 */
using System;
using System.IO;
using System.Linq;
using Coffee.UIExtensions;
using UnityEngine;
using Xunit;

// The controllers are singletons, so the tests share them and run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {

    static GameTests() {
        Scene.Build();
    }

    private static void AdvanceInSteps(float seconds) {
        // Steps of 0.1 s, like frames. Math.Round keeps a product such as 4.4f * 10 from dropping
        // a step when it lands just off a whole number, so 4.4 gives 44 steps.
        for (int step = 0; step < Math.Round(seconds * 10); step++) {
            Time.Advance(0.1f);
        }
    }

    private static string Events(Action action) {
        TextWriter standardOutput = Console.Out;
        var events = new StringWriter();
        // The analytics stub writes each event to Console, so swapping Console.Out collects one
        // "Name: parameter" line per event.
        Console.SetOut(events);
        action();
        Console.SetOut(standardOutput);
        return events.ToString();
    }

    [Fact]
    public void SuperCashMarketShowsBundlesBuysOnlyWhenPaidAndClosesAfterPunch() {
        AppStore.LocalizedPrices["supercash_small"] = "$0.99";
        AppStore.LocalizedPrices["supercash_large"] = "$9.99";
        Singleton<cSuperCashMarket>.Instance.Open();
        var market = GameObject.FindObjectOfType<rSuperCashMarket>();
        Assert.Equal(new[] { "100", "550", "1.5K" }, market.marketItems.Select(item => item.cashAmountTxt.text));
        // No price is set for supercash_medium here, so its slot shows the empty string.
        Assert.Equal(new[] { "$0.99", "", "$9.99" }, market.marketItems.Select(item => item.priceTxt.text));

        var gameplay = Singleton<cGameplay>.Instance;
        double superCash = gameplay.SuperCash;
        // While PaysForTests is false, the store stub answers unpaid, so this click must leave the
        // balance unchanged.
        market.marketItems[1].itemBtn.onClick.Invoke();
        Assert.Equal(superCash, gameplay.SuperCash);
        AppStore.PaysForTests = true;
        market.marketItems[1].itemBtn.onClick.Invoke();
        AppStore.PaysForTests = false;
        Assert.Equal(superCash + 550, gameplay.SuperCash);

        market.clostBtn.onClick.Invoke();
        // The close waits for the punch on the game clock: the dialog is still open at 0.05 s and
        // gone from the scene at 0.11 s.
        Time.Advance(0.05f);
        Assert.True(market.gameObject.activeSelf);
        Time.Advance(0.06f);
        Assert.Null(GameObject.FindObjectOfType<rSuperCashMarket>());
    }

    [Theory]
    [InlineData(275, "275")]
    [InlineData(1500, "1.5K")]
    [InlineData(999999, "999.99K")]
    [InlineData(4.25e12, "4.25T")]
    [InlineData(5e15, "5000T")]
    public void GetUICurrencyShortensEachThousand(double amount, string shown) {
        // 999999 becomes 999.999, which is cut to 999.99 rather than rounded to 1000K. 5e15
        // reaches T after four divisions and stays 5000T, because T is the last suffix.
        Assert.Equal(shown, Singleton<cUtils>.Instance.GetUICurrency(amount));
    }

    [Fact]
    public void FarmManagerEventsReadTheManagerAtEachEventAndCloseOnce() {
        Singleton<cGameplay>.Instance.CurrentRegionID = 3;
        var farm = new vFarmPatch { playerFarmModel = new mPlayerFarm { Level = 5, FarmNumber = 2 } };
        var managers = Singleton<cFarmManagers>.Instance;

        // The manager is null at Open, so the event says unassigned. Setting a manager before
        // Close shows that the close event reads it again.
        Assert.Equal("UIOpenFarmManager: 3 - Lvl 5 - Farm2 unassigned\n", Events(() => managers.Open(ManagerType.Farm, farm)));
        farm.playerManager = new mPlayerManager { Rank = 2, BoostType = "Speed" };
        Assert.Equal("UIClosedFarmManager: 3 - Lvl 5 - Farm2 2 Speed\n", Events(managers.Close));
        Assert.Equal("", Events(managers.Close));
    }

    [Fact]
    public void VehicleManagerEventsCarryRegionLevelAndManager() {
        var gameplay = Singleton<cGameplay>.Instance;
        gameplay.CurrentRegionID = 1;
        gameplay.PlayerTractor = new mPlayerVehicle { Level = 4 };
        gameplay.PlayerMiniVan = new mPlayerVehicle { Level = 7 };
        gameplay.PlayerMiniVanManager = new mPlayerManager { Rank = 1, BoostType = "Capacity" };
        var managers = Singleton<cFarmManagers>.Instance;

        // Tractor maps to the collection events and MiniVan to the shipping events. No tractor
        // manager is set, so its events say unassigned.
        Assert.Equal("UIOpenCollectionManager: 1 - Lvl 4 unassigned\nUIClosedCollectionManager: 1 - Lvl 4 unassigned\n"
            + "UIOpenShippingManager: 1 - Lvl 7 1 Capacity\nUIClosedShippingManager: 1 - Lvl 7 1 Capacity\n", Events(() => {
            managers.Open(ManagerType.Tractor);
            managers.Close();
            managers.Open(ManagerType.MiniVan);
            managers.Close();
        }));
    }

    [Fact]
    public void WelcomeBackCollectsTwiceAfterAdOrOnce() {
        var gameplay = Singleton<cGameplay>.Instance;
        var welcome = Singleton<cWelcome>.Instance;
        double cash = gameplay.Cash;
        welcome.Open(1500, new TimeSpan(2, 15, 0));
        var dialog = GameObject.FindObjectOfType<rWelcome>();
        Assert.Equal("02:15:00", dialog.timeTxt.text);
        Assert.Equal("1.5K", dialog.coinTxt.text);
        Assert.True(dialog.collect2xBtn.gameObject.activeSelf);

        // The ad stub finishes at once, so this click adds 2 × 1500 and destroys the dialog before
        // it returns.
        dialog.collect2xBtn.onClick.Invoke();
        Assert.Equal(cash + 3000, gameplay.Cash);
        Assert.False(dialog.gameObject.activeSelf);

        welcome.Open(1500, new TimeSpan(2, 15, 0));
        GameObject.FindObjectOfType<rWelcome>().collectBtn.onClick.Invoke();
        Assert.Equal(cash + 4500, gameplay.Cash);
    }

    [Fact]
    public void CoinBurstPlaysAtPositionInItsOwnCopy() {
        Singleton<cCashAnimation>.Instance.Open();
        Singleton<cCashAnimation>.Instance.PlayCoinsSpendingAnimation(new Vector3(1, 2, 3));
        var burst = GameObject.FindObjectOfType<rCashAnimation>();
        Assert.Equal(new Vector3(1, 2, 3), burst.imagesContainer.position);
        Assert.True(burst.coinParticle.isPlaying);
        // viewRefs[0] is the CashAnimation prefab. The copy has its own particle system, so the
        // prefab's stays stopped.
        Assert.False(GameObject.FindObjectOfType<rViewStack>().viewRefs[0].GetComponent<rCashAnimation>().coinParticle.isPlaying);
    }

    [Fact]
    public void ButtonShineSweepsResetsAndRepeatsUntilStopped() {
        var button = new GameObject("BoostButton");
        var shiny = button.AddComponent<UIShiny>();
        shiny.duration = 1f;
        shiny.loopDelay = 0.5f;
        var shine = button.AddComponent<vButtonShine>();

        shine.PlayShine();
        Assert.True(shiny.play);
        shiny.location = 0.7f;
        // With duration 1 and loopDelay 0.5, the shine must still be playing at 4.4 s, and stopped
        // with location reset to 0 by 4.6 s.
        AdvanceInSteps(4.4f);
        Assert.True(shiny.play);
        AdvanceInSteps(0.2f);
        Assert.False(shiny.play);
        Assert.Equal(0f, shiny.location);

        float replayAfter = 0;
        // Waits up to 41 s for the next sweep; the range allows 0.2 s either side of 20 to 40 s
        // for the float sum.
        while (!shiny.play && replayAfter < 41) {
            AdvanceInSteps(0.1f);
            replayAfter += 0.1f;
        }
        Assert.InRange(replayAfter, 19.8f, 40.2f);

        shine.StopShine();
        Assert.False(shiny.play);
        AdvanceInSteps(100);
        Assert.False(shiny.play);
    }

    [Fact]
    public void ButtonShineAskedWhileHiddenPlaysOnceShown() {
        var button = new GameObject("BoostButton");
        var shiny = button.AddComponent<UIShiny>();
        var shine = button.AddComponent<vButtonShine>();
        button.SetActive(false);

        // Asked for while hidden, the shine must wait until SetActive(true) sends OnEnable.
        shine.PlayShine();
        Assert.False(shiny.play);
        button.SetActive(true);
        Assert.True(shiny.play);
    }
}
