// Which network an "ask lives" icon shows; Refresh keeps the current one.
public enum SocialTypeEnum
{
    Refresh,
    No,
    FB,
    BBM
}
