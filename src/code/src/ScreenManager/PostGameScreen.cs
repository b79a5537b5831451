namespace TestLevelAndMovement.ScreenManager
{
    /// <summary>
    /// the screen after a round: winner is the number of the winning player, 0 when nobody won
    /// </summary>
    public class PostGameScreen : TextScreen
    {
        public int winner;

        /// <summary>
        /// The message is fixed here, so changing winner afterwards does not change what the screen
        /// shows.
        /// </summary>
        public PostGameScreen(int winner) : base("Game Over", winner == 0 ? "Nobody won." : "Player " + winner + " won!")
        {
            this.winner = winner;
        }

        /// <summary>
        /// RoundTests checks that the mouse is visible once this screen is up.
        /// </summary>
        public override void Init()
        {
            ShowMouse();
        }
    }
}
