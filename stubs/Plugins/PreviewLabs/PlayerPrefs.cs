// Plain stand-in for the PreviewLabs PlayerPrefs asset (a file-based store beside Unity's
// PlayerPrefs); the game only asks PreviewLabs.PlayerPrefs.IsExists. The stand-in keeps no store
// of its own, so there is none to find.
namespace PreviewLabs
{
    public static class PlayerPrefs
    {
        public static bool IsExists
        {
            get { return false; }
        }
    }
}
