/*
 * Shows a rating of zero to three stars, either by swapping sprites on SpriteRenderers or, when
 * _isNewUI is set, by enabling or disabling Image components. Setting StarsCount repaints all
 * three slots and, when fantasmal is true, pulses each lit star. Init fills the Image slots from
 * child names, and ResetCount forces the next StarsCount assignment to repaint.
 */
using UnityEngine;
using UnityEngine.UI;

public class StarsManager : MonoBehaviour {
    public SpriteRenderer[] stars = new SpriteRenderer[3];
    public Sprite starOn;
    public Sprite starOff;
    int starsCount;
    Effect pulseEffect;
    
    [SerializeField]
    bool _isNewUI;
    bool IsOldForm { get { return !_isNewUI; } }

    [SerializeField]
    Image[] _stars = new Image[3];

    public bool fantasmal = true;
    public int StarsCount {
        get { return starsCount; }
        set {
            // Values outside 0..3 and repeats of the current value are ignored, so nothing
            // repaints or pulses again.
            if (starsCount == value || value < 0 || value >= 4)
                return;
            starsCount = value;
            for (int i = 0; i < 3; i++) {
                if (i < starsCount) {
                    if (IsOldForm)
                        stars[i].sprite = starOn;
                    else
                        _stars[i].enabled = true;
                    if (!fantasmal)
                        continue;
                    // The pulse component is added on first use and the same one is reused for
                    // every later lit star.
                    if (pulseEffect == null)
                        pulseEffect = gameObject.AddComponent<PulseEffect>();
                    if (IsOldForm)
                        pulseEffect.Play(new EffectInfo(1.5f, 1.5f, 1f, stars[i].transform, false));
                    else
                        pulseEffect.Play(new EffectInfo(1.5f, 1.5f, 1f, _stars[i].transform, false));
                }
                else {
                    if (IsOldForm)
                        stars[i].sprite = starOff;
                    else
                        _stars[i].enabled = false;
                }
            }
        }
    }

    public void Init() {
        if(IsOldForm)
            return;
        foreach(Image img in GetComponentsInChildren<Image>()){
            int number;
            // The fifth character of the name is the 1-based slot number, and a sixth character of
            // 'E' marks the image to keep; a name with '2' then 'E' there lands in slot 1.
            if(!int.TryParse(img.name[4].ToString(), out number)){
                Debug.Log("Invalid star number in name "+img.name);
                continue;
            }
            number--;
            if(img.name[5]=='E'){
                _stars[number]=img;
            }
        }
    }

    public void EventListenerReady() {
        GetComponent<EventListenerUI>().Parent.SendMessage("ChildEventInit", gameObject);
    }

    public void ResetCount() {
        // Minus one never equals a valid count, so the next assignment repaints even if it repeats
        // the old value.
        starsCount = -1;
    }
}
