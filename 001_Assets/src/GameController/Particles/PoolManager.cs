/*
 * Reuses GameObjects per source prefab. RestoreGO pops a pooled instance and reactivates it, or
 * instantiates a new one and records its prefab in _origins. Preserve deactivates an instance,
 * moves it under an inactive root and pushes it onto its prefab's stack. Init creates that root,
 * and Preserve still pools without it. Objects that RestoreGO did not create are destroyed by
 * Preserve.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// keeps used effect objects (inactive) and gives them out again instead of new instances
/// </summary>
public static class PoolManager
{
    /// <summary>
    /// Free instances per prefab; as a stack, the most recently returned one is reused first.
    /// </summary>
    private static readonly Dictionary<Object, Stack<GameObject>> _pools = new Dictionary<Object, Stack<GameObject>>();
    /// <summary>
    /// Entries are never removed, so an instance keeps its prefab key across many reuse cycles.
    /// </summary>
    private static readonly Dictionary<GameObject, Object> _origins = new Dictionary<GameObject, Object>();
    private static GameObject _root;

    public static void Init()
    {
        _pools.Clear();
        _origins.Clear();
        _root = new GameObject("Pool");
        // An inactive root keeps every pooled child inactive in the hierarchy.
        _root.SetActive(false);
    }

    // prefabs of the PGO effects are set on the GameController in the scene
    private static GameObject GetPrefab(PoolElementType type)
    {
        var gc = GameController.I;
        if (gc == null)
        {
            // No GameController gives a null prefab, which makes RestoreGO return null.
            return null;
        }
        switch (type)
        {
            case PoolElementType.Fish:
                return gc.FlyingFish;
            case PoolElementType.LightningChain:
                return gc.LightningChainPrefab;
            case PoolElementType.Scores:
                return gc.ScoreText;
            case PoolElementType.Stretcher:
                return gc.Stretcher;
            default:
                // ParticleEffect and any unlisted value have no prefab here.
                return null;
        }
    }

    public static GameObject RestoreGO(PoolElementType type)
    {
        return RestoreGO(type, GetPrefab(type));
    }

    public static GameObject RestoreGO(PoolElementType type, Object prefab)
    {
        if (prefab == null)
        {
            return null;
        }
        Stack<GameObject> pool;
        if (_pools.TryGetValue(prefab, out pool))
        {
            while (pool.Count > 0)
            {
                var go = pool.Pop();
                // Unity objects destroyed while pooled compare equal to null, so they are dropped
                // and popping continues.
                if (go != null)
                {
                    go.SetActive(true);
                    return go;
                }
            }
        }
        // The cast requires the prefab to be a GameObject.
        var instance = (GameObject)Object.Instantiate(prefab);
        _origins[instance] = prefab;
        return instance;
    }

    public static void Preserve(GameObject go)
    {
        Object origin;
        if (go == null || !_origins.TryGetValue(go, out origin))
        {
            if (go != null)
            {
                // Objects without a recorded origin are destroyed rather than pooled.
                Object.Destroy(go);
            }
            return;
        }
        Stack<GameObject> pool;
        if (!_pools.TryGetValue(origin, out pool))
        {
            _pools[origin] = pool = new Stack<GameObject>();
        }
        // Keeps one instance from being pushed twice and then handed to two callers.
        if (pool.Contains(go))
        {
            return;
        }
        go.SetActive(false);
        if (_root != null)
        {
            go.transform.SetParent(_root.transform);
        }
        pool.Push(go);
    }
}
