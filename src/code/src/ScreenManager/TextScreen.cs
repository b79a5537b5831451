/*
 * Draws a fixed title and lines of text over the background, with a button that plays the click
 * sound and sets Setup's screen to a new MainMenu. Update and Render pass to the button first and
 * then to the base Screen's own step.
 */
using Microsoft.Xna.Framework;

using TestLevelAndMovement.GUI;

namespace TestLevelAndMovement.ScreenManager
{
    /// <summary>
    /// a screen that shows a title and some lines of text, and leads back to the main menue
    /// </summary>
    public class TextScreen : Screen
    {
        MainMenueButton mainMenueButton;
        string title;
        string[] lines;

        public TextScreen(string title, params string[] lines)
        {
            this.title = title;
            this.lines = lines;
            // The button sits three quarters of the way across the window.
            mainMenueButton = new MainMenueButton((Setup.windowSize.Width / 4) * 3, -5, 260, 60, "Main Menue", ReturnMainMenue);
        }

        public override void Update()
        {
            mainMenueButton.Update();

            base.Update();
        }

        public override void Render()
        {
            Setup.spriteBatch.Draw(Setup.asset.m_BackgroundTexture, Vector2.Zero, Color.White);
            Setup.spriteBatch.DrawString(Setup.asset.m_MainFont, title, new Vector2(5, 5), Color.White);
            Canvas.drawLineX(50, Color.White);

            for (int i = 0; i < lines.Length; i++)
            {
                // Each line sits 45 pixels below the one before it, starting at y 100, so the
                // fourth line (index 3) is drawn at y 235.
                Setup.spriteBatch.DrawString(Setup.asset.m_MainFont, lines[i], new Vector2(60, 100 + 45 * i), Color.White);
            }

            mainMenueButton.Render();

            base.Render();
        }

        public void ReturnMainMenue()
        {
            Setup.asset.m_ButtonClickSound.Play();
            Setup.setScreen(new MainMenu());
        }
    }
}
