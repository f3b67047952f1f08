/*
 * Flies a pooled fish image from one board cell to another along a curved path. Place passes the
 * start position and the sprite to the inherited Place, and the Create override sets that sprite
 * on the object's child Image. It then picks a randomly offset midpoint kept inside the camera
 * bounds and tweens through it to the target. RotateFish turns the fish on each update, and a
 * target effect shows at the destination for the same duration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class PGOfish : PGO
{
    public static PGOfish Instance { get; protected set; }

    /// <summary>
    /// Only the first instance to wake becomes Instance; later ones leave it unchanged, and the
    /// static PlaceIt needs this to have run.
    /// </summary>
    private void Awake() { if (Instance == null) Instance = this; }

    protected override GameObject Create(Vector3 pos, PoolElementType eType, float destroyTimout = -1f, Transform parentTransform = null,
        Dictionary<string, object> extraArgs = null)
    {
        // The eType argument is ignored; fish objects are always requested as
        // PoolElementType.Fish.
        var go = base.Create(pos, PoolElementType.Fish, destroyTimout, parentTransform, extraArgs);

        if (go == null)
        {
            return null;
        }
        
        // A missing "sprite" key or a non-Sprite value leaves the child Image with a null sprite.
        var fishSprite = (extraArgs != null && extraArgs.ContainsKey("sprite")) ? extraArgs["sprite"] as Sprite : null;
        go.GetComponentInChildren<Image>().sprite = fishSprite;

        return go;
    }

    // EXTERNAL USAGE
    public static void PlaceIt(GamePosition pos1, GamePosition pos2, float time, Sprite sprite = null)
    {
        Instance.Place(pos1, pos2, time, sprite);
    }

    // ADVANCED USAGE
    public void Place(GamePosition pos1, GamePosition pos2, float time, Sprite sprite = null)
    {
        sprite = sprite ?? new Sprite();
        PGOposition action = (pi, ti, f, p, e) => GameField.CalcWorldPosition(pi, -10f);
        var extraArgs = new Dictionary<string, object> {{"sprite", sprite}};

        var go = Place(action, pos1, PoolElementType.Fish, time, extraArgs: extraArgs);

        if (go == null)
        {
            return;
        }

        var goT = go.transform;

        var pos2W = GameField.CalcWorldPosition(pos2, -10f);
        // The bend point starts halfway between spawn and target and is shifted up to 10 units at
        // random on x and y, e.g. midpoint (40, 20) may become (47.3, 12.8).
        var checkpoint = (goT.position + pos2W) * 0.5f;
        checkpoint += new Vector3(UnityEngine.Random.Range(-10f, 10f), UnityEngine.Random.Range(-10f, 10f), 0f);

        var x = checkpoint.x;
        var y = checkpoint.y;
        
        {
            var minP = GameField.CalcWorldPosition2(new GamePosition(CameraManager.MinX, CameraManager.MinY));
            var maxP = GameField.CalcWorldPosition2(new GamePosition(CameraManager.MaxX, CameraManager.MaxY));

            // A coordinate past a camera edge is pulled 5 units back inside it, e.g. x 104 with
            // maxP.x 100 becomes 95; each axis is checked on its own and z is kept.
            if (x > maxP.x)
            {
                x = maxP.x - 5f;
            }
            else if (x < minP.x)
            {
                x = minP.x + 5f;
            }
            if (y > maxP.y)
            {
                y = maxP.y - 5f;
            }
            else if (y < minP.y)
            {
                y = minP.y + 5f;
            }
        }

        checkpoint = new Vector3(x, y, checkpoint.z);

        var path = new List<Vector3> {checkpoint, pos2W};

        // The path lists no start point, so the tween begins at the spawn position, passes the
        // checkpoint and ends exactly on the target cell.
        goT.DOPath(path.ToArray(), time, PathType.CatmullRom, PathMode.Full3D)
            .OnUpdate(RotateFish(go));

        ParticleManager.ShowEffect(PartHitName.FishTarget, pos2, time, Color.white);
    }

    /// <summary>
    /// The returned callback rotates the fish about its own position by the difference between the
    /// latest DirAng and the angle it last applied, so turns accumulate step by step.
    /// </summary>
    private static TweenCallback RotateFish(GameObject fish)
    {
        var trans = fish.transform;
        var prevPos = fish.transform.position;
        var prevAngle = fish.transform.rotation.z;

        return () =>
        {
            var newAngle = DirAng(trans.position, prevPos);
            var angle = newAngle - prevAngle;
            trans.RotateAround(trans.position, Vector3.forward, angle);
            prevPos = trans.position;
            prevAngle += angle;
        };
    }
}
