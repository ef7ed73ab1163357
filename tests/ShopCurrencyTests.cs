// The currency shop (UICurrencyWindow -> CurrencyDealer -> Purchase.Purchase) against the
// game server stand-in and the billing stand-in, which answers unpaid unless the test pays.
using System;
using System.Linq;
using Next.Shop.Currency;
using UnityEngine;
using Xunit;

public sealed class ShopCurrencyTests : IDisposable
{
    readonly GameServer.Server server = new GameServer.Server();
    readonly string userKey;
    readonly Scene.Filter filter = new Scene.Filter();
    readonly UICurrencyWindow window;

    public ShopCurrencyTests()
    {
        userKey = Scene.Login(server, "Shop");
        UniqueComponent<gv>.Instance.GlobalFilter = filter;
        new GameObject("Purchase").AddComponent<Purchase.Purchase>();
        var go = new GameObject("CurrencyWindow");
        go.SetActive(false);
        window = go.AddComponent<UICurrencyWindow>();
        Scene.Wire(window, go);
        ((GameObject)Scene.Get(window, "ScrollView")).AddComponent<UIScrollView>();
        go.SetActive(true);
        window.Open(null);
        Assert.True(Host.RunUntil(() => Products().Length == 2));
    }

    public void Dispose()
    {
        // The window goes before the scene's purchase component, which its dealer lets go of.
        UnityEngine.Object.Destroy(window.gameObject);
        Scene.End(server);
    }

    /// <summary>
    /// The window lists the products; unpaid, a purchase fails with a message and adds nothing;
    /// paid, the server settles it, the currency is added and the list is made again.
    /// </summary>
    [Fact]
    public void ListsTheProductsAndCompletesOnlyAPaidPurchase()
    {
        Assert.Equal(new[] { "crystal_100", "monthly_pass" }, Products());

        Buy("crystal_100", "1990");
        Assert.Equal(Localization.Get("Text_ItFailedToPurchase"), Scene.Message());
        Scene.Ok();
        Assert.Equal(0, UniqueComponent<gv>.Instance.UserData.Currency);
        Assert.Equal(0, filter.Shown);

        // The birthday is registered now: it is not asked again.
        Purchase.StoreBilling.PayNextPurchaseForTest();
        var listed = Tap("crystal_100");
        Assert.False(UIInputBirthday.Instance.IsOpen());
        Assert.True(Host.RunUntil(() => UniqueComponent<gv>.Instance.UserData.Currency == 100));
        Assert.True(Host.RunUntil(() => Products().Length == 2 && listed == null));
        Assert.False(UIMessageBoxOpen());
        Assert.Equal(0, filter.Shown);
        Assert.Empty(Purchase.StoreBilling.GetUnconsumedPurchases());
    }

    /// <summary>
    /// The server's age status decides: 0 buys at once (the store is asked), 1 asks the minor
    /// check first, any other refuses with MsgDisableToBuy; declining the birthday ends the flow.
    /// </summary>
    [Fact]
    public void TheAgeStatusBuysAsksTheMinorCheckOrRefuses()
    {
        // Declined: no purchase, the filter is down.
        Tap("crystal_100");
        Scene.Tap(UIInputBirthday.Instance, "NoButton");
        PlayerLoop.RunFrames(5);
        Assert.False(UIMessageBoxOpen());
        Assert.Equal(0, filter.Shown);

        // 1: a minor within the monthly limit confirms first; No ends it, Yes goes to the store.
        Buy("crystal_100", (DateTime.Now.Year - 12).ToString());
        Assert.True(Host.RunUntil(() => UIMinorCheck.Instance.IsOpen()));
        Scene.Tap(UIMinorCheck.Instance, "NoButton");
        PlayerLoop.RunFrames(5);
        Assert.False(UIMessageBoxOpen());
        Tap("crystal_100");
        Assert.True(Host.RunUntil(() => UIMinorCheck.Instance.IsOpen()));
        Scene.Tap(UIMinorCheck.Instance, "YesButton");
        Assert.Equal(Localization.Get("Text_ItFailedToPurchase"), Scene.Message());
        Scene.Ok();

        // 2: the purchase would pass the minor's monthly limit.
        server.SetUserValue(userKey, "spent_" + DateTime.Now.ToString("yyyyMM"), 5000L);
        Tap("crystal_100");
        Assert.Equal(Localization.Get("MsgDisableToBuy"), Scene.Message());
        Scene.Ok();
        Assert.False(UIMinorCheck.Instance.IsOpen());
        Assert.Equal(0, filter.Shown);
    }

    /// <summary>
    /// A pass asks first what it is; once bought it is refused while a whole day of it is left,
    /// and may be bought again in its last day.
    /// </summary>
    [Fact]
    public void AMonthlyPassIsRefusedWhileAWholeDayOfItIsLeft()
    {
        Purchase.StoreBilling.PayNextPurchaseForTest();
        Tap("monthly_pass");
        Assert.True(UIMonthlyTicket.Instance.IsOpen());
        Scene.Tap(UIMonthlyTicket.Instance, "YesButton");
        Birthday("1990");
        var global = UniqueComponent<gv>.Instance;
        Assert.True(Host.RunUntil(() => global.UserData.PremiumMemberList.Count == 1));
        // The list made again shows the days left: 30, or 29 when a second turned between the
        // server's settling and its reply.
        var shown = new[] { 29, 30 }.Select(days => Localization.Format("Label_Shop_ProductLeftDays", "Monthly pass", 480, days)).ToArray();
        Assert.True(Host.RunUntil(() => shown.Contains(Label("monthly_pass"))));

        Tap("monthly_pass");
        Assert.Equal(Localization.Get("Text_Shop_MonthlyTicketPurchase_NG"), Scene.Message());
        Scene.Ok();
        Assert.False(UIMonthlyTicket.Instance.IsOpen());

        global.UserData.PremiumMemberList[0].ExpireDate = global.Now.ServerTime.AddHours(23).ToString("yyyy-MM-dd HH:mm:ss");
        Tap("monthly_pass");
        Assert.True(UIMonthlyTicket.Instance.IsOpen());
        Assert.False(UIMessageBoxOpen());
    }

    string[] Products()
    {
        return ((GameObject)Scene.Get(window, "ListParent")).GetComponentsInChildren<UIShopProductItem>().Select(item => item.name).ToArray();
    }

    string Label(string product)
    {
        return Item(product).GetComponentInChildren<UILabel>().text;
    }

    UIShopProductItem Item(string product)
    {
        return ((GameObject)Scene.Get(window, "ListParent")).GetComponentsInChildren<UIShopProductItem>().First(item => item.name == product);
    }

    /// <summary>Taps a product's item; returns the item (made anew when the list is).</summary>
    UIShopProductItem Tap(string product)
    {
        var item = Item(product);
        item.gameObject.SendMessage("OnClick");
        PlayerLoop.Frame();
        return item;
    }

    void Buy(string product, string birthYear)
    {
        Tap(product);
        Birthday(birthYear);
    }

    static void Birthday(string year)
    {
        var birthday = UIInputBirthday.Instance;
        Assert.True(birthday.IsOpen());
        ((UIInput)Scene.Get(birthday, "yearInput")).value = year;
        ((UIInput)Scene.Get(birthday, "monthInput")).value = "1";
        ((UIInput)Scene.Get(birthday, "dayInput")).value = "1";
        Scene.Tap(birthday, "YesButton");
    }

    static bool UIMessageBoxOpen()
    {
        return Next.UIMessageBox.Instance.IsOpen();
    }
}
