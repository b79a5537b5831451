/*
 * Shows the title menu: four centred buttons stacked 125 pixels apart, each bound to a handler,
 * over a background image and a headline. Update passes input on to the buttons and restarts the
 * menu theme whenever nothing is playing; Render draws the background, the title and then the
 * buttons. Each handler plays the click sound, then either replaces the current screen or ends the
 * process.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using TestLevelAndMovement.GUI;


namespace TestLevelAndMovement.ScreenManager
{
    public class MainMenu : Screen
    {
        List<Button> buttons = new List<Button>();
        string text = "Pitfall";

        public MainMenu()
        {
            // Sets the volume every time a menu is built.
            MediaPlayer.Volume = 0.25f;
            ShowMouse();
            // Half the window width minus 200 centres a button 400 pixels wide; a 1280-pixel
            // window gives x 440.
            buttons.Add(new Button(Setup.windowSize.Width / 2 - 200, 200, 400, 80, "Singleplayer", new onClick(newGame)));
            buttons.Add(new Button(Setup.windowSize.Width / 2 - 200, 325, 400, 80, "Controls", new onClick(Settings)));
            buttons.Add(new Button(Setup.windowSize.Width / 2 - 200, 450, 400, 80, "Credits", new onClick(Credits)));
            buttons.Add(new Button(Setup.windowSize.Width / 2 - 200, 575, 400, 80, "Quit", new onClick(Quit)));

            // A track that is already playing goes on; the theme starts only once playback has
            // stopped, and Update checks this again each frame.
            if(MediaPlayer.State != MediaState.Playing)
            {
                Microsoft.Xna.Framework.Media.MediaPlayer.Play(Setup.asset.m_MainMenueTheme);
            }
            
        }

        public override void Update()
        {
            foreach(Button button in buttons)
            {
                button.Update();
            }

            if (MediaPlayer.State != MediaState.Playing)
            {
                Microsoft.Xna.Framework.Media.MediaPlayer.Play(Setup.asset.m_MainMenueTheme);
            }

            base.Update();
        }

        public override void Render()
        {
            Setup.spriteBatch.Draw(Setup.asset.m_BackgroundTexture, Vector2.Zero, Color.White);
            Setup.spriteBatch.DrawString(Setup.asset.m_Headline, text, new Vector2(Setup.windowSize.Width / 2 - 180, 100), Color.White);
            
            foreach (Button button in buttons)
            {
                button.Render();
            }

            base.Render();
        }

        public void newGame()
        {
            Setup.asset.m_ButtonClickSound.Play();
            // Leads to the player selection screen, not straight into a round.
            Setup.setScreen(new SinglePlayerScreen());
        }

        public void Quit()
        {
            Setup.asset.m_ButtonClickSound.Play();
            // Exit ends the process at once, so nothing after this call runs.
            System.Environment.Exit(0); //0 === fehlerfrei , 1 === Error
        }

        public void Settings()
        {
            Setup.asset.m_ButtonClickSound.Play();
            Setup.setScreen(new SettingsScreen());
        }

        public void Credits()
        {
            Setup.asset.m_ButtonClickSound.Play();
            Setup.setScreen(new CreditsScreen());
        }
    }
}
