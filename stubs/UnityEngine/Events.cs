// Part of a stand-in of the Unity engine for running the game's scripts headless: the delegate
// types of UnityEngine.Events that the scripts use.
namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);
}
