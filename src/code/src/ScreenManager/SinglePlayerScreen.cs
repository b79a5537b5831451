/*
 * Lets up to four players join before a round. The window is split into four columns, each with an
 * Add and a Remove button tied to its player number. AddPlayer and Remove keep the chosen IDs
 * unbroken from 1: an ID joins only after the one below it, and leaves only after the one above it
 * has gone. The start button is only updated and drawn while at least one player has joined.
 * StartGame sorts the IDs and hands this same list to a new GameScreen, which Setup stores and
 * switches to.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

using TestLevelAndMovement.GUI;

namespace TestLevelAndMovement.ScreenManager
{
    public class SinglePlayerScreen : Screen
    {
        List<Button> buttons = new List<Button>();
        StartGameButton startGame;
        MainMenueButton mainMenueButton;

        /// <summary>
        /// The joined IDs; the add and remove rules keep them to 1..n with no gaps.
        /// </summary>
        List<int> playerList = new List<int>();

        public SinglePlayerScreen()
        {
            //Buttons for each Player separat;
            buttons.Add(new Button(5, (Setup.windowSize.Height - 130), 260, 60, "Add Player", null, 1, AddPlayer));
            // Column k starts at (width/4)*k, plus a 5-pixel margin; in a 1280-pixel window the
            // buttons sit at x 325, 645 and 965. The column number is passed next to the handler,
            // which takes a player ID.
            buttons.Add(new Button(Setup.windowSize.Width / 4 + 5, (Setup.windowSize.Height - 130), 260, 60, "Add Player", null, 2, AddPlayer));
            buttons.Add(new Button((Setup.windowSize.Width / 4) * 2 + 5, (Setup.windowSize.Height - 130), 260, 60, "Add Player", null, 3, AddPlayer));
            buttons.Add(new Button((Setup.windowSize.Width / 4) * 3 + 5, (Setup.windowSize.Height - 130), 260, 60, "Add Player", null, 4, AddPlayer));

            // The Remove row lies 60 pixels above the bottom edge, under the Add row at 130.
            buttons.Add(new Button(5, (Setup.windowSize.Height - 60), 260, 60, "Remove", null, 1, Remove));
            buttons.Add(new Button(Setup.windowSize.Width / 4 + 5, (Setup.windowSize.Height - 60), 260, 60, "Remove", null, 2, Remove));
            buttons.Add(new Button((Setup.windowSize.Width / 4) * 2 + 5, (Setup.windowSize.Height - 60), 260, 60, "Remove", null, 3, Remove));
            buttons.Add(new Button((Setup.windowSize.Width / 4) * 3 + 5, (Setup.windowSize.Height - 60), 260, 60, "Remove", null, 4, Remove));

            // x is three eighths of the width; 1280 pixels give 320 + 160 = 480.
            startGame = new StartGameButton(Setup.windowSize.Width / 4 + Setup.windowSize.Width / 8, Setup.windowSize.Height / 3, 260, 60, "Start Game", StartGame);
            mainMenueButton = new MainMenueButton((Setup.windowSize.Width / 4) * 3, -5, 260, 60, "Main Menue", ReturnMainMenue);
        }

        public override void Update()
        {
            foreach (Button button in buttons)
            {
                button.Update();
            }

            mainMenueButton.Update();

            // While no player has joined, the start button gets no Update.
            if(playerList.Count >= 1)
            {
                startGame.Update();
            }

            base.Update();
        }

        public override void Render()
        {
            Setup.spriteBatch.Draw(Setup.asset.m_BackgroundSinglePlayerScreen, Vector2.Zero, Color.White);
            Setup.spriteBatch.DrawString(Setup.asset.m_MainFont, "Solo Battle Free For all", new Vector2(5, 5), Color.White);

            // Three vertical lines mark the four columns; the horizontal line at y 50 sits under
            // the title.
            Canvas.drawLineY(Setup.windowSize.Width / 4, Color.White);
            Canvas.drawLineY((Setup.windowSize.Width / 4) * 2, Color.White);
            Canvas.drawLineY((Setup.windowSize.Width / 4) * 3, Color.White);
            Canvas.drawLineX(50, Color.White);

            if (playerList.Count >= 1)
            {
                startGame.Render();
            }
            
            foreach (int player in playerList)
            {
                // Player 1 is drawn at x 0; the other players start one pixel right of their
                // column line, so player 3 in a 1280-pixel window is drawn at x 641.
                if(player == 1)
                {
                    Setup.spriteBatch.Draw(Setup.asset.m_StandardBackground, new Vector2(0, 321), Color.White);
                }
                else
                {
                    switch (player)
                    {
                        case 2:
                            Setup.spriteBatch.Draw(Setup.asset.m_BlueBackground, new Vector2(((Setup.windowSize.Width / 4) * (player-1)) + 1, 321), Color.White);
                            break; 
                        case 3:
                            Setup.spriteBatch.Draw(Setup.asset.m_OrangeBackground, new Vector2(((Setup.windowSize.Width / 4) * (player - 1)) + 1, 321), Color.White);
                            break; 
                        case 4:
                            Setup.spriteBatch.Draw(Setup.asset.m_WhiteBackground, new Vector2(((Setup.windowSize.Width / 4) * (player - 1)) + 1, 321), Color.White);
                            break; 
                    }
                }
            }

            foreach (Button button in buttons)
            {
                button.Render();
            }
            
            mainMenueButton.Render();

            base.Render();
        }


        public void ReturnMainMenue()
        {
            Setup.asset.m_ButtonClickSound.Play();
            Setup.setScreen(new MainMenu());
        }


        /// <summary>
        /// Adds playerID only if it has not joined yet and playerID - 1 has. Example with list [1]:
        /// adding 3 fails because 2 is missing, and adding 2 succeeds. Both failures print the same
        /// "already added" message.
        /// </summary>
        public void AddPlayer(int playerID)
        {
            Setup.asset.m_ButtonClickSound.Play();
            bool playeradded = false; 
            bool lowerIDadded = false; 

            foreach (int player in playerList)
            {
                if (player == playerID)
                {
                    playeradded = true;
                }

                if(player == playerID - 1)
                {
                    lowerIDadded = true;
                }
            }

            // ID 1 has no lower neighbour, so its precondition is always met.
            if(playerID == 1)
            {
                lowerIDadded = true; 
            }

            if (playeradded == false && lowerIDadded == true)
            {
                playerList.Add(playerID);
            }else
                Console.WriteLine("Player {0} already added", playerID);
        }
        

        /// <summary>
        /// Refuses while playerID + 1 is still joined. Example with list [1, 2]: removing 1 prints
        /// "Remove Player 2 first", while removing 2 leaves [1].
        /// </summary>
        public void Remove(int playerID)
        {
            Setup.asset.m_ButtonClickSound.Play();
            bool removed = false;

            if (playerList.Contains(playerID + 1))
            {
                Console.WriteLine("Remove Player {0} first", playerID + 1);
                return;
            }

            for (int x = 0; x < playerList.Count; x++)
            {
                if (playerList[x] == playerID)
                {
                    playerList.RemoveAt(x);
                    removed = true;
                }
            }

            if (removed == true)
            {
                Console.WriteLine("Remove: " + playerID);
            }else
                Console.WriteLine("Player {0} not added", playerID);
        }


        public void StartGame()
        {
            Setup.asset.m_ButtonClickSound.Play();
            Console.WriteLine("Starte spiel mit {0} Spielern", playerList.Count);

            // Sorting hands GameScreen the IDs in ascending order, whatever order they were added
            // in.
            playerList.Sort(); 

            // GameScreen receives this list itself, not a copy, and removes dead IDs from it
            // during the round.
            Setup.gameScreen = new GameScreen(playerList);
            Setup.setScreen(Setup.gameScreen);
        }
    }
}
