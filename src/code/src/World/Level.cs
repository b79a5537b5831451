/*
 * Holds a level's floor and background, both created in the constructor. Render draws the floor
 * first and then the background. Update has an empty body.
 */
using System.Runtime;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using TestLevelAndMovement;

using TestLevelAndMovement.Resources.Models;

namespace TestLevelAndMovement.World
{
    public class Level
    {
        public Floor floor;
        public Background background;


        public Level(string levelName)
        {
            floor = new Floor();
            background = new Background();
            background.Render();
        }


        public void Update()
        {

        }

        public void Render()
        {
            floor.Render();
            background.Render();
        }
    }
}
