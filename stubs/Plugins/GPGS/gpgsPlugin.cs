// Plain stand-in for the Google Play Games services plugin the game calls (namespace GPGS,
// gpgsPlugin.Achievement.unlockFirstBootUp / unlockClearTutorial). No sign-in and no service:
// each unlock is only written to the log.
using UnityEngine;

namespace GPGS
{
    public static class gpgsPlugin
    {
        public static class Achievement
        {
            public static void unlockFirstBootUp()
            {
                Debug.Log("[GPGS stand-in] achievement unlocked: first boot up");
            }

            public static void unlockClearTutorial()
            {
                Debug.Log("[GPGS stand-in] achievement unlocked: clear tutorial");
            }
        }
    }
}
