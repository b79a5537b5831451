/*
 * Static hub holding the graphics objects, content, loaded assets and the active Screen for the
 * rest of the game. Init must run once, after the GraphicsDeviceManager exists. It sizes the back
 * buffer to windowSize, loads the Asset set, sets point filtering and then opens MainMenu. Update
 * adds up elapsed time and stores the GameTime before updating the current screen, and Render
 * wraps that screen's drawing in a single spriteBatch Begin/End pair.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using MMP1_Pitfall.Resources.Assets;
using TestLevelAndMovement.ScreenManager;

namespace TestLevelAndMovement
{
    public class Setup
    {
		public static SpriteBatch spriteBatch;
		public static GraphicsDevice gDevice;
		public static GraphicsDeviceManager gManager;
		public static ContentManager content;
		public static GameTime gameTime;
		public static Game1 game;
		public static GameWindow window;
		public static Screen currentScreen;
		/// <summary>
		/// Running total of elapsed seconds, increased on every Update.
		/// </summary>
		public static double doubleCountTime = 0;
		public static SpriteFont debugFont;
		/// <summary>
		/// Applied as the back buffer size in Init; other code works out positions from its Height.
		/// </summary>
		public static Rectangle windowSize = new Rectangle(0, 0, 1080, 720);
		private static SamplerState sampler;
		public static Asset asset;
		public static GameScreen gameScreen;
		public static bool PlayerOneAnimationSet = false;
		public static bool PlayerTwoAnimationSet = false;
		public static bool PlayerThreeAnimationSet = false;
		public static bool PlayerFourAnimationSet = false;
		public static Texture2D m_VideoTexture;

		public static void Init(Game1 _game)
		{

			game = _game;
			gManager = _game._graphics;
			gDevice = gManager.GraphicsDevice;
			content = _game.Content;
			spriteBatch = new SpriteBatch(gDevice);
			window = _game.Window;
			gManager.PreferredBackBufferWidth = windowSize.Width;
			gManager.PreferredBackBufferHeight = windowSize.Height;
			gManager.ApplyChanges();
			TestLevelAndMovement.GUI.Canvas.SetUpCanvas();
			asset = new Asset(content);
			sampler = new SamplerState();
			sampler.Filter = TextureFilter.Point;
			gDevice.SamplerStates[0] = sampler;
			// Runs last so the menu's Init finds the device, sprite batch and assets already in
			// place.
			setScreen(new MainMenu());
		}
		public static void Reset()
		{
		}

		public static void Update(GameTime _gameTime)
		{
			doubleCountTime += _gameTime.ElapsedGameTime.TotalSeconds; //do not remove
			gameTime = _gameTime;
			// Relies on Init having already set currentScreen through setScreen.
			currentScreen.Update();
		}

		public static void Render()
		{
			spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied, SamplerState.PointClamp,
				DepthStencilState.Default, RasterizerState.CullCounterClockwise);
			gDevice.DepthStencilState = DepthStencilState.Default;
			gDevice.SamplerStates[0] = sampler;
			// Every screen draws inside this one Begin/End pair, so screens must not call Begin
			// themselves.
			currentScreen.Render();
			spriteBatch.End();
		}
		public static void setScreen(Screen newScreen)
		{
			currentScreen = newScreen;
			currentScreen.Init();
		}
	}
}
