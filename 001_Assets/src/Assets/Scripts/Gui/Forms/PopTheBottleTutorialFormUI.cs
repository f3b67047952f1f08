/*
 * Plays a short tutorial animation in which one candy drops, hit particles burst, the soda sprites
 * switch from the first wave row to the second row and full state, and then everything fades out.
 * The name list and init dictionary connect named children to three canvas groups and five
 * three-slot lists. Reset puts every one of those objects back into the first frame. InitSequence
 * builds the DOTween timeline that moves them. Both methods depend on the init actions having
 * filled every list slot first.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PopTheBottleTutorialFormUI : TutorialFormUI {
  private CanvasGroup _sodaWavesGroup;
  private CanvasGroup _sodaFullGroup;
  private CanvasGroup _candiesGroup;

  /// <summary>
  /// Each list starts with three null slots so the init actions can write by index; a child whose
  /// name yields the number n goes into slot n - 1.
  /// </summary>
  private readonly List<GameObject> _sodaWaveFirstRow = new List<GameObject> { null, null, null };
  private readonly List<GameObject> _sodaWaveSecondRow = new List<GameObject> { null, null, null };
  private readonly List<GameObject> _sodaFull = new List<GameObject> { null, null, null };
  private readonly List<GameObject> _candies = new List<GameObject> { null, null, null };
  private readonly List<GameObject> _hitEffects = new List<GameObject> { null, null, null };

  [SerializeField] private Text _tagPopBottle;
  [SerializeField] private Text _labelPopBottle;

  private readonly string[] _childrenNames = new[] {
    "SodaWaves",
    "SodaFulls",
    "Candies",
    "SodaWaveFirstRow[3]",
    "SodaWaveSecondRow[3]",
    "SodaFull[3]",
    "Candy[3]",
    "HitEffect[3]",
  };

  private readonly Dictionary<string, FrameAction<PopTheBottleTutorialFormUI>> _childrenEventInitDict =
    new Dictionary<string, FrameAction<PopTheBottleTutorialFormUI>> {
      { "SodaWaves",  (form, child) => { form._sodaWavesGroup = child.GetComponent<CanvasGroup>(); } },
      { "SodaFulls",  (form, child) => { form._sodaFullGroup = child.GetComponent<CanvasGroup>(); } },
      { "Candies",  (form, child) => { form._candiesGroup = child.GetComponent<CanvasGroup>(); } },
      { "SodaWaveFirstRow",  (form, child) => {
          // GetNum reads a number from the child's name. Value throws if there is none, and any
          // number outside 1 to 3 gives an index outside the list, which also throws. A name
          // yielding 2 fills slot 1.
          form._sodaWaveFirstRow[child.name.GetNum().Value - 1] = child; }
      },
      { "SodaWaveSecondRow",  (form, child) => {
          form._sodaWaveSecondRow[child.name.GetNum().Value - 1] = child; }
      },
      { "SodaFull",  (form, child) => {
          form._sodaFull[child.name.GetNum().Value - 1] = child; }
      },
      { "Candy",  (form, child) => {
          form._candies[child.name.GetNum().Value - 1] = child; }
      },
      { "HitEffect",  (form, child) => {
          form._hitEffects[child.name.GetNum().Value - 1] = child; }
      },
    };

  protected override string[] ChildrenNames {
    get { return base.ChildrenNames.Union(_childrenNames); }
  }

  protected override Dictionary<string, FrameAction> ChildrenEventInitDict {
    get { return base.ChildrenEventInitDict.Union(_childrenEventInitDict); }
  }

  /// <summary>
  /// Undoes everything InitSequence changes: the first candy's pivot moved off centre, objects
  /// switched on or off, and group alphas faded to 0. Any list slot still null makes SetActive
  /// throw here.
  /// </summary>
  protected override void Reset() {
    foreach(GameObject o in _sodaWaveFirstRow) {
      o.SetActive(true);
    }
    foreach(GameObject o in _sodaWaveSecondRow) {
      o.SetActive(false);
    }
    foreach(GameObject o in _sodaFull) {
      o.SetActive(false);
    }
    foreach(GameObject o in _candies) {
      o.SetActive(true);
      // Only the first candy's pivot is animated, but every candy is re-centred to (0.5, 0.5) so
      // all three start alike.
      o.GetComponent<RectTransform>().pivot = 0.5f * Vector2.one;
    }
    foreach(GameObject o in _hitEffects) {
      o.SetActive(false);
    }

    _candiesGroup.alpha = 1f;
    _sodaFullGroup.alpha = 1f;
    _sodaWavesGroup.alpha = 1f;
  }

  public override void OnShow() {
    _tagPopBottle.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.Hint);
    _labelPopBottle.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.PopBottleInOrder);

    base.OnShow();
  }

  /// <summary>
  /// The timeline runs for 3.7 seconds: a 1 s wait, a 0.2 s pivot move, the swap callback, a 1 s
  /// wait, a 1 s fade and a final 0.5 s wait.
  /// </summary>
  protected override DG.Tweening.Sequence InitSequence() {
    RectTransform trans = _candies[0].GetComponent<RectTransform>();

    return DG.Tweening.DOTween.Sequence()
      .AppendInterval(1f)
      .Append(DG.Tweening.DOTween.To(
          () => trans.pivot.y,
          y => trans.pivot = new Vector2(trans.pivot.x, y), 1.5f, 0.2f))
      .SetEase(DG.Tweening.Ease.Linear)
      .AppendCallback(() => {
          foreach(GameObject o in _hitEffects) {
            o.SetActive(true);
            o.GetComponent<ParticleSystem>().Play();
          }
          foreach(GameObject o in _candies) {
            o.SetActive(false);
          }
          foreach(GameObject o in _sodaWaveFirstRow) {
            o.SetActive(false);
          }
          foreach(GameObject o in _sodaWaveSecondRow) {
            o.SetActive(true);
          }
          foreach(GameObject o in _sodaFull) {
            o.SetActive(true);
          }
      })
      .AppendInterval(1f)
      .Append(DG.Tweening.DOTween.Sequence()
        .Append(DG.Tweening.DOTween.To(() => _candiesGroup.alpha, a => _candiesGroup.alpha = a, 0f, 1f))
        .Join(DG.Tweening.DOTween.To(() => _sodaFullGroup.alpha, a => _sodaFullGroup.alpha = a, 0f, 1f))
        .Join(DG.Tweening.DOTween.To(() => _sodaWavesGroup.alpha, a => _sodaWavesGroup.alpha = a, 0f, 1f)))
      .AppendInterval(0.5f)
      .OnComplete(() => {
          // The particles are stopped only when the whole sequence completes, after the fade and
          // the last 0.5 s wait.
          foreach(GameObject o in _hitEffects) {
            o.GetComponent<ParticleSystem>().Stop();
          }
      })
    ;
  }
}
