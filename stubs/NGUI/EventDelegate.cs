// A small working replacement of the NGUI UI library for running the game's scripts headless.
// This file: EventDelegate, the callback lists of buttons, toggles, progress bars and tweens. An
// entry is a plain callback, or a method named on a MonoBehaviour (called by reflection, with
// the objects set on its parameters).
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class EventDelegate
{
    public delegate void Callback();

    /// <summary>An argument of a named method: the object handed to it.</summary>
    public class Parameter
    {
        public UnityEngine.Object obj;
    }

    private readonly Callback callback;
    private readonly MonoBehaviour target;
    private readonly string method;
    private Parameter[] methodParameters;

    /// <summary>Removed from its list once executed.</summary>
    public bool oneShot;

    public EventDelegate(Callback call) { callback = call; }

    public EventDelegate(MonoBehaviour target, string methodName)
    {
        this.target = target;
        method = methodName;
    }

    public string methodName { get { return callback != null ? callback.Method.Name : method; } }

    /// <summary>One entry per parameter of the named method.</summary>
    public Parameter[] parameters
    {
        get
        {
            if (methodParameters == null)
            {
                var info = FindMethod();
                methodParameters = new Parameter[info == null ? 0 : info.GetParameters().Length];
                for (int i = 0; i < methodParameters.Length; i++) methodParameters[i] = new Parameter();
            }
            return methodParameters;
        }
    }

    private MethodInfo FindMethod()
    {
        if (target == null || string.IsNullOrEmpty(method)) return null;
        return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
    }

    /// <summary>Calls the entry; answers false when there is nothing to call.</summary>
    public bool Execute()
    {
        if (callback != null)
        {
            callback();
            return true;
        }
        var info = FindMethod();
        if (info == null) return false;
        var args = new object[info.GetParameters().Length];
        for (int i = 0; i < args.Length; i++) args[i] = i < parameters.Length ? (object)parameters[i].obj : null;
        info.Invoke(target, args);
        return true;
    }

    private bool SameAs(EventDelegate other)
    {
        if (callback != null) return other.callback != null && callback.Equals(other.callback);
        return other.callback == null && ReferenceEquals(target, other.target) && method == other.method;
    }

    /// <summary>
    /// Executes every entry of the list in order; entries added meanwhile wait for the next call,
    /// one-shot entries leave the list.
    /// </summary>
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        foreach (var del in list.ToArray())
        {
            if (del == null) continue;
            del.Execute();
            if (del.oneShot) list.Remove(del);
        }
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot = false)
    {
        var del = new EventDelegate(callback) { oneShot = oneShot };
        Add(list, del);
        return del;
    }

    /// <summary>Adds the entry unless the list already holds the same call.</summary>
    public static void Add(List<EventDelegate> list, EventDelegate del)
    {
        if (list == null || del == null) return;
        if (list.Exists(d => d != null && d.SameAs(del))) return;
        list.Add(del);
    }

    public static void Set(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return;
        list.Clear();
        list.Add(new EventDelegate(callback));
    }

    public static void Set(List<EventDelegate> list, EventDelegate del)
    {
        if (list == null) return;
        list.Clear();
        if (del != null) list.Add(del);
    }

    public static bool Remove(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return false;
        var probe = new EventDelegate(callback);
        return list.RemoveAll(d => d != null && d.SameAs(probe)) > 0;
    }
}
