/*
 * Spawns pooled particle effects for hit types through a singleton. ShowEffect maps each
 * PartHitName to a prefab and a list of material names, and spawns one particle per name, or a
 * single one if the list is empty. Each spawn can be tinted and given its own copy of the named
 * material. Live effects are counted. Past 150, spawns are randomly dropped with a chance that
 * rises linearly towards 200, but the last spawn of each call is never dropped. Particles with a
 * positive lifetime go back to the pool when it ends, lowering the count. Awake sets Instance and
 * the material table, which the static methods depend on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

/// <summary>
/// The name is the material's main texture name, which is what GetMat matches against. A null
/// material gets an empty name.
/// </summary>
[Serializable]
public struct NamedMaterial
{
    public string Name;
    public Material Material;

    public NamedMaterial(Material material)
    {
        Material = material;
        Name = Material == null ? string.Empty : Material.mainTexture.name;
    }
}

/// <summary>
/// Tracks how many spawns remain in one ShowEffect call. Current starts at Total and Dec never
/// takes it below 1, so IsLast stays true from then on. With Total 10 and heavy load, the first
/// nine spawns may be dropped, but the tenth always reaches the pool.
/// </summary>
public class Pcounter
{
    public int Current;
    public int Total;

    public Pcounter(int total = 1)
    {
        Total = total;
        Current = Total;
    }

    public bool IsLast
    {
        get { return Current == 1; }
    }

    public void Dec()
    {
        if (Current > 1)
            Current--;
    }
}

public class ParticleManager : MonoBehaviour
{
    public static ParticleManager Instance;
    public GameObject FishTargetPrefab;
    public GameObject SingleHitPrefab;
    public GameObject SingleHitBigPrefab;
    public GameObject BubbleHitPrefab;
    public GameObject CircleHitPrefab;
    public GameObject ExplosionPrefab;
    public GameObject EmissionPrefab;
    public GameObject WavePrefab;
    public GameObject MegaExplosionPrefab;
    public GameObject HoneyBubblesPrefab;
    public Material[] MatList;

    public int BlackListCounter;

    [SerializeField]
    private int _effectCounter;

    /// <summary>
    /// High-water mark of EffectCounter, raised by its setter and never lowered here.
    /// </summary>
    public int MaxEffectCounter;
    /// <summary>
    /// Bounds of the degradation ramp used by DegradationFactor.
    /// </summary>
    public readonly int EffectsThreshoulderNumber = 150;
    public readonly int MaxEffectsNumber = 200;
    public Material[] LightningMaterials;

    private readonly List<NamedMaterial> _matArray = new List<NamedMaterial>();

    /// <summary>
    /// An empty list makes ShowEffect spawn a single particle with no named material.
    /// </summary>
    private readonly string[] _fishTargetParticles = {};

    /// <summary>
    /// Names repeat on purpose: the list length sets how many particles one call spawns, here ten,
    /// each with its own material copy.
    /// </summary>
    private readonly string[] _singleHitParticles =
    {
        "p_part_1", "p_part_2", "p_part_3", "p_part_4", "p_part_5",
        "p_part_1", "p_part_2", "p_part_3", "p_part_4", "p_part_5"
    };

    private readonly string[] _singleHitBigParticles =
    {
        "p_part_1", "p_part_2", "p_part_3", "p_part_4", "p_part_5"
    };

    private readonly string[] _bubbleHitParticles =
    {
        "p_bubble", "p_bubble", "p_bubble", "p_bubble", "p_bubble",
        "p_bubble", "p_bubble", "p_bubble", "p_bubble", "p_bubble"
    };

    private readonly string[] _circleHitParticles =
    {
        "p_circle", "p_circle", "p_circle", "p_circle", "p_circle",
        "p_circle", "p_circle", "p_circle", "p_circle", "p_circle"
    };

    private readonly string[] _explosionParticles = {};

    private readonly string[] _emissionParticles =
    {
        "p_star_3", "p_star_3", "p_star_3", "p_star_3", "p_star_3",
    };

    private readonly string[] _waveParticles =
    {
        "p_star_1", "p_star_1", "p_star_1", "p_star_1","p_star_1", "p_star_1",
    };

    private readonly string[] _honeyParticles =
    {
        "honey_bubble",
    };

    private readonly string[] _megaExplosionParticles =
    {
        "p_star_1",
    };

    // Use this for initialization
    private void Awake()
    {
        // Set before anything else, because every static method dereferences Instance.
        Instance = this;
        _matArray.Clear();
        foreach (Material material in MatList)
        {
            _matArray.Add(new NamedMaterial(material));
        }
    }

    /// <summary>
    /// Incremented for every placed particle and decremented by OnTimeout.
    /// </summary>
    public int EffectCounter
    {
        get { return _effectCounter; }
        set
        {
            _effectCounter = value;
            if (value > MaxEffectCounter)
                MaxEffectCounter = value;
        }
    }

    public float DegradationFactor
    {
        get
        {
            // Zero up to 150. At 175 it is 25/50 = 0.5. At 200 it reaches 1, and above that it
            // exceeds 1, so every spawn that is not the last is dropped.
            return EffectCounter > EffectsThreshoulderNumber
                ? (EffectCounter - EffectsThreshoulderNumber) 
                / (float)(MaxEffectsNumber - EffectsThreshoulderNumber)
                : 0;
        }
    }

    public static Material GetMat(string name)
    {
        // List.Find returns a default NamedMaterial when no name matches, so an unknown name
        // yields a null Material rather than an exception.
        return
            Instance._matArray.Find(
                e => e.Name == name).Material;
    }

    /// <summary>
    /// The drop check runs before the pool is touched, so dropped spawns cost nothing. Returns null
    /// when dropped, when the pool gives nothing, or when GameField.I.BricksAndCandies is null.
    /// </summary>
    private static GameObject CreateParticle(Vector3 pos,
        float t,
        Object particleRef,
        Color? color,
        Material mat,
        Transform parent = null,
        Pcounter counter = null)
    {
        // Without a shared counter, a Pcounter of 1 is already last, so a lone particle is never
        // dropped.
        counter = counter ?? new Pcounter(1);
        var currChance = Random.value;
        if (currChance < Instance.DegradationFactor && !counter.IsLast)
        {
            counter.Dec();
            return null;
        }
        counter.Dec();
        GameObject particle = PoolManager.RestoreGO(PoolElementType.ParticleEffect, particleRef);

        if (!particle ||
            GameField.I.BricksAndCandies == null)
            return null;

        Instance.EffectCounter++;
        // With no parent given, particles attach under the bricks-and-candies object of the game
        // field.
        parent = parent ?? GameField.I.BricksAndCandies.transform;
        particle.transform.SetParent(parent);
        particle.transform.position = pos;
        particle.transform.rotation = Quaternion.identity;
        // Only a tinted particle gets a material and an explicit Play. Without a color, the
        // prefab's own material and play state are kept.
        if (color != null)
        {
            ParticleSystem[] tempParticles =
                particle.GetComponentsInChildren<ParticleSystem>();

            foreach (ParticleSystem e in tempParticles)
            {
                e.startColor = color.Value;
                if (mat != null)
                {
                    // Instantiate gives each system its own copy, so tinting or changing one
                    // particle's material does not touch the shared asset.
                    e.GetComponent<Renderer>().material = Instantiate(mat);
                }
                e.Play();
            }
        }

        // With t of zero or less, no timeout is scheduled. The particle is then not returned to
        // the pool here and keeps counting in EffectCounter.
        if (t > 0)
            Task.DoDelayed(t, () => OnTimeout(particle));

        return particle;
    }

    private static void OnTimeout(GameObject particle)
    {
        PoolManager.Preserve(particle);
        Instance.EffectCounter--;
    }

    /// <summary>
    /// With a positive delay, the spawn moves to the Wait coroutine and this returns null, so the
    /// result only reaches the caller through callback.
    /// </summary>
    public static GameObject[] ShowEffect(PartHitName partName,
        Vector3 pos,
        float t,
        Color? color,
        float delay = 0f,
        Transform parent = null,
        Action<GameObject[]> callback = null)
    {
        GameObject effect;
        if (delay > 0f)
        {
            Instance.StartCoroutine(Instance.Wait(partName, pos, t, color, delay, parent, callback));
            return null;
        }

        string[] effects;

        switch (partName)
        {
            case PartHitName.SingleHit:
                effects = Instance._singleHitParticles;
                effect = Instance.SingleHitPrefab;
                break;

            case PartHitName.SingleHitBig:
                effects = Instance._singleHitBigParticles;
                effect = Instance.SingleHitBigPrefab;
                break;

            case PartHitName.FishTarget:
                effects = Instance._fishTargetParticles;
                effect = Instance.FishTargetPrefab;
                break;

            case PartHitName.BubbleHit:
                effects = Instance._bubbleHitParticles;
                effect = Instance.BubbleHitPrefab;
                break;

            case PartHitName.CircleHit:
                effects = Instance._circleHitParticles;
                effect = Instance.CircleHitPrefab;
                break;

            case PartHitName.Explosion:
                effects = Instance._explosionParticles;
                effect = Instance.ExplosionPrefab;
                break;

            case PartHitName.Emission:
                effects = Instance._emissionParticles;
                effect = Instance.EmissionPrefab;
                break;

            case PartHitName.Wave:
                effects = Instance._waveParticles;
                effect = Instance.WavePrefab;
                break;

            case PartHitName.MegaExplosion:
                effects = Instance._megaExplosionParticles;
                effect = Instance.MegaExplosionPrefab;
                break;
            case PartHitName.HoneyBubble:
                effects = Instance._honeyParticles;
                effect = Instance.HoneyBubblesPrefab;
                break;
            default:
                // Unlisted hit types spawn nothing and return an empty array, without calling
                // callback.
                return new GameObject[0];
        }

        // One counter is shared by all spawns of this call, so the drop rule keeps at least the
        // last of them. Dropped spawns leave null entries in the array.
        Pcounter counter = new Pcounter(effects.Length);
        GameObject[] res = effects.Length != 0
            ? effects.ToList().Select(name => CreateParticle(pos, t, effect, color, GetMat(name), parent, counter))
                .ToArray()
            : new[] {CreateParticle(pos, t, effect, color, null, parent, null)};
        if (callback != null)
            callback.Invoke(res.ToArray());
        return res;
    }

    public static GameObject[] ShowEffect(PartHitName partName,
        GamePosition pos,
        float t,
        Color? color = null,
        float delay = 0f,
        Transform parent = null,
        Action<GameObject[]> callback = null)
    {
        try
        {
            // A SingleHit at a position in _blackList is not shown and RemoveFromBlackList is
            // called. If this check throws, the exception is logged and the effect is shown
            // anyway.
            if (partName == PartHitName.SingleHit && _blackList.Contains(pos))
            {
                RemoveFromBlackList(pos);
                return null;
            }
        }
        catch (Exception e)
        {
            Debug.Log(e);
        }

        // Converts the grid position with GameField.CalcWorldPosition, passing -33f, and then goes
        // through the Vector3 overload.
        return ShowEffect(partName,
            GameField.CalcWorldPosition(pos, -33f),
            t,
            color,
            delay,
            parent,
            callback);
    }

    /// <summary>
    /// Shows several hit types at one position and merges the results. Calls that return null,
    /// because they were delayed or black-listed, add nothing, while null entries inside returned
    /// arrays are kept. No callback is passed on.
    /// </summary>
    public static GameObject[] ShowEffect(IEnumerable<PartHitName> partNames,
        GamePosition pos,
        float t,
        Color? color,
        float delay = 0f,
        Transform parent = null)
    {
        List<GameObject> res = new List<GameObject>();
        foreach (PartHitName name in partNames)
        {
            GameObject[] shown = ShowEffect(name, pos, t, color, delay, parent);
            if (shown != null)
                res.AddRange(shown);
        }

        return res.ToArray();
    }

    private IEnumerator Wait(PartHitName partName,
        Vector3 pos,
        float t,
        Color? color,
        float delay = 0f,
        Transform parent = null,
        Action<GameObject[]> cb = null)
    {
        // Calls back in with a delay of 0, so the effect is shown once rather than rescheduled.
        yield return new WaitForSeconds(delay);
        ShowEffect(partName, pos, t, color, 0f, parent, cb);
    }

    /// <summary>
    /// Static, so it is shared by all calls and outlives any single ParticleManager instance. It is
    /// read by the GamePosition overload of ShowEffect.
    /// </summary>
    private static List<GamePosition> _blackList = new List<GamePosition>();

    public static void AddToBlackList(IEnumerable<GamePosition> dontShowEffects)
    {
        // Passes each position on to the single-position overload.
        foreach (GamePosition pos in dontShowEffects)
        {
            AddToBlackList(pos);
        }
    }

    public static void AddToBlackList(GamePosition pos)
    {
    }

    public static void RemoveFromBlackList(GamePosition pos)
    {
    }
}
