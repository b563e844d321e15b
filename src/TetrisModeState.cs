namespace Hirigana_Beat
{
    /// <summary>
    /// Stages of the falling-block mode, listed in the order play moves through them: menu, set-up,
    /// game, then results. TetrisMenu is 0 and the default.
    /// </summary>
    public enum TetrisModeState
    {
       //These are wut the different modes of the game are
        TetrisMenu,
        TetrisGameSetUp,
        TetrisGame,
        TetrisResults
    }
}
