/*
 * Loads the gun store and presses its buttons through typed commands, checking which gun and which
 * buy, equip or equipped button is shown, the arrow buttons and the saved gun keys. It also calls
 * the cash and gold commands and reads their printed results or the saved Cash.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GunStoreTests : SceneTest
{
    const string Store = "GunStore_manage.BtnController ";

    static bool Shown(string name)
    {
        return Object(name).activeSelf;
    }

    [Fact]
    public void StoreStepsThroughGunsAndBuysAndEquipsOne()
    {
        Run("GunStore");
        Assert.True(Shown("gun0") && !Shown("gun1"));
        Assert.Equal(0.3f, Find<Slider>("Sl_Power").value);
        // A fresh run opens on gun 0 with power 0.3, and the previous arrow is disabled at the
        // first gun.
        Assert.False(Find<Button>("prev_button").interactable);

        Run(null, Store + "Next");
        Assert.True(Shown("gun1") && !Shown("gun0"));
        Assert.Equal(0.5f, Find<Slider>("Sl_Power").value);
        // Gun 1 is not owned on a fresh run, so only the buy button is shown.
        Assert.True(Shown("buy_button"));
        Run(null, Store + "Buy");
        Assert.True(Shown("equipe_button") && !Shown("buy_button"));
        Run(null, Store + "Equipe");
        Assert.True(Shown("equiped_button") && !Shown("equipe_button"));
        Assert.Equal(1, PlayerPrefs.GetInt("EquipeGun"));
        Run(null, Store + "Previous");
        Assert.True(Shown("gun0"));

        Run("GunStore");
        // Reloading the store opens on the equipped gun 1, so the selection survives a scene load
        // through PlayerPrefs.
        Assert.True(Shown("gun1") && Shown("equiped_button"));
    }

    [Fact]
    public void ArrowsStopAtTheEndsAndButtonsFollowOwnership()
    {
        PlayerPrefs.SetInt("CurrentGun", 3);
        PlayerPrefs.SetInt("BuyGun_3", 1);
        Run("GunStore");
        // Gun 3 is the last, so next is disabled; it is owned but not equipped, so equipe is
        // shown.
        Assert.False(Find<Button>("next_button").interactable);
        Assert.True(Find<Button>("prev_button").interactable);
        Assert.True(Shown("equipe_button") && !Shown("equiped_button"));

        Run(null, Store + "Previous");
        Assert.True(Shown("buy_button") && !Shown("equipe_button"));
        Assert.True(Find<Button>("next_button").interactable);
        Run(null, Store + "Next", Store + "Next");
        Assert.True(Shown("gun3") && Shown("equipe_button"));
        Run(null, Store + "Equipe", Store + "Previous", Store + "Previous", Store + "Previous");
        // After gun 3 is equipped, gun 0 shows equipe, so it is still owned but no longer the
        // equipped gun.
        Assert.True(Shown("gun0") && Shown("equipe_button"));
        Assert.False(Find<Button>("prev_button").interactable);
    }

    [Fact]
    public void WalletKeepsCashAndGoldAndTempCash()
    {
        Run("GunStore", "CashGoldManager.add_cash 250");
        // A fresh wallet holds 1000, so adding 250 shows 1250.
        Assert.Equal("1250", Find<Text>("Display_cash").text);
        Assert.Contains("30", Run(null, "CashGoldManager.final_gold 30", "CashGoldManager.getTotalGold"));
        Assert.Contains("1250", Run(null, "CashGoldManager.getTotalCash"));
        Assert.Contains("True", Run(null, "CashGoldManager.PurchaseCar 1200 300"));
        // Cash ends at 900, which equals the first argument of 1200 less the second of 300.
        Assert.Equal(900, PlayerPrefs.GetInt("Cash"));
        // Temp cash adds up: 40 + 40 = 80.
        Assert.Contains("80", Run(null, "CashGoldManager.storetempcash 40", "CashGoldManager.storetempcash 40", "CashGoldManager.gettempScore"));
    }

    [Fact]
    public void WalletKeepsSavedCashAndRefusesAShortPurchase()
    {
        PlayerPrefs.SetInt("Cash", 40);
        Run("GunStore");
        // A saved Cash of 40 is kept on load.
        Assert.Equal(40, PlayerPrefs.GetInt("Cash"));
        Assert.Contains("False", Run(null, "CashGoldManager.PurchaseCar 100 300"));
        Assert.Equal(40, PlayerPrefs.GetInt("Cash"));
    }
}
