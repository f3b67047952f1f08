/*
 * Plays the chocolate-collecting tutorial animation on top of the base tutorial form. Named
 * children are merged with the base lists and bound into fields and numbered slots. Reset restores
 * every piece to its start state, and InitSequence builds the DOTween timeline that swaps two
 * candies, makes a match, drops a candy and fades everything out.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class CollectChocolateTutorialFormUI : TutorialFormUI
{
	private CanvasGroup _candiesGroup;
	/// <summary>
	/// Fixed-size slots filled by the Candy and HitEffect init handlers, six and three to match the
	/// counts in the child names.
	/// </summary>
	private List<GameObject> _candies = new List<GameObject>{null, null, null, null, null, null};
	private List<GameObject> _hitEffects = new List<GameObject>{null, null, null};
	private GameObject _chocolateEffect;
	private GameObject _chocolate;

	[SerializeField]
	Text _tagColTutor;
	[SerializeField]
	Text _labelColTutor;

	private readonly string[] _childrenNames =
	{
		"Candies",
		"Chocolate",
		"ChocolateEffect",

		"Candy[6]",
		"HitEffect[3]",
	};
	protected override string[] ChildrenNames
	{
		get { return Union(base.ChildrenNames, _childrenNames); }
	}

	private readonly Dictionary<string, FrameAction<CollectChocolateTutorialFormUI>> _childrenEventInitDict =
		new Dictionary<string, FrameAction<CollectChocolateTutorialFormUI>>{
		{	"Candies",   (form, child) =>
			{
				form._candiesGroup = child.GetComponent<CanvasGroup>();
			}
		},
		{	"ChocolateEffect",   (form, child) =>
			  	{
				  	form._chocolateEffect = child;	  
			  	}
		},
		{	"Chocolate",   (form, child) =>
				{
					form._chocolate = child;
				}
		},
		{	"Candy",   (form, child) =>
			    {
				  	// The number parsed from the child's name, minus one, is the slot, so a child
				  	// numbered 1 fills slot 0.
				  	form._candies[FrameUI.GetNum(child.name).Value - 1] = child;	  
			    }
		},
		{	"HitEffect",   (form, child) =>
				{
				  	form._hitEffects[FrameUI.GetNum(child.name).Value - 1] = child;	  
				}
			}
		 };
	protected override Dictionary<string, FrameAction> ChildrenEventInitDict
	{
		get { return Union(base.ChildrenEventInitDict, _childrenEventInitDict); }
	}

	protected override void Reset()
	{
		// Pivots return to the centre because the animation moves candies by shifting pivot y, not
		// position.
		foreach(GameObject candy in _candies)
		{
			candy.SetActive(true);
			candy.GetComponent<RectTransform>().pivot = 0.5f * Vector2.one;
		}

		_chocolate.SetActive(true);
		_chocolate.GetComponent<RectTransform>().pivot = 0.5f * Vector2.one;

		foreach(var hitEffect in _hitEffects)
		{
			hitEffect.SetActive(false);
		}
		_chocolateEffect.SetActive(false);

		_candiesGroup.alpha = 1f;
	}

	public override void OnShow()
	{
		_tagColTutor.text = LocalizationManager.Instance.GetStringByKey (LocalizationKeys.Hint);
		_labelColTutor.text = LocalizationManager.Instance.GetStringByKey (LocalizationKeys.EatAllChocolate);

		base.OnShow();
	}

	protected override Sequence InitSequence()
	{
		var trans0 = _candies [1].GetComponent<RectTransform> ();
		var trans1 = _candies[4].GetComponent<RectTransform>();
		var trans2 = _candies[0].GetComponent<RectTransform>();

		// Timeline: wait 1 s; over 0.2 s, slot 1's pivot y goes to 1.5 and slot 4's to -0.5
		// together, which from 0.5 shifts one candy down and the other up by one full height; fire
		// the effects; wait 0.2 s; slide slot 0 to 2.5, two heights down, over 0.4 s; wait 0.5 s;
		// fade the group over 1 s; wait 0.5 s. That is about 3.8 s in all.
		return DOTween.Sequence()
			.AppendInterval(1f)
			.Append(
			    DOTween.Sequence()
				.Append(DOTween.To(()=>{return trans0.pivot.y;}, ( y ) => {trans0.pivot = new Vector2(trans0.pivot.x, y);}, 1.5f, 0.2f))
				.SetEase(Ease.Linear)
				.Join(DOTween.To(()=>{return trans1.pivot.y;}, ( y ) => {trans1.pivot = new Vector2(trans1.pivot.x, y);}, -0.5f, 0.2f))
				.SetEase(Ease.Linear)
			)
			.AppendCallback(()=>{
				foreach(var hitEffect in _hitEffects)
				{
					hitEffect.SetActive(true);
					hitEffect.GetComponent<ParticleSystem>().Play();
				}
				_chocolateEffect.SetActive(true);
				_chocolateEffect.GetComponent<ParticleSystem>().Play();
				
				// Hides the chocolate and the three matched candies, slots 2 to 4, while the
				// particles play.
				_chocolate.SetActive(false);
				_candies[2].SetActive(false);
				_candies[3].SetActive(false);
				_candies[4].SetActive(false);
			})
			.AppendInterval(0.2f)
			.Append(DOTween.To(()=>{return trans2.pivot.y;}, ( y ) => {trans2.pivot = new Vector2(trans2.pivot.x, y);}, 2.5f, 0.4f))
			.SetEase(Ease.Linear)
			.AppendInterval(0.5f)
			.Append(DOTween.To(()=>{return _candiesGroup.alpha;}, ( a ) => {_candiesGroup.alpha = a;}, 0f, 1f))
			.AppendInterval(0.5f)
			.OnComplete(()=>{
				// The particles keep running until the sequence ends, so they are stopped here.
				_hitEffects.ForEach(go => go.GetComponent<ParticleSystem>().Stop());
				_chocolateEffect.GetComponent<ParticleSystem>().Stop();
			});
	}
}
