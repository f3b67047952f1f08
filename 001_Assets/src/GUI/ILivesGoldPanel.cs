/// <summary>
/// a panel that shows the lives (count and time to the next life) and the coins; fed by LivesCounter
/// </summary>
public interface ILivesGoldPanel
{
    void ShowTimer(bool show);

    void UpdateLivesCounter(int lives);

    void UpdateLivesTimer(string timeLeft);
}
