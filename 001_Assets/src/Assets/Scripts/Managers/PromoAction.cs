// Promo events sent to analytics as "Banners:<action>:<promo name>".
public enum PromoAction
{
    SmallIconPressed,
    BannerShown,
    TryPressed,
    Closed
}
