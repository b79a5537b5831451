using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;


namespace TestLevelAndMovement.GUI
{
    public class Canvas
    {
        private static Texture2D canvas;
        

        public static void SetUpCanvas() // Called in LoadContent() not in Constructor
        {
            // A 1x1 white texture lets each Draw call's tint colour come out as the exact colour
            // on screen, so one texture serves every colour.
            canvas = new Texture2D(Setup.gDevice, 1, 1);
            Color[] colors = new Color[1];
            colors[0] = Color.White;
            canvas.SetData(colors);// make 1 2d texture
        }

        /// <summary>
        /// Draws go through Setup.spriteBatch, so every method here must run between its Begin and
        /// End.
        /// </summary>
        public static void drawPixel(int x, int y, Color col)
        {
            Setup.spriteBatch.Draw(canvas, new Vector2(x, y), col);
        }

        public static void drawRectangle(Rectangle rect, Color col)
        {
            Setup.spriteBatch.Draw(canvas, rect, col);
            
        }

        /// <summary>
        /// draw border around rectangle
        /// </summary>
        /// <param name="borderLength">thickness of border</param>
        public static void drawBorder(int borderLength, Rectangle rect, Color col)
        {
        
          // Draws one pixel per call, so a 100x50 rectangle costs 5000 Draw calls. Pixels matching
          // both tests are drawn twice.
          for(int x = 0; x < rect.Width; x ++)
            {
                for(int y = 0; y < rect.Height; y++)
                {
                    if (x < borderLength || y < borderLength)
                        drawPixel(x + rect.X, y + rect.Y, col);

                    if (x >= rect.Width - borderLength || y >= rect.Height - borderLength)
                        drawPixel(x + rect.X, y + rect.Y, col);
                }
            }


        }

        /// <summary>
        /// The line starts at ybeg and rises one pixel every windowWidth / (yend - ybeg) columns.
        /// With width 800, ybeg 100 and yend 110, it rises every 80 columns, reaching row 91 at
        /// column 720.
        /// </summary>
        public static void drawLine(int ybeg, int yend,int ybegEnd, Color col)
        {
            int distanceDown = 0; // distance down for the entire line
            for (int i = 0; i < Setup.windowSize.Width; i++) {

                // draw the second part of the line 
                int distance = yend - ybeg; // difference between the min and max
                // Equal ybeg and yend gives a step of the full width, so the line stays flat.
                distance = distance == 0 ? Setup.windowSize.Width : Setup.windowSize.Width / distance; // amount of pixels until it steps another up to get a triangle
                
                if(i % distance == 0 && i != 0) // if it is exactly on a point where it should be down or isnt zero prevents going out of bounds
                {
                    distanceDown -= 1; // increse the hight
                }
                drawPixel(i, ybeg + distanceDown, col);

                // Fills black from just below the line down to ybegEnd, excluding ybegEnd itself.
                for (int ii = ybeg + 1 + distanceDown; ii < ybegEnd; ii++)
                {
                    drawPixel(i, ii, Color.Black);
                }
                
                
            }
            
        }

        /// <summary>
        /// fill complex shapes etc.(weirrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrdo lines!!!!!!!)
        /// </summary>
        ///  <param name="y">y value to be filled</param>
        public static void drawLineX(int y, Color col)
        {
            for(int x = 0; x < Setup.windowSize.Width; x++)
            {
                drawPixel(x, y, col);
            }
        }

        /// <summary>
        /// fill complex shapes etc.(weirrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrdo lines!!!!!!!)
        /// </summary>
        ///  <param name="x">x value to be filled</param>
        public static void drawLineY(int x, Color col)
        {
            // Starts at row 50, so rows above it stay untouched.
            for (int y = 50; y < Setup.windowSize.Height; y++)
            {
                drawPixel(x, y, col);
            }
        }
        /// <summary>
        /// fill complex shapes etc.(weirrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrdo lines!!!!!!!)
        /// </summary>
        ///  <param name="x">x value to be filled</param>
        public static void drawLineYAllTheWay(int x, Color col)
        {
            for (int y = 0; y < Setup.windowSize.Height; y++)
            {
                drawPixel(x, y, col);
            }
        }



        /// <summary>
        /// draw border around rectangle
        /// </summary>
        /// <param name="borderLength">thickness of border</param>
        public static void drawBorder(int borderLength, Rectangle rect, Color col, Color fillcolor)
        {

            for (int x = 0; x < rect.Width; x++)
            {
                for (int y = 0; y < rect.Height; y++)
                {
                    // Pixels inside the border ring get fillcolor, so each pixel is drawn exactly
                    // once.
                    if (x < borderLength || y < borderLength)
                        drawPixel(x + rect.X, y + rect.Y, col);
                    else if (x >= rect.Width - borderLength || y >= rect.Height - borderLength) {
                        drawPixel(x + rect.X, y + rect.Y, col);
                    }
                    else
                    {
                        drawPixel(x + rect.X, y + rect.Y, fillcolor);
                    }
                }
            }


        }
    }
}
