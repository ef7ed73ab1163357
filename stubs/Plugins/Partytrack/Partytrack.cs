// Plain stand-ins for the Partytrack and GrowthPush tracking SDKs the game calls
// (Partytrack.sendPayment, PartytrackEvents.SendEventAtTutorialEnd,
// GrowthPushController.Controller.SendPayment). Nothing is sent anywhere: each event is only
// written to the log.
using UnityEngine;

public static class Partytrack
{
    public static void sendPayment(string itemName, int itemCount, string currency, double price)
    {
        Debug.Log("[Partytrack stand-in] payment: " + itemName + " x" + itemCount + " " + price + " " + currency);
    }
}

public static class PartytrackEvents
{
    public static void SendEventAtTutorialEnd()
    {
        Debug.Log("[Partytrack stand-in] event: tutorial end");
    }
}

public class GrowthPushController
{
    private static readonly GrowthPushController controller = new GrowthPushController();

    public static GrowthPushController Controller
    {
        get { return controller; }
    }

    public void SendPayment(long price)
    {
        Debug.Log("[GrowthPush stand-in] payment: " + price);
    }
}
