/*
 * MonoGame entry class that hands set-up, per-frame updates and drawing to the static Setup class.
 * Initialize runs Setup.Init before base.Initialize, Update checks for exit and then calls
 * Setup.Update, and Draw clears the screen to black before Setup.Render.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using TestLevelAndMovement.ScreenManager;

namespace TestLevelAndMovement
{
    public class Game1 : Game
    {
        /// <summary>
        /// Public so that Setup.Init can read the manager and its GraphicsDevice.
        /// </summary>
        public GraphicsDeviceManager _graphics;
        private SpriteBatch _spriteBatch;

        public Game1()
        {
            _graphics = new GraphicsDeviceManager(this);

            Content.RootDirectory = "Content";
            IsMouseVisible = true;
        }

        protected override void Initialize()
        {
            TestLevelAndMovement.Setup.Init(this);
            base.Initialize();
        }

        protected override void LoadContent()
        {
            
            _spriteBatch = new SpriteBatch(GraphicsDevice);
        }

        protected override void Update(GameTime gameTime)
        {
            if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed || Keyboard.GetState().IsKeyDown(Keys.Escape))
                Exit();

            TestLevelAndMovement.Setup.Update(gameTime);
            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);

            // Restores the default depth state before the screen draws.
            GraphicsDevice.DepthStencilState = DepthStencilState.Default;

            Setup.Render();
            base.Draw(gameTime);
        }
    }
}
