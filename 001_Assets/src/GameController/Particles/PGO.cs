/*
 * Spawns pooled objects at computed positions and hands each back to the pool after a delay. Init
 * builds one static root object carrying six components. Each Place overload asks a position
 * delegate for a world point and passes it to Create. Create takes an object from PoolManager,
 * parents it, places it unrotated and schedules its return with a DOTween sequence. The methods
 * are virtual so derived classes can supply their own creation logic.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class PGO : MonoBehaviour
{
    /// <summary>
    /// Shared root set by Init; none of the methods shown here read it.
    /// </summary>
    protected static GameObject _rootPGO;

    // BUILDER
    public static void Init()
    {
        // PGO root
        _rootPGO = new GameObject("PGO", typeof(PGOfish), typeof(PGOlightning), typeof(PGOlightningChain),
            typeof(PGOwave), typeof(PGOscores), typeof(PGOstretcher)) {isStatic = true};
    }

    private static Transform GetDefaultParentTransform => GameField.I.BricksAndCandies;

    protected virtual GameObject Create(Vector3 pos, PoolElementType eType,
        float destroyTimout = -1f,
        Transform parentTransform = null, Dictionary<string, object> extraArgs = null)
    {
        // With no parent given, the field's bricks container is used; if that is also null, Create
        // returns null before touching the pool.
        parentTransform = parentTransform ?? GetDefaultParentTransform;

        if (parentTransform == null)
        {
            return null;
        }

        var instance = PoolManager.RestoreGO(eType);
        if (!instance) return null;

        instance.transform.SetParent(parentTransform);
        instance.transform.position = pos;
        instance.transform.rotation = Quaternion.identity;

        // Place forwards its time argument as destroyTimout, so the object goes back to the pool
        // after that many seconds.
        DOTween.Sequence().AppendInterval(destroyTimout).AppendCallback(() => { PoolManager.Preserve(instance); });

        return instance;
    }

    /// <summary>
    /// The base version ignores its arguments and returns null, so the generic Place overload
    /// yields null unless this is overridden.
    /// </summary>
    protected virtual GameObject Create(object action, List<PGOargs> args)
    {
        return null;
    }

    protected virtual GameObject Place(PGOposition2 action, GamePosition pos1, GamePosition pos2, PoolElementType eType,
        float time,
        Transform parentTransform = null, Dictionary<string, object> extraArgs = null)
    {
        var pos = action(pos1, pos2, eType, time, parentTransform, extraArgs);
        return Create(pos, eType, time, parentTransform, extraArgs);
    }

    protected virtual GameObject Place(object action, List<PGOargs> args)
    {
        return Create(action, args);
    }

    protected virtual GameObject Place(PGOposition2V3 action, Vector3 pos1, Vector3 pos2, PoolElementType eType,
        float time, Transform parentTransform = null, Dictionary<string, object> extraArgs = null)
    {
        var pos = action(pos1, pos2, eType, time, parentTransform, extraArgs);
        return Create(pos, eType, time, parentTransform, extraArgs);
    }

    protected virtual GameObject Place(PGOposition action, GamePosition pos, PoolElementType eType, float time,
        Transform parentTransform = null, Dictionary<string, object> extraArgs = null)
    {
        var pos3 = action(pos, eType, time, parentTransform, extraArgs);
        return Create(pos3, eType, time, parentTransform, extraArgs);
    }

    /// <summary>
    /// Returns 0 when the points coincide. For target one unit right of source, the pitch is 0,
    /// giving -90, which is then flipped to 90.
    /// </summary>
    protected static float DirAng(Vector3 source, Vector3 target)
    {
        var angle = 0f;
        var dir = (target - source).normalized;
        if (System.Math.Abs(dir.magnitude) >= float.Epsilon)
            angle = Quaternion.LookRotation(dir).eulerAngles.x - 90f;

        if (target.x > source.x)
            angle *= -1f;

        return angle;
    }
    
    /// <summary>
    /// Position delegates compute the world point that Place hands to Create.
    /// </summary>
    protected delegate Vector3 PGOposition(GamePosition pos, PoolElementType eType, float time, Transform parent,
        Dictionary<string, object> extraArgs);

    protected delegate Vector3 PGOposition2(GamePosition pos1, GamePosition pos2, PoolElementType eType, float time,
        Transform parent, Dictionary<string, object> extraArgs);

    protected delegate Vector3 PGOposition2V3(Vector3 pos1, Vector3 pos2, PoolElementType eType, float time,
        Transform parent, Dictionary<string, object> extraArgs);
}
