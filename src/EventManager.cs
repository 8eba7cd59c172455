/*
 * Keeps one static instance with a table of named multicast handlers; SetEvent calls every handler
 * of a name in subscription order and ignores names with none.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EventManager : MonoBehaviour
{
    static EventManager instance;
    Dictionary<string, Action<object>> handlers = new Dictionary<string, Action<object>>();

    void Awake()
    {
        instance = this;
    }

    public static void Subscribe(string name, Action<object> handler)
    {
        // A missing name gives null, and null plus handler is the handler alone.
        instance.handlers[name] = instance.handlers.GetValueOrDefault(name) + handler;
    }

    public static void SetEvent(string name, object arg = null)
    {
        if (instance.handlers.TryGetValue(name, out var h))
        {
            h(arg);
        }
    }
}
