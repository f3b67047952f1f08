/*
 * Plays a scripted tutorial animation in which candies slide together, burst with particle effects
 * and turn into a fish, after which the candy group fades out. Child objects are gathered by name
 * through the handlers in the init dictionary, which fill the candy and hit-effect lists and the
 * group and fish references. Reset puts those objects back to their starting visibility, centered
 * pivots and full alpha. InitSequence builds one DOTween sequence that moves the objects by
 * animating their pivots. OnShow fills the localized hint texts and then hands over to the base.
 */
using System.Collections.Generic;
using Assets.Scripts.Interfaces;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using DG.Tweening;
using DG.Tweening.Core.Surrogates;

public class FishTutorialFormUI : TutorialFormUI
{
    private CanvasGroup _candiesGroup;
    private FList<GameObject> _candies = new FList<GameObject>();
    private FList<GameObject> _hitEffects = new FList<GameObject>();
    private GameObject _fish;

    [SerializeField]
    private Text _tagFishTutor;

    [SerializeField]
    private Text _labelFishTutor;

    /// <summary>
    /// Merged with the base class's names by ChildrenNames, so both sets of children are looked up.
    /// </summary>
    private readonly string[] _childrenNames = new[]
    {
        "Candies",
        "Candy[5]",
        "HitEffect[4]",
        "Fish"
    };

    /// <summary>
    /// Each handler stores the matched child on the form, so the group, lists and fish stay empty
    /// or null until these have run.
    /// </summary>
    private readonly Dictionary<string, FrameAction<FishTutorialFormUI>> _childrenEventInitDict =
        new Dictionary<string, FrameAction<FishTutorialFormUI>>
    {
        {
            "Candies",
            (form, child) =>
            {
                form._candiesGroup = child.GetComponent<CanvasGroup>();
            }
        },
        {
            "Candy",
            (form, child) =>
            {
                form._candies[child.name] = child;
            }
        },
        {
            "HitEffect",
            (form, child) =>
            {
                form._hitEffects[child.name] = child;
            }
        },
        {
            "Fish",
            (form, child) =>
            {
                form._fish = child;
            }
        }
    };

    protected override string[] ChildrenNames
    {
        get { return FrameUI.Union(base.ChildrenNames, _childrenNames); }
    }

    protected override Dictionary<string, FrameAction> ChildrenEventInitDict
    {
        get { return FrameUI.Union(base.ChildrenEventInitDict, _childrenEventInitDict); }
    }

    /// <summary>
    /// Each candy is made active again with its pivot centered at (0.5, 0.5), undoing the offsets
    /// and hiding done by InitSequence, so a replay starts from the same layout.
    /// </summary>
    protected override void Reset()
    {
        foreach (var candy in _candies)
        {
            candy.SetActive(true);
            candy.GetComponent<RectTransform>().pivot = 0.5f * Vector2.one;
        }

        _fish.SetActive(false);
        _fish.GetComponent<RectTransform>().pivot = 0.5f * Vector2.one;

        foreach (var hitEffect in _hitEffects)
        {
            hitEffect.SetActive(false);
        }

        _candiesGroup.alpha = 1.0f;
    }

    public override void OnShow()
    {
        // The texts are read from the localization manager on every show, before base.OnShow is
        // called.
        _tagFishTutor.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Hint);
        _labelFishTutor.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.MakeJellyFish);

        base.OnShow();
    }

    /// <summary>
    /// Candies move by tweening RectTransform pivots rather than positions. With the anchored
    /// position fixed, a y pivot of 1.5 draws the rect one full height lower and -0.5 draws it one
    /// full height higher. The steps run back to back: 1.0 + 0.2 + 0.2 + 0.2 + 0.4 + 0.5 + 1.0 +
    /// 0.5 = 4.0 seconds in all.
    /// </summary>
    protected override Sequence InitSequence()
    {
        // Needs at least five candies in the list. In the second step candy 1 moves one width
        // right, candy 3 moves one width right and one height up, and candy 4 moves one height up.
        var transSwitch1 = _candies[0].GetComponent<RectTransform>();
        var transSwitch2 = _candies[2].GetComponent<RectTransform>();
        var trans1 = _candies[1].GetComponent<RectTransform>();
        var trans2 = _candies[3].GetComponent<RectTransform>();
        var trans3 = _candies[4].GetComponent<RectTransform>();
        var transFish = _fish.GetComponent<RectTransform>();

        // After a one-second wait, candy 0 drops one height while candy 2 rises one height. When
        // the sequence completes, the particle systems are stopped, and Reset deactivates them.
        return DOTween.Sequence()
            .AppendInterval(1.0f)
            .Append(DOTween.Sequence().Append(DOTween.To(() => transSwitch1.pivot.y, y => transSwitch1.pivot = new Vector2(transSwitch1.pivot.x, y), 1.5f, 0.2f))
                .Join(DOTween.To(() => transSwitch2.pivot.y, y => transSwitch2.pivot = new Vector2(transSwitch2.pivot.x, y), -0.5f, 0.2f)))
            .AppendCallback(() => _hitEffects.ForEach(
                e =>
                {
                    // Activated before Play, because a particle system on an inactive object shows
                    // nothing.
                    e.SetActive(true);
                    e.GetComponent<ParticleSystem>().Play();
                }))
            .Append(DOTween.Sequence().Append(DOTween.To(() => trans1.pivot.x, x => trans1.pivot = new Vector2(x, trans1.pivot.y), -0.5f, 0.2f))
                .Join(DOTween.To(() => (Vector2Wrapper)trans2.pivot, v => trans2.pivot = v, -0.5f * Vector2.one, 0.2f))
                .Join(DOTween.To(() => trans3.pivot.y, y => trans3.pivot = new Vector2(trans3.pivot.x, y), -0.5f, 0.2f)))
            .AppendCallback(() =>
            {
                // Candy 2 is the only candy left visible. Next, its pivot returns to 0.5 while the
                // fish drops one height over 0.4 seconds.
                _fish.SetActive(true);
                _candies[0].SetActive(false);
                _candies[1].SetActive(false);
                _candies[3].SetActive(false);
                _candies[4].SetActive(false);
            })
            .AppendInterval(0.2f)
            .Append(DOTween.Sequence().Append(DOTween.To(() => transFish.pivot.y, y => transFish.pivot = new Vector2(transFish.pivot.x, y), 1.5f, 0.4f))
                .Join(DOTween.To(() => transSwitch2.pivot.y, y => transSwitch2.pivot = new Vector2(transSwitch2.pivot.x, y), 0.5f, 0.4f)))
            .AppendInterval(0.5f)
            .Append(DOTween.To(() => _candiesGroup.alpha, a => _candiesGroup.alpha = a, 0.0f, 1.0f))
            .AppendInterval(0.5f)
            .OnComplete(() => _hitEffects.ForEach(go => go.GetComponent<ParticleSystem>().Stop()));
    }
}
