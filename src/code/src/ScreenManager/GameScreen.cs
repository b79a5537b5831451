/*
 * Runs one round of the game for the selected player IDs. Init builds a Player per ID with its own
 * spawn point and keys, then creates the camera, the drawing effect and the level, and starts the
 * players' animations and the background song. Each Update moves the camera, advances the players,
 * checks whether the round is over, updates the level and restarts the song once it stops.
 * UpdatePlayers keeps the alive count, the surviving IDs and the finish order, which CheckWinner
 * reads to switch to a PostGameScreen. Players, camera, level and effect sit in static fields, so
 * other code can reach them without a GameScreen reference.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
using System.Collections.Generic;

using TestLevelAndMovement.Resources.Models;
using TestLevelAndMovement.Entity;
using TestLevelAndMovement.World;
using Microsoft.Xna.Framework.Content;


namespace TestLevelAndMovement.ScreenManager
{
    public class GameScreen : Screen
    {
        /// <summary>
        /// Init replaces this list with a new one each round.
        /// </summary>
        public static List<Player> playerList = new List<Player>();
        public static Camera camera; 
        public static Level level; 
        public static Player player; 
        public static Player player2; 

        public static BasicEffect effect; 

        /// <summary>
        /// Starts at the number of selected IDs and drops by one the first time each player is
        /// found dead.
        /// </summary>
        private int howManyalive;
        
        public int m_InitCount = 0;

        /// <summary>
        /// Holds the IDs still alive; dead IDs are removed, so once a single player survives,
        /// playerIDs[0] is that player.
        /// </summary>
        private List<int> playerIDs = new List<int>();
        /// <summary>
        /// Finished players in order of finishing; winHandled keeps any player from being added
        /// twice.
        /// </summary>
        private List<uint> winningOrder = new List<uint>(); 
        

        /// <summary>
        /// Keeps the caller's list object itself, not a copy, so removing dead IDs also changes the
        /// list the caller passed.
        /// </summary>
        public GameScreen(List<int> playerIDs)
        {
            this.playerIDs = playerIDs;
            howManyalive = playerIDs.Count; 
        }

        public override void Init()
        {
            HideMouse();

            playerList = new List<Player>();

            // Player Spawning Position
            foreach(var player in playerIDs)
            {
                // An ID outside 1 to 4 adds no player.
                switch (player)
                {
                    case 1:
                        // Each ID gets a fixed spawn position, its own set of six keys and the ID
                        // itself.
                        playerList.Add(new Player(new Vector3(-0.15f, 0.2f, -5.85f), Keys.W, Keys.S, Keys.A, Keys.D, Keys.Space, Keys.E, 1));  // Spawn Platz 1
                        break; 
                    case 2:
                        playerList.Add(new Player(new Vector3(0.87f, 0.2f, -4.87f), Keys.I, Keys.K, Keys.J, Keys.L, Keys.RightAlt, Keys.O, 2));  // Spawn Platz 2
                        break; 
                    case 3:
                        playerList.Add(new Player(new Vector3(-0.16f, 0.2f, -4.83f), Keys.T, Keys.G, Keys.F, Keys.H, Keys.PageDown, Keys.PageUp, 3));  // Spawn Platz 3
                        break; 
                    case 4:
                        playerList.Add(new Player(new Vector3(0.8f, 0.2f, -5.8f), Keys.NumPad5, Keys.NumPad2, Keys.NumPad1, Keys.NumPad3, Keys.Enter, Keys.NumPad4, 4));  // Spawn Platz 4
                        break; 
                }
            }

            camera = new Camera(new Vector3(-14.0f, 9.5f, 9.0f), 0.085f /*horizontal*/, 0.008f /*vertical*/);
            effect = new BasicEffect(Setup.gDevice);
            level = new Level("Level1");

            foreach (Player player in playerList)
            {
                player.animation.StartClip("1", true); 
            }

            Microsoft.Xna.Framework.Media.MediaPlayer.Play(Setup.asset.m_BackgroundSong);
        }


        public override void Update()
        {
            //Player Update
            camera.Update();
            // Players are updated before CheckWinner, so a death or finish in this frame ends the
            // round in the same frame.
            UpdatePlayers();

            // Check Winner
            CheckWinner();

            // Update World
            level.Update(); 

            //-----------------------------------------------------
            // Sound
            //-----------------------------------------------------
            if (Microsoft.Xna.Framework.Media.MediaPlayer.State != Microsoft.Xna.Framework.Media.MediaState.Playing)
            {
                // Playback is restarted whenever it stops, so the song repeats for the whole
                // round.
                Microsoft.Xna.Framework.Media.MediaPlayer.Play(Setup.asset.m_BackgroundSong);
            }
        }


        private void UpdatePlayers() // Jeder Player und seine einstellungen
        {
            foreach (Player player in playerList)
            {
                // The fall sound plays only once per player, the first time it drops below -2 in
                // Y.
                if(player.position.Y < -2.0f && player.playDeathSound)
                {
                    Setup.asset.m_Fall.Play();
                    player.playDeathSound = false; 
                }

                // On the frame of death the player is counted and skips Update; on later frames
                // the first test fails, so Update runs again while the player is above -10 in Y.
                if(player.isAlive == false && player.alreadyDead == false)
                {
                    player.alreadyDead = true;
                    howManyalive -= 1;
                    playerIDs.Remove(player.playerID);
                }else if (player.position.Y > -10.0f)
                {
                    player.Update();
                }

                if(player.hasfinished == true && player.winHandled == false)
                {
                    player.winHandled = true;
                    winningOrder.Add((uint)player.playerID);
                }
            }
        }


        /// <summary>
        /// Three end rules, checked in order: with several players and one left alive, that
        /// survivor wins; a solo player who died gives 0; otherwise the round ends once the finish
        /// count equals the alive count. Example: two players die in the same frame, howManyalive
        /// goes from 2 to 0, the first two rules fail and the third ends with 0 because nobody
        /// finished.
        /// </summary>
        private void CheckWinner()
        {
            //Check for Winner
            if(playerList.Count > 1 && howManyalive == 1)
            {
                Console.WriteLine("Spieler: {0} hat gewonnen", playerIDs[0]);
                Setup.setScreen(new PostGameScreen(playerIDs[0]));
                // Returning keeps the later rules from setting a second screen in the same frame.
                return;
            }
            
            if (playerList.Count == 1 && playerList[0].alreadyDead == true)
            {
                Setup.setScreen(new PostGameScreen(0));
                return;
            }

            if (winningOrder.Count == howManyalive)
            {
                Setup.setScreen(new PostGameScreen(winningOrder.Count == 0 ? 0 : (int)winningOrder[0]));
            }
        }


        public override void Render()
        {
            //Level & floorrender
            level.Render(); 

            // Place i is drawn at y 30*(i-1); the third finisher, for example, is drawn at y 60.
            int i;
            i = 1; 
            foreach (var player in winningOrder)
            {
                if(i == 1)
                {
                    Setup.spriteBatch.DrawString(Setup.asset.m_InputFont, i.ToString() + ". Platz: Spieler " + player.ToString(), new Vector2(0, 0), Color.White);
                }
                else
                {
                    Setup.spriteBatch.DrawString(Setup.asset.m_InputFont, i.ToString() + ". Platz: Spieler " + player.ToString(), new Vector2(0, 30 * (i-1)), Color.White);
                }
                i += 1;
            }

            foreach (Player player in playerList)
            {
                // This is the same -10 cutoff used in UpdatePlayers.
                if (player.position.Y > -10.0f)
                {
                    player.Render();
                }
            }
        }
    }
}
