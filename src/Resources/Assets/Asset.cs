/*
 * Loads the fonts, background textures, songs and sound effects once, when the object is built
 * from a ContentManager, and exposes each as a public field for other code to read. Nothing is
 * loaded lazily, so every asset below must be in the built content before construction.
 */
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace MMP1_Pitfall.Resources.Assets
{
    public class Asset
    {
        public SpriteFont m_MainFont;
        public SpriteFont m_Headline;
        public SpriteFont m_InputFont;

        public Texture2D m_BackgroundTexture;
        public Texture2D m_BackgroundSinglePlayerScreen;
        public Texture2D m_StandardBackground;
        public Texture2D m_BlueBackground;
        public Texture2D m_OrangeBackground;
        public Texture2D m_WhiteBackground;

        public Song m_MainMenueTheme;
        public Song m_BackgroundSong;

        public SoundEffect m_ButtonClickSound;
        public SoundEffect m_PunchSound;
        public SoundEffect m_Fall;

        /// <summary>
        /// Paths are relative to the manager's RootDirectory and carry no file extension. A missing
        /// or mistyped asset makes Load throw, so no Asset is created. The ContentManager caches by
        /// name, so loading the same path elsewhere returns the same instance.
        /// </summary>
        public Asset(ContentManager content)
        {
            m_MainFont = content.Load<SpriteFont>("Font/MainFont");
            m_Headline = content.Load<SpriteFont>("Font/Headline");
            m_InputFont = content.Load<SpriteFont>("Font/InputFont");

            m_BackgroundTexture = content.Load<Texture2D>("Image/MainMenueBackground");
            m_BackgroundSinglePlayerScreen = content.Load<Texture2D>("Image/SinglePlayerBackground");
            m_StandardBackground = content.Load<Texture2D>("Image/StandardBackground");
            m_BlueBackground = content.Load<Texture2D>("Image/BlueBackground");
            m_OrangeBackground = content.Load<Texture2D>("Image/OrangeBackground");
            m_WhiteBackground = content.Load<Texture2D>("Image/WhiteBackground");

            // Songs are streamed and played through MediaPlayer, one at a time. The SoundEffect
            // fields below are loaded whole for short, overlapping playback.
            m_MainMenueTheme = content.Load<Song>("Sound/MainMenueTheme");
            m_BackgroundSong = content.Load<Song>("Sound/BackgroundSong");

            m_ButtonClickSound = content.Load<SoundEffect>("Sound/ButtonClick");
            m_PunchSound = content.Load<SoundEffect>("Sound/Punch");
            m_Fall = content.Load<SoundEffect>("Sound/Fall");
        }
    }
}
