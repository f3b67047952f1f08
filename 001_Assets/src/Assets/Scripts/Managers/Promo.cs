using UnityEngine;

// One cross-promotion: a name, the store link it opens, its text and its icon.
public class Promo
{
    public string PromoName;
    public string Link;
    public string Text;
    public Sprite Icon;
}
