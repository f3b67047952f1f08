/*
 * Builds the animated hint for the pull-the-bear tutorial. It adds its own child names and init
 * actions to the base TutorialFormUI's sets through Union, and those actions fill the panel
 * groups, the bear, the bear effect, five candy slots and three hit-effect slots. InitSequence
 * builds a DOTween sequence that shifts candy and bear pivots, fires particle effects, hides the
 * bear image and fades the groups out. Reset undoes each of those changes so the sequence can be
 * replayed. Both methods assume every list slot was filled by the init actions.
 */
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class PullTheBearTutorialFormUI : TutorialFormUI
{
	#region Variables
	private CanvasGroup _candiesGroup;
    private CanvasGroup _sodaWavesGroup;
    private CanvasGroup _sodaFullGroup;
    private Image _bear;
    /// <summary>
    /// Five null placeholders let the Candy init action assign by index. The count matches
    /// "Candy[5]" in the child names.
    /// </summary>
    private List<GameObject> _candies = new List<GameObject>
    {
        null,
        null,
        null,
        null,
        null
    };
    /// <summary>
    /// Three placeholder slots, matching "HitEffect[3]".
    /// </summary>
    private List<GameObject> _hitEffects = new List<GameObject>{null, null, null};

    private GameObject _bearEffect;

    [SerializeField] Text _tagPulTutor;
    [SerializeField] Text _labelPulTutor;
    #endregion

    #region Children
    private readonly string[] _childrenNames = new[]
    {
        // Panels
        "Candies", "SodaWaves", "SodaFulls",
        // Images
        "Bear", "BearEffect", "Candy[5]", "HitEffect[3]"
    };
    protected override string[] ChildrenNames { get { return Union(base.ChildrenNames, _childrenNames); } }

    private readonly Dictionary<string, FrameAction<PullTheBearTutorialFormUI>> _childrenEventInitDict = new Dictionary<string, FrameAction<PullTheBearTutorialFormUI>>
    {
        // Panels
        { "Candies", (form, child) =>
        {
            form._candiesGroup = child.GetComponent<CanvasGroup>();
        }},
        { "SodaWaves", (form, child) =>
        {
            form._sodaWavesGroup = child.GetComponent<CanvasGroup>();
        }},
        { "SodaFulls", (form, child) =>
        {
            form._sodaFullGroup = child.GetComponent<CanvasGroup>();
        }},
        // Images
        { "Bear", (form, child) =>
        {
            form._bear = child.GetComponent<Image>();
        }},
        { "BearEffect", (form, child) =>
        {
            form._bearEffect = child;
        }},
        { "Candy", (form, child) =>
        {
            // A number from GetNum is treated as 1-based, so 3 goes to index 2. A null result
            // falls back to index 0, and a number above 5 would throw from the List indexer.
            form._candies[(FrameUI.GetNum(child.name) ?? 1)-1] = child;
        }},
        { "HitEffect", (form, child) =>
        {
            form._hitEffects[(FrameUI.GetNum(child.name) ?? 1)-1] = child;
        }}
    };
    protected override Dictionary<string, FrameAction> ChildrenEventInitDict { get { return Union(base.ChildrenEventInitDict, _childrenEventInitDict); } }
    #endregion

    #region FormUI's Overrides
    public override void OnShow()
    {
        _tagPulTutor.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Hint);
        _labelPulTutor.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.PullBearAdove);
        
        base.OnShow();
    }
    #endregion

    #region Sequence setup
    /// <summary>
    /// Restores every property the sequence changes: the bear image is re-enabled, candies 0, 1 and
    /// 4 are shown again, the effects are turned off and the alphas go back to 1. Any slot still
    /// null throws here.
    /// </summary>
    protected override void Reset()
    {
        _bear.enabled = true;
        // The pivots are centred because the sequence animates pivot.y. Changing the pivot with
        // the anchored position fixed moves the drawn rect. Setting y from 0.5 to 1.5 shifts the
        // image down one full height, and setting it to -0.5 shifts it up one height.
        _bear.GetComponent<RectTransform>().pivot = 0.5f*(Vector2.one);
        foreach (var candy in _candies)
        {
            candy.SetActive(true);
            candy.GetComponent<RectTransform>().pivot = 0.5f * (Vector2.one);
        }
        foreach (var hitEffect in _hitEffects)
        {
            hitEffect.SetActive(false);
        }
        _bearEffect.SetActive(false);
        _candiesGroup.alpha = 1;
        _sodaWavesGroup.alpha = 1;
        _sodaFullGroup.alpha = 1;
    }

    protected override Sequence InitSequence()
    {
        var bt = _bear.GetComponent<RectTransform>();
        // Slots 2, 4 and 3 are the candies that move. Slot 2 drops and slot 4 rises, then slot 2
        // returns while slot 3 and the bear drop.
        var t1 = _candies[2].GetComponent<RectTransform>();
        var t2 = _candies[4].GetComponent<RectTransform>();
        var t3 = _candies[3].GetComponent<RectTransform>();
        // Timeline: a 1 s wait, a 0.2 s swap, the hit callback, a 0.2 s pause, a 0.2 s drop, a 0.2
        // s pause, the bear callback, a 0.5 s pause, a 1 s fade and a final 0.5 s, for about 3.8 s
        // in all.
        return 
            // Wait and jump
            DOTween.Sequence().AppendInterval(1)
                .Append
                (
                    DOTween.Sequence().Join(DOTween.To(() => t1.pivot.y, y => t1.pivot = new Vector2(t1.pivot.x, y), 1.5f, 0.2f))
                                        .Join(DOTween.To(() => t2.pivot.y, y => t2.pivot = new Vector2(t2.pivot.x, y), -0.5f, 0.2f))
                )
            .AppendCallback(() =>
            {
                // Each effect is activated before Play. Candies 0, 1 and 4 are then hidden,
                // including slot 4, which has just moved up.
                foreach (var hitEffect in _hitEffects)
                {
                    hitEffect.SetActive(true);
                    hitEffect.GetComponent<ParticleSystem>().Play();
                }
                _candies[0].SetActive(false);
                _candies[1].SetActive(false);
                _candies[4].SetActive(false);
            })
            .AppendInterval(0.2f)
            .Append
            (
                DOTween.Sequence().Join(DOTween.To(() => t1.pivot.y, y => t1.pivot = new Vector2(t1.pivot.x, y), 0.5f, 0.2f))
                                    .Join(DOTween.To(() => t3.pivot.y, y => t3.pivot = new Vector2(t3.pivot.x, y), -0.5f, 0.2f))
                                    .Join(DOTween.To(() => bt.pivot.y, y => bt.pivot = new Vector2(bt.pivot.x, y), -0.5f, 0.2f))
            )
            .AppendInterval(0.2f)

            // Open backAnim
            .AppendCallback(() =>
            {
                // Only the Image component is disabled, so the bear's GameObject stays active
                // while its effect plays.
                _bear.enabled = false;
                _bearEffect.SetActive(true);
                _bearEffect.GetComponent<ParticleSystem>().Play();
            })
            .AppendInterval(0.5f)

            // Hide visual
            .Append
            (
                DOTween.Sequence().Join(DOTween.To(() => _candiesGroup.alpha, a => _candiesGroup.alpha = a, 0, 1))
                                    .Join(DOTween.To(() => _sodaWavesGroup.alpha, a => _sodaWavesGroup.alpha = a, 0, 1))
                                    .Join(DOTween.To(() => _sodaFullGroup.alpha, a => _sodaFullGroup.alpha = a, 0, 1))
            )
            .AppendInterval(0.5f)
            .OnComplete(() =>
            {
                // The particles are stopped on completion. Reset then deactivates the effect
                // objects before the next run.
                _hitEffects.ForEach(go => go.GetComponent<ParticleSystem>().Stop());
                _bearEffect.GetComponent<ParticleSystem>().Stop();
            });
    }
    #endregion
}
