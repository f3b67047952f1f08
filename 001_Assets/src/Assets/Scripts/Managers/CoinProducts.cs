// Things bought for coins (names sent to analytics).
public enum CoinProducts
{
    MaxLives,
    ContinueGame
}
