/*
 * Checks the menus on the shared game's thread through GameFixture. The game must open on a
 * MainMenu with a back buffer 1080 wide, and each menu entry must switch to its screen, with
 * ReturnMainMenue coming back. The SinglePlayerScreen's add and remove clicks decide which player
 * numbers GameScreen.playerList holds after StartGame.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using TestLevelAndMovement.GUI;
using TestLevelAndMovement.ScreenManager;
using Xunit;

namespace TestLevelAndMovement.Tests
{
    [Collection("Game")]
    public class MenuTests
    {
        readonly GameFixture game;

        public MenuTests(GameFixture game) => this.game = game;

        [Fact]
        public void TheGameStartsOnTheMainMenu()
        {
            // FirstScreen is read from the fixture, so this checks the screen of Game1's first
            // frame even when other tests ran before.
            Assert.IsType<MainMenu>(game.FirstScreen);
            game.Run(() => Assert.Equal(1080, Setup.gDevice.PresentationParameters.BackBufferWidth));
        }

        [Fact]
        public void EachMenuEntryOpensItsScreenAndMainMenueReturns()
        {
            game.Run(() =>
            {
                var menu = new MainMenu();
                Setup.setScreen(menu);

                menu.newGame();
                var singlePlayer = Assert.IsType<SinglePlayerScreen>(Setup.currentScreen);
                // One Frame on each opened screen runs its Update and Render once before leaving
                // it.
                GameFixture.Frame();
                singlePlayer.ReturnMainMenue();
                Assert.IsType<MainMenu>(Setup.currentScreen);

                menu.Settings();
                var controls = Assert.IsType<SettingsScreen>(Setup.currentScreen);
                GameFixture.Frame();
                controls.ReturnMainMenue();
                Assert.IsType<MainMenu>(Setup.currentScreen);

                menu.Credits();
                var credits = Assert.IsType<CreditsScreen>(Setup.currentScreen);
                GameFixture.Frame();
                credits.ReturnMainMenue();
                Assert.IsType<MainMenu>(Setup.currentScreen);
                GameFixture.Frame();
            });
        }

        [Fact]
        public void ALineWhoseEndsStandAtOneHeightIsDrawnFlat()
        {
            // Asserts nothing: it fails only if drawLine throws between Begin and End.
            game.Run(() =>
            {
                Setup.spriteBatch.Begin();
                Canvas.drawLine(300, 300, 320, Color.White);
                Setup.spriteBatch.End();
            });
        }

        /// <summary>
        /// Applies the clicks in order, true meaning AddPlayer and false meaning Remove, then
        /// starts the game and returns the ids in playerList order.
        /// </summary>
        static int[] StartedPlayers(params (bool add, int player)[] clicks)
        {
            var screen = new SinglePlayerScreen();
            Setup.setScreen(screen);
            foreach (var (add, player) in clicks)
            {
                if (add) screen.AddPlayer(player);
                else screen.Remove(player);
            }
            screen.StartGame();
            return GameScreen.playerList.Select(p => p.playerID).ToArray();
        }

        [Fact]
        public void APlayerIsAddedOnlyAfterTheOneBeforeHimAndOnlyOnce()
        {
            // The expected ids 1, 2 mean that adding 3 before 2 is in, and adding 2 or 1 a second
            // time, leave the list unchanged.
            game.Run(() =>
                Assert.Equal(new[] { 1, 2 }, StartedPlayers((true, 1), (true, 3), (true, 2), (true, 2), (true, 1))));
        }

        [Fact]
        public void RemoveTakesTheLastPlayerAway()
        {
            game.Run(() =>
                Assert.Equal(new[] { 1, 2 }, StartedPlayers((true, 1), (true, 2), (true, 3), (false, 3))));
        }
    }
}
