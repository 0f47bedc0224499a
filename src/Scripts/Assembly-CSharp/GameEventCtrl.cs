/// <summary>
/// Holds three global game events, for start, over and replay, each with no arguments. The Trigger
/// methods fire an event only when it has subscribers, because invoking an event with none throws.
/// </summary>
public static class GameEventCtrl
{
    public delegate void GameEvent();
    public static event GameEvent GameStart;
    public static event GameEvent GameOver;
    public static event GameEvent GameReplay;

    public static void TriggerGameStart()
    {
        if (GameStart != null)
        {
            GameStart();
        }
    }

    public static void TriggerGameOver()
    {
        if (GameOver != null)
        {
            GameOver();
        }
    }

    public static void TriggerGameReplay()
    {
        if (GameReplay != null)
        {
            GameReplay();
        }
    }
}
