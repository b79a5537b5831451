namespace TestLevelAndMovement.ScreenManager
{
    /// <summary>
    /// the keys of each player, as GameScreen binds them
    /// </summary>
    public class SettingsScreen : TextScreen
    {
        /// <summary>
        /// These lines are plain text and do not read the key bindings, so they must be changed
        /// whenever the bindings change.
        /// </summary>
        public SettingsScreen() : base("Controls",
            "Player 1:   move W A S D,   jump Space",
            "Player 2:   move I J K L,   jump Right Alt",
            "Player 3:   move T F G H,   jump Page Down",
            "Player 4:   move NumPad 5 1 2 3,   jump Enter",
            "",
            "Escape quits the game.")
        {
        }
    }
}
