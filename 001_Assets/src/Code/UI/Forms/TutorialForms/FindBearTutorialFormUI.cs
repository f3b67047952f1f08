/*
 * Plays a tutorial animation: a candy slides, the ice breaks with particle bursts, a bear appears,
 * grows, wobbles and then fades out with the bricks and candies. The init dictionary binds named
 * children to fields. Reset puts each bound object back in its starting pose. OnShow fills the
 * localized hint texts before calling the base form, and InitSequence builds the DOTween timeline,
 * whose tweens start from whatever values Reset left.
 */
using DG.Tweening;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class FindBearTutorialFormUI : TutorialFormUI {

    /// <summary>
    /// The bracketed counts match the sizes of the preallocated lists below: two thin ice pieces
    /// and two bears, three candies and three hit effects.
    /// </summary>
    private readonly string[] _childrenNames = new[] {
        "ThinIceBricks",
        "ThickIceBricks",
        "Candies",
        "ThinIce[2]",
        "ThickIce",
        "Bear[2]",
        "Candy[3]",
        "HitEffect[3]"
    };

    /// <summary>
    /// Keys have no bracket suffix. For numbered children, the number read from the child's name
    /// minus one is the list index, so a child numbered 1 fills slot 0.
    /// </summary>
    private readonly Dictionary<string, FrameAction<FindBearTutorialFormUI>>
        _childrenEventInitDict = new Dictionary<string, FrameAction<FindBearTutorialFormUI>> {
        {"ThinIceBricks", (form, child) => form._thinIceBricks = child.GetComponent<CanvasGroup>()},
        {"ThickIceBricks", (form, child) => form._thickIceBricks = child.GetComponent<CanvasGroup>()},
        {"Candies", (form, child) => form._candiesGroup = child.GetComponent<CanvasGroup>()},
        {"ThinIce", (form, child) => form._thinIce[FrameUI.GetNum(child.name).Value - 1] = child},
        {"ThickIce", (form, child) => form._thickIce = child},
        {"Bear", (form, child) => form._bears[FrameUI.GetNum(child.name).Value - 1] = child.GetComponent<Image>()},
        {"Candy", (form, child) => form._candies[FrameUI.GetNum(child.name).Value - 1] = child},
        {"HitEffect", (form, child) => form._hitEffects[FrameUI.GetNum(child.name).Value - 1] = child}
    };

    private CanvasGroup _thinIceBricks;
    private CanvasGroup _thickIceBricks;
    private CanvasGroup _candiesGroup;
    /// <summary>
    /// The lists start filled with nulls because the init actions assign by index, and a List
    /// indexer throws on an index at or past its count.
    /// </summary>
    private readonly List<GameObject> _thinIce = new List<GameObject> {null, null};
    private readonly List<GameObject> _hitEffects = new List<GameObject> {null, null, null};
    private GameObject _thickIce;
    private readonly List<Image> _bears = new List<Image> {null, null};
    private readonly List<GameObject> _candies = new List<GameObject> {null, null, null};

    [SerializeField]
    private Text _tagFindBear;

    [SerializeField]
    private Text _labelFindBear;

    protected override string[] ChildrenNames { get { return Union(base.ChildrenNames, _childrenNames); } }

    protected override Dictionary<string, FrameAction> ChildrenEventInitDict {
        get { return Union(base.ChildrenEventInitDict, _childrenEventInitDict); }
    }

    protected override void Reset() {
        Image _bear1 = _bears[1];
        RectTransform bt1 = _bear1.GetComponent<RectTransform>();

        // Shows all ice again and swaps the bear images back: the first is visible and the second
        // hidden until the break.
        foreach (var go in _thinIce) { go.SetActive(true); }
        _thickIce.SetActive(true);
        _bears[0].enabled = true;
        _bears[1].enabled = false;
        foreach (var candy in _candies) {
            candy.SetActive(true);
            RectTransform rt = candy.GetComponent<RectTransform>();
            // Recentres each candy pivot, because the sequence slides the first candy by moving
            // its pivot x to -0.5.
            rt.pivot = 0.5f * Vector2.one;
        }
        foreach (var hitEffect in _hitEffects) { hitEffect.SetActive(false); }
        _candiesGroup.alpha = 1;
        _thinIceBricks.alpha = 1;
        _thickIceBricks.alpha = 1;

        // The second bear starts 25 units below its anchor, hanging from its top edge at unit
        // scale. The sequence tweens these toward pivot y 0.5, y -150 and scale 1.75.
        bt1.anchoredPosition3D = new Vector3(0, -25, 0);
        bt1.pivot = new Vector2(0.5f, 1f);
        bt1.localScale = Vector3.one;
        _bears[0].enabled = true;
        _bear1.enabled = false;
        _bear1.color = new Color(1f, 1f, 1f, 1f);
    }

    public override void OnShow() {
        this._tagFindBear.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Hint);
        this._labelFindBear.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.BreakIceInOrder);

        base.OnShow();
    }

    /// <summary>
    /// The timeline in seconds: wait 1, candy slide 0.2, break callback, bear rise and growth 0.4,
    /// wait 0.2, three wobbles of 0.4 to +5, -5 and 0 degrees, fade 1 (the bear fades in 0.3 while
    /// the groups take the full second), then 0.5, about 4.5 in total. Moving pivot x from 0.5 to
    /// -0.5 shifts the candy right by one full width while its anchored position stays the same.
    /// </summary>
    protected override Sequence InitSequence() {
        RectTransform trans = _candies[0].GetComponent<RectTransform>();
        Image _bear = _bears[1];
        RectTransform bt = _bear.GetComponent<RectTransform>();
        return DOTween.Sequence()
            .AppendInterval(1f)
            .Append(DOTween.To(() => trans.pivot.x, x => trans.pivot = new Vector2(x, trans.pivot.y), -0.5f, 0.2f)).SetEase(Ease.Linear)
            .AppendCallback(() => {
                // At the break, all three effects start together while every candy and ice piece
                // hides and the bear images swap. The particles keep running until OnComplete
                // stops them at the end.
                foreach (var he in _hitEffects) {
                    he.SetActive(true);
                    he.GetComponent<ParticleSystem>().Play();
                }

                foreach (var go in _candies) { go.SetActive(false); }
                foreach (var t in _thinIce) { t.SetActive(false); }
                _thickIce.SetActive(false);
                _bear.enabled = true;
                _bears[0].enabled = false;
            })
            .Append(DOTween.Sequence().Append(DOTween.To(() => bt.pivot.y, y => bt.pivot = new Vector2(bt.pivot.x, y), 0.5f, 0.4f)).SetEase(Ease.Linear)
                .Join(DOTween.To(() => bt.anchoredPosition3D.y, y => bt.anchoredPosition3D = new Vector3(bt.anchoredPosition3D.x, y, bt.anchoredPosition3D.z), -150, 0.4f)).SetEase(Ease.Linear)
                .Join(_bear.transform.DOScale(new Vector3(1.75f, 1.75f, 1), 0.4f)))
            .AppendInterval(0.2f)
            .Append(_bear.transform.DOLocalRotate(new Vector3(0, 0, 5), 0.4f))
            .Append(_bear.transform.DOLocalRotate(new Vector3(0, 0, -5), 0.4f))
            .Append(_bear.transform.DOLocalRotate(new Vector3(0, 0, 0), 0.4f))
            .Append(DOTween.Sequence()
                .Append(DOTween.To(() => _bear.color.a, a => _bear.color = new Color(_bear.color.r, _bear.color.g, _bear.color.b, a), 0, 0.3f))
                .Join(DOTween.To(() => _candiesGroup.alpha, a => _candiesGroup.alpha = a, 0, 1))
                .Join(DOTween.To(() => _thinIceBricks.alpha, a => _thinIceBricks.alpha = a, 0, 1))
                .Join(DOTween.To(() => _thickIceBricks.alpha, a => _thickIceBricks.alpha = a, 0, 1)))
            .AppendInterval(0.5f)
            .OnComplete(() => _hitEffects.ForEach(go => go.GetComponent<ParticleSystem>().Stop()));
    }
}
