/*
 * Recycles GameObjects by string type key through a singleton. Get pops an idle object or creates
 * one, runs the type's init callback, activates it and records it as in use. Free runs the clean
 * callback, deactivates and hides the object, parents it under the pool and pushes it back.
 * Prefabs and callbacks are registered per type and affect only objects taken or freed after
 * registration. Reserve warms a pool by taking count objects and then freeing them all.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using CoreEngine;
using UnityEngine;

public class GameObjectPool : RAIISingleton<GameObjectPool>
{
  /// <summary>
  /// Idle objects per type. A type's stack is created on its first Get or Free.
  /// </summary>
  private readonly Dictionary<string, Stack<GameObject>> mPools = new Dictionary<string, Stack<GameObject>>();
  /// <summary>
  /// Objects handed out, with their type. Free ignores any object not listed here, so a second Free
  /// of the same object does nothing.
  /// </summary>
  private readonly Dictionary<GameObject, string> mUsed = new Dictionary<GameObject, string>();
  private readonly Dictionary<string, GameObject> mPrefabs = new Dictionary<string, GameObject>();
  private readonly Dictionary<string, Action<GameObject>> mInitMethods = new Dictionary<string, Action<GameObject>>();
  private readonly Dictionary<string, Action<GameObject>> mCleanMethods = new Dictionary<string, Action<GameObject>>();

  public static void Reserve(int count, string type, Func<GameObject> createFunc = null)
  {
    // All objects are held until the last is taken, otherwise each Get would pop the one just
    // freed. For example, count 3 with 2 idle reuses both and creates one.
    var objects = new Stack<GameObject>(count);
    for (var i = 0; i < count; i++)
    {
      objects.Push(Get(type, createFunc));
    }

    while (objects.Count > 0)
    {
      Free(objects.Pop());
    }
  }

  public static GameObject Get(string type, Func<GameObject> createFunc = null)
  {
    return Instance.GetImpl(type, createFunc);
  }

  public static void Free(GameObject obj)
  {
    Instance.FreeImpl(obj);
  }

  public static void SetPrefab(string type, GameObject template)
  {
    Instance.mPrefabs[type] = template;
  }

  public static void SetInitMethod(string type, Action<GameObject> initMethod)
  {
    Instance.mInitMethods[type] = initMethod;
  }

  public static void SetCleanMethod(string type, Action<GameObject> cleanMethod)
  {
    Instance.mCleanMethods[type] = cleanMethod;
  }

  private GameObject GetImpl(string type, Func<GameObject> createFunc)
  {
    var obj = GetFromStack(type);

    if (obj == null && createFunc != null)
    {
      // Can also create a new object from C# code
      obj = createFunc();
    }

    if (obj == null && mPrefabs.ContainsKey(type))
    {
      // Can also create a new object from a prefab
      obj = Instantiate(mPrefabs[type]);
    }

    if (obj == null)
    {
      // Or from nothing...
      obj = new GameObject();
    }

    // Clears the HideAndDontSave flag that FreeImpl set, so a reused object shows again.
    obj.hideFlags = HideFlags.None;

    if (mInitMethods.ContainsKey(type))
    {
      mInitMethods[type](obj);
    }

    obj.SetActive(true);
    mUsed[obj] = type;

    DebugLog("Using " + obj + " out of pool " + type, this);

    return obj;
  }

  private void FreeImpl(GameObject obj)
  {
    if (!mUsed.ContainsKey(obj))
    {
      return;
    }

    var type = mUsed[obj];

    // Custom clean method to reset the components
    if (mCleanMethods.ContainsKey(type))
    {
      mCleanMethods[type](obj);
    }

    obj.SetActive(false);
    obj.hideFlags = HideFlags.HideAndDontSave;
    // GetImpl does not reparent, so a reused object stays under the pool until the caller moves
    // it.
    obj.transform.SetParent(gameObject.transform);

    mUsed.Remove(obj);
    AddToStack(type, obj);

    DebugLog("Putting" + obj + " in pool " + type, this);
  }

  private void AddToStack(string type, GameObject obj)
  {
    if (!mPools.ContainsKey(type))
    {
      mPools[type] = new Stack<GameObject>(10);
    }
    mPools[type].Push(obj);
  }

  private GameObject GetFromStack(string type)
  {
    if (!mPools.ContainsKey(type))
    {
      mPools[type] = new Stack<GameObject>(10);
    }
    var stack = mPools[type];
    return stack.Count == 0 ? null : stack.Pop();
  }

  /// <summary>
  /// Calls to this method, including building their message strings, are removed unless DEBUG_POOL
  /// is defined.
  /// </summary>
  [Conditional("DEBUG_POOL")]
  private void DebugLog(string msg, UnityEngine.Object obj)
  {
    UnityEngine.Debug.Log(msg, obj);
  }
}
