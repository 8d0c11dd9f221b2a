/*
 * Sets up the game host. The constructor configures content, timing and a full-screen graphics
 * device, starts the save, screen and audio systems, and queues the first screens. LoadContent
 * later fills the shared asset fields and warms the content cache. Each frame, Draw clears to
 * black and lets base.Draw render the registered components, among them the ScreenManager added
 * here. The activation, deactivation and exit overrides only forward to the base class.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace Drawtopia
{
    public class GameStateManagementGame : Microsoft.Xna.Framework.Game
    {
             
        GraphicsDeviceManager graphics;
        ScreenManager screenManager;

        public GameStateManagementGame(GooglePlayHelper helper)
        {

            Content.RootDirectory = "Content";
            // With a fixed time step, Update runs at the framework's target rate rather than once
            // per drawn frame.
            this.IsFixedTimeStep = true;

            // The GraphicsDeviceManager must be created in the constructor; the device itself is
            // created later, so the full-screen setting made below applies when it is built.
            graphics = new GraphicsDeviceManager(this);

             // While the game is inactive, it sleeps one second between frames.
             InactiveSleepTime = TimeSpan.FromSeconds(1);

            InitializeLandscapeGraphics();


            // Runs before the line below that reads SaveComponent.lastColor, so that read happens
            // after the save system is initialized.
            SaveComponent.Initialize(this);
            // The screen manager gets a 1024 by 768 size and the helper passed in, and joins
            // Components so the framework drives it with the other components.
            screenManager = new ScreenManager(this, 1024, 768, helper);
            this.Components.Add(screenManager);

            AudioManagerClass.Initialize(this);
            BackgroundScreen.colorValue = SaveComponent.lastColor;
            // Activate the first screens.
            screenManager.AddScreen(new BackgroundScreen(), null);
            screenManager.AddScreen(new SplashScreen(), null);
        }

       

        void InitializeLandscapeGraphics()
        {

            graphics.IsFullScreen = true;

            // Sets 16 display units per simulation unit, so, for example, 32 display units map to
            // 2 simulation units.
            ConvertUnits.SetDisplayUnitToSimUnitRatio(16f);
            this.IsFixedTimeStep = true;
        }

        protected override void OnActivated(object sender, EventArgs args)
        {

            base.OnActivated(sender, args);
        }

        /// <summary>
        /// Handles the Exiting event of the Game.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected override void OnExiting(object sender, ExitingEventArgs args)
        {
           

            base.OnExiting(sender, args);
        }

        /// <summary>
        /// Handles the Deactivated event of the Game.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected override void OnDeactivated(object sender, EventArgs args)
        {
            
            base.OnDeactivated(sender, args);
        }

        /// <summary>
        /// This is called when the game should draw.
        /// </summary>
        /// <param name="gameTime">
        /// Provides a snapshot of timing values.
        /// </param>
        protected override void Draw(GameTime gameTime)
        {
            graphics.GraphicsDevice.Clear(Color.Black);
            base.Draw(gameTime);
        }

        /// <summary>
        /// Loads the shared assets and preloads the common textures.
        /// </summary>
        protected override void LoadContent()
        {
            // Assets.Load runs first so the static fields are ready. The loop then loads every
            // name in preloadAssets and discards the result, which still leaves each texture
            // cached in the ContentManager, so later loads of that name return at once.
            Assets.Load(Content);
            foreach (string asset in preloadAssets)
            {
                Content.Load<Texture2D>(asset);
            }
        }

        /// <summary>
        /// Texture asset names relative to Content, all loaded at startup; a missing name makes
        /// LoadContent throw. "hud" is also loaded by Assets.Load, so its load here is a cache hit.
        /// </summary>
        private static readonly string[] preloadAssets =
        {
            // reduces load time for common textures
            "Titles",
            "hud",

            "MainMenu/About",
            "MainMenu/Back",
            "MainMenu/CompleteBox",
            "MainMenu/ExitMenuBoxTop",
            "MainMenu/FailedBoxTop",
            "MainMenu/Help",
            "MainMenu/Menu",
            "MainMenu/MusicOff",
            "MainMenu/MusicOn",
            "MainMenu/NextLevel",
            "MainMenu/OK",
            "MainMenu/PauseBackground",
            "MainMenu/PauseBox",
            "MainMenu/PauseExit",
            "MainMenu/PauseResume",
            "MainMenu/Play",
            "MainMenu/Rate",
            "MainMenu/Replay",
            "MainMenu/SFXOff",
            "MainMenu/SFXOn",
            "MainMenu/StarLg",
            "MainMenu/StarLgOutline",
            
            "Common/gradient1",
            "Common/sunbeam",
            "Common/rainbow",

            "LevelSelect/1star",
            "LevelSelect/2star",
            "LevelSelect/3star",
            
            "LevelSelect/Stage1A",
            "LevelSelect/Stage2A",
            "LevelSelect/Stage3A",
            "LevelSelect/Stage4A",
            "LevelSelect/Stage5A",
            "LevelSelect/Stage6A",
            "LevelSelect/Stage6B",
			"LevelSelect/Level1",
			"LevelSelect/Level2",
			"LevelSelect/Level3",
			"LevelSelect/Level4",
			"LevelSelect/Level5",
			"LevelSelect/Level6",
			"LevelSelect/Level7",
			"LevelSelect/Level8",
			"LevelSelect/Level9",
			"LevelSelect/Level10",
            "LevelSelect/locked",
            "LevelSelect/stage2Lock",
            "LevelSelect/stage3Lock",
            "LevelSelect/stage4Lock",
			"LevelSelect/stage5Lock",

        };
    }
}
