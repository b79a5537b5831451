/*
 * Draws a backdrop of floor models at lattice points that pass divisibility tests.
 */
using System;
using TestLevelAndMovement.Resources.Models;
using Microsoft.Xna.Framework;


namespace TestLevelAndMovement.World
{
    public class Background
    {
        Random randi = new Random();
        public void Render()
        {
            for (int x = -10; x < 150; x++)
            {
                for (int y = -5; y > -10; y--)
                {
                    for (int z = 0; z > -150; z--) 
                    {
                        // Keeps x from -9 to 147 in steps of 3 (53 values), y at -6 and -8, and z
                        // from 0 to -148 in steps of 4 (38 values), which is 4028 draws.
                        if(x % 3 == 0 && y % 2 == 0 && z % 4 == 0)
                        {
                            Resources.Models.MainDraw.floor.Draw(Matrix.CreateTranslation(x, y, z), "background", 0.5f, 0,"");
                        }   
                    }
                }
            }
        
        }

        
    }
}
