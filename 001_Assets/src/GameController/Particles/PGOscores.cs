/*
 * Shows a floating score over a board cell that pops in, rises, shakes, fades, and then returns
 * itself to the pool.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class PGOscores : PGO
{
    public static PGOscores Instance { get; protected set; }

    void Awake() { if (Instance == null) Instance = this; }

    // EXTERNAL USAGE
    public static void PlaceIt(GamePosition pos, float dy, float t, int scores, CandyColor color)
    {
        Instance.Place(pos, dy, t, scores, color);
    }

    // ADVANCED USAGE
    public void Place(GamePosition pos, float dy, float t, int scores, CandyColor color)
    {
        PGOposition action = (pi, ti, f, p, e) => GameField.CalcWorldPosition(pi, -33f);
        var textCanvas = Place(action, pos, PoolElementType.Scores, t);

        if (textCanvas == null)
        {
            return;
        }

        var cTrans = textCanvas.transform;
        var text = textCanvas.GetComponentInChildren<Text>();
        var trans = text.transform;
        // Displays ten times the given score, e.g. 5 becomes "50"; red and purple get a white
        // outline, other colors dark grey.
        text.text = (scores*10).ToString();
        text.color = Candy.ToRGBcolor(color);
        var shadow = textCanvas.GetComponentInChildren<Outline>();
        shadow.effectColor = color == CandyColor.Red || color == CandyColor.Purple ? Color.white : new Color(0.25f, 0.25f, 0.25f, 1f);
        // Starts at zero scale at the canvas origin, so each reuse of the pooled object begins
        // from the same state.
        trans.localScale = new Vector3(0f, 0f, 1f);
        trans.localPosition = new Vector3(0f, 0f, trans.localPosition.z);
        // With t of 2, the text reaches full size by 0.5 s, then fades and shrinks to zero from
        // 1.5 to 2 s, while rising by dy and shaking sideways the whole time.
        var scDur = t / 4f;
        var fadeTime = 3f * t / 4f;
        var sequence = DOTween.Sequence()
            .Append(trans.DOLocalMoveY(dy, t)
                .SetRelative())
            .Join(trans.DOScaleX(1f, scDur))
            .Join(trans.DOScaleY(1f, scDur))
            .Join(DOTween.Shake(() => cTrans.position, p => { cTrans.position = p; }, t,
                new Vector3(3f, 0f), 2, 90f))
            .Insert(fadeTime, DOTween.ToAlpha(() => text.color, c => { text.color = c; }, 0f, t - fadeTime))
            .Insert(fadeTime, trans.DOScaleX(0, scDur))
            .Insert(fadeTime, trans.DOScaleY(0, scDur));
        // Returning the object only on completion keeps it out of the pool while the tweens still
        // drive it.
        sequence.OnComplete(() => { PoolManager.Preserve(textCanvas); });
    }
}
