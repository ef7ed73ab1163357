// The organise screens' host in the tests: a registered user on the game server stand-in whose
// rows a test seeds before logging in (the login brings the masters and the user data), and the
// scene's part of a screen (its serialized widgets) made by code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Bellero.Yatagarasu;
using Network;
using UnityEngine;
using Xunit;

sealed class OrganiseHost : IDisposable, LoginListener.IEventListener, RegisterListener.IEventListener
{
    public readonly GameServer.Server Server = new GameServer.Server();
    public readonly gv Global;
    public readonly string UserKey;
    /// <summary>The scenes loaded, in order; the history starts at "Home".</summary>
    public readonly List<string> Scenes = new List<string>();
    readonly List<string> replies = new List<string>();

    /// <summary>A new user, registered (nothing of it is on the client until LogIn); the scene history starts at "Home".</summary>
    public OrganiseHost()
    {
        Global = Host.StartWithDatabase();
        Model.ModelTables.CreateTables(true);
        int port = Host.FreePort();
        Server.Start(port);
        GameConfig.Game_Server_Url = "http://127.0.0.1:" + port + "/api.php";
        Global.UserKey = "";
        RequestHelper.Login(this, false);
        Assert.True(Host.RunUntil(() => replies.Contains("OnLoginFailed N0101")));
        UserKey = Global.UserKey;
        RequestHelper.Register(this, "Alice", "1", "2", "3", "4", "5", "6", "7", "8", "9");
        Assert.True(Host.RunUntil(() => replies.Contains("OnRegister")));
        Navigator.LoadSceneFunc = (from, to) => Load(to);
        ClearHistory();
        Navigator.FirstStep("Home");
    }

    IEnumerator Load(string scene)
    {
        Scenes.Add(scene);
        yield break;
    }

    static void ClearHistory()
    {
        while (Navigator.History.Any()) Navigator.RemoveFirst();
    }

    /// <summary>Puts a row into a list of the user's data on the server ("character_form", "party", ...).</summary>
    public void Row(string list, params object[] keysAndValues)
    {
        var row = new Dictionary<string, object>();
        for (int i = 0; i < keysAndValues.Length; i += 2)
        {
            row[(string)keysAndValues[i]] = keysAndValues[i + 1];
        }
        Server.SetUserRow(UserKey, list, row);
    }

    /// <summary>A unit (user character form) of a form master, with its base stats.</summary>
    public void Form(long id, long formId, long level, long hp = 100, long atk = 10, long def = 10, long weaponId = 0)
    {
        Row("character_form", "id", id, "user_character_id", id, "character_form_id", formId, "level", level, "max_level", 50L,
            "hp", hp, "atk", atk, "def", def, "mdef", 0L, "speed", 0L, "weapon_id", weaponId, "top_armor_id", 0L, "bottom_armor_id", 0L,
            "head_armor_id", 0L, "back_armor_id", 0L, "display_pattern", "", "keep_flg", 0L, "insert_date", "2016-01-0" + (id % 9 + 1) + " 00:00:00");
    }

    public void Equipment(long id, long equipmentId, long atk, long level = 1)
    {
        Row("equipment", "id", id, "equipment_id", equipmentId, "exp", 0L, "level", level, "hp", 0L, "atk", atk, "def", 0L, "mdef", 0L,
            "speed", 0L, "keep_flg", 0L, "option_level", 1L, "insert_date", "2016-01-01 00:00:00");
    }

    /// <summary>
    /// The player (on form playerFormId) and one party, eight members open, with the player at
    /// position 1 and the members from position 2 on.
    /// </summary>
    public void PlayerAndParty(long playerFormId, params long[] members)
    {
        // Without an id, the row takes the place of the one the registration made.
        Row("player", "user_character_form_id", playerFormId, "weapon_id", 0L, "top_armor_id", 0L, "bottom_armor_id", 0L,
            "head_armor_id", 0L, "back_armor_id", 0L);
        Row("party", "id", 1L, "leader", 1L, "defense_party_flg", 0L, "character", Enumerable.Range(1, 8)
            .Select(p => (object)new Dictionary<string, object> { { "position", (long)p }, { "user_character_form_id", p == 1 ? playerFormId : p - 2 < members.Length ? members[p - 2] : 0L } }).ToList());
        Row("max_value", "max_rank", 100L, "max_wp", 10L, "max_dp", 10L, "max_party_count", 1L, "max_party_member_count", 8L,
            "max_character_count", 100L, "max_equipment_count", 100L);
    }

    /// <summary>Logs in: the masters newer than the local store and the user's data come to the client.</summary>
    public void LogIn()
    {
        replies.Clear();
        RequestHelper.Login(this, false);
        Assert.True(Host.RunUntil(() => replies.Contains("OnLogin")));
    }

    public void Dispose()
    {
        Navigator.LoadSceneFunc = null;
        ClearHistory();
        PlayerLoop.RunFrames(10);
        PlayerLoop.Reset();
        Server.Stop();
    }

    public void OnLogin(LoginResponse response) { replies.Add("OnLogin"); }
    public void OnLoginFailed(string errorCode, LoginResponse response) { replies.Add("OnLoginFailed " + errorCode); }
    public void OnRegister(RegisterResponse response) { replies.Add("OnRegister"); }
    public void OnRegisterFailed(string errorCode) { replies.Add("OnRegisterFailed " + errorCode); }

    /// <summary>
    /// Runs a tap as the engine delivers it: inside a frame's Update, so what it destroys is gone
    /// before the coroutines it starts go on in the next frame.
    /// </summary>
    public static void Tap(Action tap)
    {
        new GameObject("Finger").AddComponent<Finger>().OnTap = tap;
        PlayerLoop.Frame();
    }

    sealed class Finger : MonoBehaviour
    {
        public Action OnTap;

        void Update()
        {
            OnTap();
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// A screen object as the scene holds it: made inactive, the script added, its fields set
    /// (name, value pairs) and each widget field left empty given a child widget, then activated.
    /// </summary>
    public static T Screen<T>(string name, params object[] fields) where T : Component
    {
        var go = new GameObject(name);
        go.SetActive(false);
        var script = go.AddComponent<T>();
        Set(script, fields);
        Widgets(script);
        go.SetActive(true);
        return script;
    }

    /// <summary>n children of the parent with a T each (a widget array of a prefab).</summary>
    public static T[] Children<T>(GameObject parent, int n) where T : Component
    {
        return Enumerable.Range(0, n).Select(i => Child(parent, typeof(T).Name + i).AddComponent<T>()).ToArray();
    }

    public static GameObject Child(GameObject parent, string name)
    {
        return Host.Child(parent, name);
    }

    /// <summary>Sets fields (serialized or public, of the class or its bases) by name.</summary>
    public static void Set(object target, params object[] fields)
    {
        for (int i = 0; i < fields.Length; i += 2)
        {
            Host.Set(target, (string)fields[i], fields[i + 1]);
        }
    }

    public static object Get(object target, string name)
    {
        return Host.Field<object>(target, name);
    }

    /// <summary>
    /// Gives every empty UIWidget field of the script (and of its serializable field classes) a
    /// widget on a child object of the field's name, as the scene's prefab holds them.
    /// </summary>
    public static void Widgets(Component script)
    {
        Widgets(script, script.gameObject);
    }

    static void Widgets(object holder, GameObject owner)
    {
        for (var type = holder.GetType(); type != null && type != typeof(MonoBehaviour); type = type.BaseType)
        {
            foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (typeof(UIWidget).IsAssignableFrom(field.FieldType) && field.GetValue(holder) as UnityEngine.Object == null)
                {
                    field.SetValue(holder, Child(owner, field.Name).AddComponent(field.FieldType));
                }
                else if (field.FieldType.IsClass && field.FieldType.IsSerializable && field.FieldType.Namespace == type.Namespace && !field.FieldType.IsArray
                    && field.FieldType != typeof(string) && !typeof(Delegate).IsAssignableFrom(field.FieldType))
                {
                    var value = field.GetValue(holder) ?? Activator.CreateInstance(field.FieldType);
                    field.SetValue(holder, value);
                    Widgets(value, owner);
                }
            }
        }
    }
}
