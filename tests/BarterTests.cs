// The exchange shop (InventoryManager over the barter masters) against the game server stand-in.
using System;
using System.Collections.Generic;
using Next.Barter.Data;
using Next.Barter.UI;
using UnityEngine;
using Xunit;

public sealed class BarterTests : IDisposable
{
    readonly GameServer.Server server = new GameServer.Server();

    public void Dispose()
    {
        Scene.End(server);
    }

    /// <summary>
    /// Setup lists the exchange's goods with their limits; a good is traded until its limit, the
    /// paid medals leave the balance, then the server refuses and the good reads as at its limit;
    /// a good whose demand the user cannot pay is refused.
    /// </summary>
    [Fact]
    public void SetupListsTheGoodsAndTradeStopsAtTheLimitOrAnUnpaidDemand()
    {
        string userKey = Scene.Login(server, "Barter");
        var errors = Scene.Errors();
        server.SetUserValue(userKey, "arena_medal", 100L);
        new GameObject("BarterMasters").AddComponent<Masters>();
        var inventory = new GameObject("Inventory").AddComponent<InventoryManager>();
        bool ready = false;
        inventory.Setup(() => ready = true, null);
        Assert.True(Host.RunUntil(() => ready));

        var goods = inventory.BarterList[1].GoodsList;
        Assert.Equal(new[] { "Gasha ticket", "Bronze sword" }, goods.ConvertAll(x => x.Material.Name));
        Assert.False(goods[0].IsInifinity());
        Assert.True(goods[0].IsUnlimited());
        Assert.True(goods[1].IsInifinity());
        Assert.False(goods[1].IsUnlimited());
        Assert.Equal(100, inventory.ArenaMedalCount);

        var ticket = new GameObject("Ticket").AddComponent<UIBarterGoods>();
        ticket.SetGoodsData(goods[0]);
        Assert.Equal(Localization.Format("Label_Barter_Rest", "Gasha ticket", 3), ticket.GetComponent<UILabel>().text);
        var results = new List<string>();
        for (int trade = 1; trade <= 4; trade++)
        {
            inventory.Trade(ticket, materials => { results.Add("traded"); ticket.UpdateGoodsData(materials); }, () => results.Add("refused"));
            Assert.True(Host.RunUntil(() => results.Count == trade));
        }
        Assert.Equal(new[] { "traded", "traded", "traded", "refused" }, results);
        Assert.Equal(85, inventory.ArenaMedalCount);
        Assert.True(goods[0].IsTradeLimit());
        Assert.Equal(Localization.Format("Label_Barter_Rest", "Gasha ticket", 0), ticket.GetComponent<UILabel>().text);

        var sword = new GameObject("Sword").AddComponent<UIBarterGoods>();
        sword.SetGoodsData(goods[1]);
        inventory.Trade(sword, materials => results.Add("traded"), () => results.Add("refused"));
        Assert.True(Host.RunUntil(() => results.Count == 5));
        Assert.Equal("refused", results[4]);
        Assert.False(goods[1].IsTradeLimit());
        Assert.Equal(new[] { "No more exchanges of this item.", "You do not have what the exchange asks for." }, errors);
    }
}
