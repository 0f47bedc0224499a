// Replacement for the object pool asset: a pool a prefab; Spawn takes a recycled instance or clones the prefab and activates it,
// Recycle deactivates an instance and takes it back out of its parent into its prefab's pool.
using System.Collections.Generic;
using UnityEngine;

public static class ObjectPool
{
    static readonly Dictionary<Component, Stack<Component>> pools = new Dictionary<Component, Stack<Component>>();
    static readonly Dictionary<Component, Component> prefabOf = new Dictionary<Component, Component>();

    public static void CreatePool<T>(this T prefab) where T : Component
    {
        if (!pools.ContainsKey(prefab))
        {
            pools[prefab] = new Stack<Component>();
        }
    }

    public static T Spawn<T>(this T prefab) where T : Component
    {
        prefab.CreatePool();
        T obj = pools[prefab].Count > 0 ? (T)pools[prefab].Pop() : (T)Object.Instantiate(prefab);
        prefabOf[obj] = prefab;
        obj.gameObject.SetActive(true);
        return obj;
    }

    public static void Recycle<T>(this T obj) where T : Component
    {
        prefabOf.Remove(obj, out Component prefab);
        obj.gameObject.SetActive(false);
        obj.transform.parent = null;
        pools[prefab].Push(obj);
    }
}
