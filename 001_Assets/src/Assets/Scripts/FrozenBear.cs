/*
 * Tracks a bear hidden under a rectangle of field cells and plays its reveal once those cells are
 * uncovered. The constructor lists every covered cell from the bottom-left corner, using a width
 * and height derived from the size enum. IsFound checks those cells against the bricks field and,
 * the first time they are clear, starts OnBearFound as a coroutine on GameField. That coroutine
 * waits until the FindBearsCondition reports no dying bear, then runs a DOTween sequence whose
 * callbacks fire the bear-found event, mark the bear found and destroy its GameObject.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class FrozenBear
{
    private BricksField _brickField;
    public GamePosition BottomLeft;
    private HiddenObjectSize _bearSize;
    public GameObject BearGameObject;
    public List<GamePosition> Positions = new List<GamePosition>();
    public bool IsDying = false;
    private bool _isWaitingForDeath = false;
    private bool _isFound = false;

    public FrozenBear(GamePosition bottomLeft, HiddenObjectSize bearSize)
    {
        BottomLeft = bottomLeft;
        _bearSize = bearSize;

        int xLength = GetWidth();

        int yLength = GetHeight();
        // Cells are added column by column: an S2x1 bear at (3,5) covers (3,5) then (4,5).
        for (int x = 0; x < xLength; ++x)
        {
            for (int y = 0; y < yLength; ++y)
            {
                var position = new GamePosition(bottomLeft.x + x, bottomLeft.y + y);
                Positions.Add(position);
            }
        }
    }

    private BricksField BricksField
    {
        // The field is looked up on first use and cached, not at construction.
        get { return _brickField ?? (_brickField = GameField.I.BricksField); }
    }
    public bool IsFound()
    {
        // Once the reveal has finished, the result is fixed and the bricks are not rechecked.
        if (_isFound)
        {
            return true;
        }
        foreach (var position in Positions)
        {
            var brick = BricksField.GetBrick(position);
            // An empty cell or a RegularBrick counts as uncovered; any other element type keeps
            // the bear hidden.
            if (brick != null && brick.ElementType != ElementType.RegularBrick)
            {
                //Found block with any element except RegularBrick
                return false;
            }
        }
        // The two flags keep repeated calls from starting a second coroutine; during the wait and
        // the animation this returns true although _isFound is still false.
        if (BearGameObject != null && !IsDying && !_isWaitingForDeath)
        {
            GameField.I.StartCoroutine(OnBearFound());
        }
        return true;
    }

    private System.Collections.IEnumerator OnBearFound()
    {
        _isWaitingForDeath = true;
        var condition = (GameRules.I.LevelSettings.VictoryCondition as FindBearsCondition);
        // Polls once per frame until the condition reports no dying bear, and only then marks this
        // one as dying.
        while (condition.IsAnyBearDying())
        {
            yield return null;
        }
        _isWaitingForDeath = false;
        IsDying = true;
        HitsManager.FindAndDestroySwirls(Positions);
        SoundManager.I.PlayFrozenBear();
        BearGameObject.layer = LayerMask.NameToLayer("Particles");
        Transform bearTransform = BearGameObject.transform;
        SpriteRenderer spriteRenderer = BearGameObject.GetComponent<SpriteRenderer>();

        // The OutBack ease is set on the sequence as a whole, not on the tweens inserted into it.
        TweenParams tParms1 = new TweenParams().SetLoops(1).SetEase(Ease.OutBack);
        Sequence mySequence = DOTween.Sequence()
            .SetAs(tParms1)
            .Insert(0, bearTransform.DOScale(new Vector3(1f, 1f, 1f), 2))
            .Insert(0, bearTransform.DOLocalMove(new Vector3(0, 0, -15), 2))
            .Insert(0, bearTransform.DOLocalRotate(new Vector3(0, 0, 0), 2))
            .InsertCallback(2f, //| Phase 1
                () =>
                {
                    // At two seconds, after the scale, move to z -15 and rotation have run, the
                    // found event fires and a 5-degree wobble each way follows.
                    TurnEvents.BearFoundTrigger();
                })
            .Insert(2f, //| Phase 2
                bearTransform.DOLocalRotate(new Vector3(0, 0, 5), 0.5f))
            .Insert(2.5f //| Phase 3
                , bearTransform.DOLocalRotate(new Vector3(0, 0, -5), 0.5f))
            .Insert(3f //| Phase 4
                , bearTransform.DOLocalRotate(new Vector3(0, 0, 0), 0.5f)
                    .OnComplete(() => {
                        // At 3.5 seconds the bear counts as found and stops dying, while the fade
                        // begun at 3 seconds runs on to 4.5 seconds, when the sequence completes
                        // and the object is destroyed.
                        _isFound = true;
                        IsDying = false;
                    }))
            .Insert(3f,
                DOTween.ToAlpha(() => spriteRenderer.color, x => spriteRenderer.color = x, 0f,1.5f))
            .OnComplete(() =>
            {
                UnityEngine.Object.Destroy(BearGameObject);
            })
            ;

    }

    /// <summary>
    /// Width is the first number of the size name and height (GetHeight) the second, so S4x2 gives
    /// 4 by 2.
    /// </summary>
    public int GetWidth()
    {
        switch (_bearSize)
        {
            case HiddenObjectSize.S1x2:
                return 1;
            case HiddenObjectSize.S2x4:
                return 2;
            case HiddenObjectSize.S2x1:
                return 2;
            case HiddenObjectSize.S3x6:
                return 3;
            case HiddenObjectSize.S4x2:
                return 4;
            case HiddenObjectSize.S6x3:
                return 6;
            default:
                // Unknown sizes give 0, which leaves Positions empty, so IsFound finds nothing
                // covering the bear.
                return 0;
        }
    }

    public int GetHeight()
    {
        switch (_bearSize)
        {
            case HiddenObjectSize.S2x1:
                return 1;
            case HiddenObjectSize.S1x2:
                return 2;
            case HiddenObjectSize.S4x2:
                return 2;
            case HiddenObjectSize.S6x3:
                return 3;
            case HiddenObjectSize.S2x4:
                return 4;
            case HiddenObjectSize.S3x6:
                return 6;
            default:
                return 0;
        }
    }

    /// <summary>
    /// BearGameObject must already be assigned.
    /// </summary>
    public void SetScaleAndRotation()
    {
        int width = GetWidth();
        int height = GetHeight();

        // S3x6 and S6x3 keep their scale; the 1x2 and 2x4 families shrink to a third and two
        // thirds.
        switch (_bearSize)
        {
            case HiddenObjectSize.S1x2:
            case HiddenObjectSize.S2x1:
                BearGameObject.transform.localScale = new Vector3(0.3333f, 0.3333f, 1f);
                break;
            case HiddenObjectSize.S2x4:
            case HiddenObjectSize.S4x2:
                BearGameObject.transform.localScale = new Vector3(0.6666f, 0.6666f, 1f);
                break;
        }
        // Wide sizes (S2x1, S4x2, S6x3) get a quarter turn in a random direction; tall ones keep
        // their rotation.
        if (width > height)
        {
            if (UnityEngine.Random.value > 0.5f)
            {
                BearGameObject.transform.Rotate(0f, 0f, 90f);
            }
            else
            {
                BearGameObject.transform.Rotate(0f, 0f, -90f);
            }
        }
    }
}
