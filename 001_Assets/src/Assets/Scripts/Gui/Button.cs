/*
 * Drives a sprite-based clickable button. Pointer handlers track a pressed flag and the press
 * position, and every state change goes through UpdateView, which draws the disabled, pressed or
 * normal look. Each look falls back to a grey tint when its sprite is missing, and toggle buttons
 * use a separate set of checked sprites. Start fills in Parent and Label before clicks are
 * handled, and a valid release runs the click as a message to Parent or through ClickAction.
 */
namespace System
{
	using UnityEngine;
	using UnityEngine.UI;

	public class Button : MonoBehaviour
	{
		[SerializeField]
		private Transform Parent;
		public int buttonTag = 0;
		public string OnClick = string.Empty;
		/// <summary>
		/// Used only when Parent is null or OnClick is empty; it receives the button itself.
		/// </summary>
		public Action<Button> ClickAction;

		[SerializeField]
		protected TextMesh Label;

		[SerializeField]
		protected SpriteRenderer btn_renderer;
		
		public Sprite EnabledView;
		public Sprite DisabledView;
		public Sprite PressedView;

		[SerializeField]
		protected ButtonStyle ButtonStyle;
		[SerializeField]
		protected bool checkedState = false;
		public Sprite CheckedEnabledView;
		public Sprite CheckedDisabledView;
		public Sprite CheckedPressedView;
		protected bool pressed = false;

		[SerializeField]
		protected bool btn_enabled = true;
		[SerializeField]
		protected bool checkTapMargin = false;
		/// <summary>
		/// Largest distance, in world units, between press and release that still counts as a tap;
		/// checked only when checkTapMargin is set.
		/// </summary>
		protected float tapMargin = 5;
		protected Vector2 ClickPos;		

		#region interface Props
		/// <summary>
		/// Checked button state
		/// </summary>
		public bool Checked
		{
			get { return checkedState; }
			set { SetChecked(value); }
		}

		public virtual void SetChecked(bool val)
		{
			checkedState = val;
			this.UpdateView();
		}

		public string Caption
		{
			get
			{
				if (Label != null)
					return Label.text;
				return string.Empty;
			}
			set
			{
				if (Label != null)
					Label.text = value;
			}
		}

		public bool Enabled
		{
			get { return btn_enabled; }
			set
			{
				// Redraws only on an actual change, so assigning the current value does nothing.
				if (btn_enabled != value)
				{
					btn_enabled = value;
					this.UpdateView();
				}
			}
		}
		#endregion
		/// <summary>
		/// Button renderer
		/// </summary>
		public SpriteRenderer Renderer
		{
			get
			{
				// Lazily resolves the renderer from the serialized reference, then an existing
				// component, and adds a new SpriteRenderer as a last resort, so the view methods
				// can use it without null checks.
				if (btn_renderer == null)
				{
					btn_renderer = GetComponent<SpriteRenderer>();
					if (btn_renderer == null)
						btn_renderer = gameObject.AddComponent<SpriteRenderer>();
				}
				
				return btn_renderer;
			}
		}

		protected virtual void Awake()
		{
			// Adds a box collider only when none exists, sized to the enabled sprite's bounds so
			// the hit area matches the normal look; without EnabledView it keeps the default size.
			if (GetComponent<Collider2D>() == null)
			{
				this.gameObject.AddComponent<BoxCollider2D>();

				if (EnabledView != null)
				{
					(GetComponent<Collider2D>() as BoxCollider2D).size = new Vector2(
					EnabledView.bounds.size.x,
					EnabledView.bounds.size.y);
				}
			}
		}

		// Use this for initialization
		protected void Start()
		{
			if (Parent == null)
			{
				Parent = transform.parent;
				// Falls back to the transform parent and throws if there is none, because DoAction
				// sends click messages to Parent.
				if (Parent == null)
				{
					throw new GameExeption($"Parent not defined (button: {name} )");
				}
			}

			if (Label == null)
				Label = GetComponentInChildren<TextMesh>();

			this.UpdateView();
		}

		protected virtual void SetNormalView()
		{
			// A checked toggle with no checked sprite reuses the enabled sprite with a light grey
			// tint, so the checked state still shows.
			if (ButtonStyle == ButtonStyle.TogleButton && checkedState)
			{
				if (CheckedEnabledView != null)
				{
					Renderer.sprite = CheckedEnabledView;
					Renderer.color = Color.white;
				}
				else
				{
					Renderer.sprite = EnabledView;
					Renderer.color = new Color(0.8235294f, 0.8235294f, 0.8235294f);
				}
			}
			else
			{
				Renderer.sprite = EnabledView;
				Renderer.color = Color.white;
			}
		}

		protected virtual void SetDisabledView()
		{
			if (ButtonStyle == ButtonStyle.TogleButton && checkedState)
			{
				if (CheckedDisabledView != null)
					Renderer.sprite = CheckedDisabledView;
				else
				{
					Renderer.sprite = CheckedEnabledView != null ? CheckedEnabledView : EnabledView;
					Renderer.color = new Color(0.7450981f, 0.7450981f, 0.7450981f);
				}
			}
			else
			{
				if (DisabledView != null)
					Renderer.sprite = DisabledView;
				else
					Renderer.color = new Color(0.7450981f, 0.7450981f, 0.7450981f);
			}
		}

		protected virtual void SetPressedView()
		{
			if (ButtonStyle == ButtonStyle.TogleButton && checkedState)
			{
				if (CheckedPressedView != null)
					Renderer.sprite = CheckedPressedView;
				else if (CheckedEnabledView != null)
				{
					Renderer.sprite = CheckedEnabledView;
					Renderer.color = new Color(0.7450981f, 0.7450981f, 0.7450981f);
				}
				else
				{
					Renderer.sprite = EnabledView;
					Renderer.color = new Color(0.8235294f, 0.8235294f, 0.8235294f);
				}
			}
			else if (PressedView != null)
				Renderer.sprite = PressedView;
			else
			{
				Renderer.color = new Color(0.7450981f, 0.7450981f, 0.7450981f);
			}
		}

		public virtual void UpdateView()
		{
			// Disabled takes priority over pressed, and pressed over normal.
			if (!btn_enabled)
			{
				SetDisabledView();
			}
			else if (pressed)
			{
				SetPressedView();
			}
			else
			{
				SetNormalView();
			}
		}

		protected virtual void SetPressed(bool value)
		{
			pressed = value;
			UpdateView();
		}

		#region handle click
		public void OnPointerDown(UnityEngine.EventSystems.PointerEventData eventData)
		{
			if (!btn_enabled)
				return;
			ClickPos = GetCurrMousePos();
			SetPressed(true);
			SoundManager.I.PlayClick();
		}

		public void OnPointerUp(UnityEngine.EventSystems.PointerEventData eventData)
		{
			if (!btn_enabled || !pressed)
				return;

			// The click fires only if the press was not cancelled and the release is within the
			// tap margin; a toggle flips before DoAction, so handlers see the new checked value.
			if (TapMarginValid())
			{
				if (ButtonStyle == ButtonStyle.TogleButton)
					SetChecked(!checkedState);
				DoAction();
			}
			SetPressed(false);
		}

		private bool TapMarginValid()
		{
			if (!checkTapMargin) return true;
			// The comparison is strict: pressing at (0,0) and releasing at (3,4) gives distance 5,
			// which is not below the default margin of 5, so no click fires.
			return Vector2.Distance(ClickPos,GetCurrMousePos()) < tapMargin;
		}

		protected Vector2 GetCurrMousePos()
		{
			return Camera.main.ScreenToWorldPoint(Input.mousePosition);
		}

		protected virtual void DoAction()
		{
			// A named message to Parent takes precedence over ClickAction; DontRequireReceiver
			// means a missing handler method raises no error.
			if (Parent != null && OnClick != String.Empty)
			{
				Parent.gameObject.SendMessage(OnClick, this, SendMessageOptions.DontRequireReceiver);
			} else if (ClickAction != null)
			{
				ClickAction(this);
			} else
			{
				Debug.LogError("OnClick is empty and ClickAction == null");
			}
		}
		#endregion
		public void OnPointerExit(UnityEngine.EventSystems.PointerEventData eventData)
		{
			// With tap-margin checking the press survives leaving the button and the release
			// distance decides; otherwise leaving cancels the press.
			if (!checkTapMargin)
				if (btn_enabled && pressed)
					SetPressed(false);
		}
	}
}
