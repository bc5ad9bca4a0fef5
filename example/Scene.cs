/*
 * Fills the rViewStack's viewRefs with four prefabs. Each prefab carries its reference component,
 * and that component's parts are filled in, so cViewStack can find a prefab by name and return a
 * working copy.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part: builds the scene as Unity would load it, a view stack holding the
/// interface's prefabs, inactive until cViewStack copies one.
/// </summary>
public static class Scene {

    public static void Build() {
        var viewStack = new GameObject("ViewStack").AddComponent<rViewStack>();
        // Names must match the strings given to CreateView, such as FarmManagers and Welcome, and
        // the tests read index 0 as the CashAnimation prefab, so the order matters.
        viewStack.viewRefs = new[] { CashAnimation(), SuperCashMarket(), Prefab("FarmManagers"), Welcome() };
    }

    private static GameObject Prefab(string name) {
        var prefab = new GameObject(name);
        // The prefab is made inactive first, so components added to it later get no Awake, and
        // FindObjectOfType skips it. Their Awake runs only in the copy that Instantiate activates.
        prefab.SetActive(false);
        return prefab;
    }

    private static T Part<T>() where T : Component, new() {
        return new GameObject(typeof(T).Name).AddComponent<T>();
    }

    private static GameObject CashAnimation() {
        var prefab = Prefab("CashAnimation");
        var refs = prefab.AddComponent<rCashAnimation>();
        refs.imagesContainer = new GameObject("Images").transform;
        refs.coinParticle = Part<ParticleSystem>();
        return prefab;
    }

    private static GameObject SuperCashMarket() {
        var prefab = Prefab("SuperCashMarket");
        var refs = prefab.AddComponent<rSuperCashMarket>();
        refs.superCashMarketUITransform = new GameObject("Panel").transform;
        refs.blockerBtn = Part<Button>();
        refs.headingTxt = Part<Text>();
        refs.clostBtn = Part<Button>();
        refs.marketItems = new rMarketItem[3];
        for (int i = 0; i < refs.marketItems.Length; i++) {
            // All three slots are components on the prefab object itself, so GetComponent finds
            // only the first of them; the rest are reached through the marketItems array.
            var item = refs.marketItems[i] = prefab.AddComponent<rMarketItem>();
            item.cashAmountTxt = Part<Text>();
            item.priceTxt = Part<Text>();
            item.itemBtn = Part<Button>();
        }
        return prefab;
    }

    private static GameObject Welcome() {
        var prefab = Prefab("Welcome");
        var refs = prefab.AddComponent<rWelcome>();
        refs.welcomebackTxt = Part<Text>();
        refs.headerTxt = Part<Text>();
        refs.timeTxt = Part<Text>();
        refs.coinTxt = Part<Text>();
        refs.collectBtn = Part<Button>();
        refs.collect2xBtn = Part<Button>();
        refs.coinImage = Part<Image>();
        return prefab;
    }
}
