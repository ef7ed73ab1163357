using Next;
using RealtimeCommunication.Town;
using UnityEngine;
using Xunit;

/// <summary>
/// The town scene on the engine stand-in: Town2 builds the user's figure and joins the town through
/// the town client, on the realtime stand-in; RealtimePlayerAllControl shows the town's users.
/// </summary>
public class TownTests : TownScene
{
    [Fact]
    public void TownJoinsAndShowsAnotherUserWhoJoinsMovesAndLeaves()
    {
        OpenTown();
        long userId = Global.UserData.UserId;
        Assert.Equal(userId, LocalData.data.PlayerID);
        Assert.NotNull(Viewer.FindCharacterTransform("0_" + userId));
        Assert.True(Town.GetComponent<TownCamera>().enabled);
        // The look built from the player model's equipment rows.
        Assert.Equal(1, LocalData.data.characterInfo.HairModelID);
        Assert.Equal(4, LocalData.data.characterInfo.BottomArmorModelID);

        // The town's static Methods now drive the other user's client.
        Host.Add("Other", typeof(TownClient));
        TownClient.Methods.Connect(RealtimeUrl + "/town", 999, "1.0.0", "session", 0,
            new TownUserAllData { UserData = new TownUserData { Name = "Bob" }, MoveData = new TownUserMoveData { TargetPosition = new Vector3(1, 0, 1) } });
        Assert.True(Host.RunUntil(() => Players.GetPlayerGameObject("999") != null && Viewer.FindCharacterTransform("0_999") != null));
        var other = Players.GetPlayerGameObject("999");
        Assert.Equal(new Vector3(1, 0, 1), other.transform.position);

        TownClient.Methods.UpdateUserMove(new TownUserMoveData { TargetPosition = new Vector3(3, 0, 5), MoveSpeed = 2 });
        Assert.True(Host.RunUntil(() => other.transform.position == new Vector3(3, 0, 5)));

        TownClient.Methods.Disconnect();
        Assert.True(Host.RunUntil(() => Players.GetPlayerGameObject("999") == null && Viewer.FindCharacterTransform("0_999") == null));
        Assert.NotNull(OwnFigure);
    }

    [Fact]
    public void TownMenuButtonSwitchesTheTownToItsOverview()
    {
        OpenTown();
        Assert.False(OneTapChat.activeSelf);

        new GameObject("Menu").AddComponent<TownMenuButton>().OnClickTownButton();
        PlayerLoop.Frame();

        Assert.Equal(LocalData.UserData.TownType.Simplicity, LocalData.data.TownMode);
        Assert.True(OneTapChat.activeSelf);
    }
}
