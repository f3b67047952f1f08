/*
 * Plays the stretch effect of a vertical or horizontal striped candy between two board cells.
 * PlaceItV and PlaceItH pick the matching candy sprite, keeping the source candy's color when it
 * is the same kind and choosing a random one otherwise. Place either waits in a coroutine or
 * spawns the object midway between the cells. The Create override puts the sprite on every child
 * Image, and each image is then tweened from a 10-unit square to the span of the cell rectangle.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class PGOstretcher : PGO
{
    public static PGOstretcher Instance { get; protected set; }

    void Awake() { if (Instance == null) Instance = this; }

    protected override GameObject Create(Vector3 pos, PoolElementType eType, float destroyTimout = -1, Transform parentTransform = null,
        Dictionary<string, object> extraArgs = null)
    {
        // Unlike the other spawners, this passes the requested element type through unchanged.
        var go = base.Create(pos, eType, destroyTimout, parentTransform, extraArgs);

        if (go == null)
        {
            return null;
        }

        var spriteStretcher = (extraArgs != null && extraArgs.ContainsKey("sprite")) ? extraArgs["sprite"] as Sprite : null;
        foreach (var image in go.GetComponentsInChildren<Image>())
        {
            image.sprite = spriteStretcher;
        }

        return go;
    }

    // EXTERNAL USAGE
    public static void PlaceItV(GamePosition pos1, GamePosition pos2, float time, Candy candy = null, float delay = 0f)
    {
        var ch = new SCandyMatch4V();
        // The color is copied only when the candy's LCandy is also a vertical match-four; a null
        // candy or any other kind gets a random color.
        if (candy == null || !(candy.LCandy is SCandyMatch4V))
        {
            ch.Info.Color = LevelSettings.GetRandomColor();
        }
        else
        {
            ch.Info.Color = candy.LCandy.Info.Color;
        }
        Instance.Place(pos1, pos2, time, ResourseManager.GetSprite(ch.GetName()), delay);
    }

    public static void PlaceItH(GamePosition pos1, GamePosition pos2, float time, Candy candy = null, float delay = 0f)
    {
        var ch = new SCandyMatch4H();
        if (candy == null || !(candy.LCandy is SCandyMatch4H))
        {
            ch.Info.Color = LevelSettings.GetRandomColor();
        }
        else
        {
            ch.Info.Color = candy.LCandy.Info.Color;
        }
        Instance.Place(pos1, pos2, time, ResourseManager.GetSprite(ch.GetName()), delay);
    }

    // ADVANCED USAGE
    public void Place(GamePosition pos1, GamePosition pos2, float time, Sprite sprite = null, float delay = 0f)
    {
        GameObject go = null;

        if (delay > 0f)
        {
            StartCoroutine(Wait(pos1, pos2, time, sprite, delay));
        }
        else
        {
            // A null sprite becomes an empty Sprite so the child images always receive a Sprite
            // object.
            sprite = sprite ?? new Sprite();
            var dPos2Pos1 = pos2 - pos1;
            PGOposition2 action = (p1i, p2i, t, f, p, e) => (GameField.CalcWorldPosition(p1i, -33f) + GameField.CalcWorldPosition(p2i, -33f)) * 0.5f;
            var extraArgs = new Dictionary<string, object> { { "sprite", sprite } };

            go = Place(action, pos1, pos2, PoolElementType.Stretcher, time, extraArgs: extraArgs);

            if (go == null)
            {
                return;
            }

            var images = go.GetComponentsInChildren<Image>();
            for (int i = 0, l = images.Length; i < l; i++)
            {
                var im = images[i];
                // Even-indexed images move toward the first cell and odd-indexed ones toward the
                // second.
                var imPosW = GameField.CalcWorldPosition(i % 2 == 0 ? pos1 : pos2, -33f);
                var trans = im.GetComponent<RectTransform>();
                im.preserveAspect = false;
                trans.sizeDelta = Vector2.one * 10f;
                im.color = new Color(1f, 1f, 1f, 1f);
                // Target size is the cell difference plus one on each axis, times 10, e.g. pos2 -
                // pos1 of (3, 0) gives (40, 10).
                var size = new Vector2(Mathf.Abs(dPos2Pos1.x + 1), Mathf.Abs(dPos2Pos1.y + 1));
                size *= 10f;
                // A straight run just grows to the target size while fading fully out over the
                // whole time.
                if (dPos2Pos1.x == 0 || dPos2Pos1.y == 0)
                {
                    DOTween.Sequence()
                        .Append(DOTween.To(() => trans.sizeDelta,
                            v2 => { trans.sizeDelta = v2; }, size, time))
                        .Join(DOTween.To(() => im.color.a, a => { im.color = new Color(im.color.r, im.color.g, im.color.b, a); }, 0f, time));
                }
                else
                {
                    // A diagonal rectangle first shrinks the longer side to 10 while the shorter
                    // one reaches full length, e.g. size (40, 20) passes through (10, 20). In the
                    // second half it widens to full size while moving to its own cell, ending at
                    // half opacity.
                    var szOne = (size.x > size.y) ? new Vector2(10f, size.y) : new Vector2(size.x, 10f);
                    DOTween.Sequence()
                        .Append(DOTween.Sequence()
                            .Append(DOTween.To(() => trans.sizeDelta,
                                v2 => { trans.sizeDelta = v2; }, szOne, time*0.5f)
                                )
                            .Append(DOTween.To(() => trans.sizeDelta,
                                v2 => { trans.sizeDelta = v2; }, size, time*0.5f)
                                )
                            .Join(trans.DOMove(imPosW, time * 0.5f, false))
                            )
                        .Join(DOTween.To(() => im.color.a, a => { im.color = new Color(im.color.r, im.color.g, im.color.b, a); }, 0.5f, time));
                }
            }
        }
    }

    private IEnumerator Wait(GamePosition pos1, GamePosition pos2, float time, Sprite sprite, float delay)
    {
        yield return new WaitForSeconds(delay);
        // Re-enters Place with zero delay, using the sprite that was chosen before the wait.
        Place(pos1, pos2, time, sprite, 0f);
    }
}
