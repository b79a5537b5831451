/*
 * A clickable text button for a menu. Each frame, Update reads the mouse, sets hover when the
 * cursor is inside the rectangle, and calls the callback once per press. Render draws the label
 * centred in that rectangle, dark red while hovered.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using TestLevelAndMovement.GUI;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace TestLevelAndMovement.GUI
{
    class MainMenueButton
    {
        Rectangle rectangle;
        string text;
        public bool hover;
        MouseState oldState;
        onClick clickButton;

        public MainMenueButton(int x, int y, int w, int h, string text, onClick clickButton)
        {
            rectangle = new Rectangle(x, y, w, h);
            this.text = text;
            this.clickButton = clickButton;
        }

        public void Update()
        {
            MouseState state = Mouse.GetState();

            
            hover = rectangle.Contains(new Point(state.X, state.Y));


            // The callback fires only on the frame the left button goes from released to pressed,
            // so holding it down does not repeat it. oldState starts as the default, which reads
            // as released.
            if(hover && state.LeftButton == ButtonState.Pressed && oldState.LeftButton == ButtonState.Released)
            {
                clickButton();
            }
            oldState = state;

        }

        public void Render()
        {
            // Centres the text by taking half its measured size off the rectangle's middle. For
            // example, x=100 and w=200 with text 60 wide gives 100+100-30=170.
            Setup.spriteBatch.DrawString(
                    Setup.asset.m_MainFont,
                    text,
                    new Vector2(
                        rectangle.X + rectangle.Width / 2 - Setup.asset.m_MainFont.MeasureString(text).X / 2,
                        rectangle.Y + rectangle.Height / 2 - Setup.asset.m_MainFont.MeasureString(text).Y / 2
                        ),
                    (hover ? Color.DarkRed : Color.White)
                );
        }
    }
}
