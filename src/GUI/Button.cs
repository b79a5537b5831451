/*
 * Two mouse-driven menu buttons that poll the mouse on each Update, store whether the cursor lies
 * inside their rectangle, and fire a callback only on the frame the left button goes from released
 * to pressed. Button picks its callback by playerID: a nonzero ID is passed to the addPlayer
 * callback, while zero calls clickButton with no arguments. oldState carries the previous frame's
 * mouse state between calls, so Update must run once per frame. Render draws the text centred in
 * the rectangle and turns it DarkRed while hovered.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using TestLevelAndMovement.GUI;

namespace TestLevelAndMovement
{
    class Button
    {
        Rectangle rectangle;
        string text;
        public bool hover;
        int playerID;
        /// <summary>
        /// Starts as default, so its button reads as released and a button already held down on the
        /// first Update fires at once.
        /// </summary>
        MouseState oldState;
        onClick clickButton;
        addPlayer addPlayer;
        public Button(int x, int y, int w, int h, string text, onClick clickButton, int playerID = 0, addPlayer addPlayer = null)
        {
            rectangle = new Rectangle(x, y, w, h);
            this.text = text;
            this.clickButton = clickButton;
            this.addPlayer = addPlayer;
            this.playerID = playerID;
        }

        public void Update()
        {
            MouseState mouseState = Mouse.GetState();
            // Recomputed every Update, and Render reads it to choose DarkRed or White.
            hover = rectangle.Contains(new Point(mouseState.X, mouseState.Y));

            // Requiring the previous state to be released makes a held button fire once per press,
            // not once per frame.
            if (hover && mouseState.LeftButton == ButtonState.Pressed && oldState.LeftButton == ButtonState.Released && playerID != 0)
            {
                addPlayer(playerID);
            }
            else if (hover && mouseState.LeftButton == ButtonState.Pressed && oldState.LeftButton == ButtonState.Released && playerID == 0)
            {
                clickButton();
            }
            oldState = mouseState;
            
        }
        public void Render()
        {
            TestLevelAndMovement.GUI.Canvas.drawBorder(7, rectangle, hover ? Color.DarkRed : Color.White, Color.Black);
            // Centres the text, for example X 100, Width 200 and text 80 wide give 100 + 100 - 40
            // = 160.
            Setup.spriteBatch.DrawString(Setup.asset.m_MainFont, text, new Vector2(rectangle.X + (rectangle.Width / 2) - Setup.asset.m_MainFont.MeasureString(text).X / 2, rectangle.Y + (rectangle.Height / 2) - Setup.asset.m_MainFont.MeasureString(text).Y / 2 ), hover ? Color.DarkRed : Color.White);
        }
    }

    class StartGameButton
    {
        Rectangle rectangle;
        string text;
        public bool hover;
        MouseState oldState;
        onStart clickButton;
        public StartGameButton(int x, int y,int w,int h, string text, onStart clickButton)
        {
            rectangle = new Rectangle(x, y, w, h);
            this.text = text;
            this.clickButton = clickButton;
        }

        public void Update()
        {
            MouseState mouseState = Mouse.GetState();
            hover = rectangle.Contains(new Point(mouseState.X, mouseState.Y));

            if (hover && mouseState.LeftButton == ButtonState.Pressed && oldState.LeftButton == ButtonState.Released)
            {
                clickButton();
            }
            oldState = mouseState;
        }
        public void Render()
        {
            // These lines are placed from the window height, not from the rectangle; with the
            // default 720 the first argument is 180 + 90 + 50 = 320.
            Canvas.drawLineX(Setup.windowSize.Height / 4 + Setup.windowSize.Height / 8 + 50, Color.White);
            Canvas.drawLine(Setup.windowSize.Height / 4 + Setup.windowSize.Height / 16 + 25, Setup.windowSize.Height / 4, Setup.windowSize.Height / 4 + Setup.windowSize.Height / 8 + 50, Color.White);
            Setup.spriteBatch.DrawString(Setup.asset.m_MainFont, text, new Vector2(rectangle.X + (rectangle.Width / 2) - Setup.asset.m_MainFont.MeasureString(text).X / 2, rectangle.Y + (rectangle.Height / 2) - Setup.asset.m_MainFont.MeasureString(text).Y / 2), hover ? Color.DarkRed : Color.White);
        }

    }

    
}
