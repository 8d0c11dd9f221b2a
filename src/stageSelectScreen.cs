/*
 * Builds the stage-select menu: a page-flip control with one description panel per stage, a bottom
 * HUD bar tinted per page, back and help buttons, a profile panel, the overall star count and a
 * star particle effect. Star totals are read from the static SaveComponent level fields when the
 * screen is created, so a new instance is needed to show changed progress. LoadContent must run
 * before HandleInput, Update or Draw, because those use the textures, RootControl, profile and
 * starEffect it creates. HandleInput turns a tap on a panel into a LevelSelectScreen push chosen
 * by the static PageFlipControl.tracker's current page. Update and Draw use the same current page
 * to place sparkles and pick HUD tint and background colour.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using System;
using System.Linq;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;
using Android.Gms.Analytics;
using Android.Gms.Analytics.HitBuilders;

namespace Drawtopia
{
    /// <summary>
    /// Menu screen whose single root control is a PageFlipControl holding seven
    /// LevelDescriptionPanel children, one per LevelInfos entry, in array order.
    /// </summary>
    class stageSelectScreen : SingleControlScreen
    {
        /// <summary>
        /// Back button texture; tapping inside backPosition leaves this screen.
        /// </summary>
        private Texture2D backButton;
        /// <summary>
        /// Help button texture, drawn at helpPosition; HandleInput has no tap handling for it.
        /// </summary>
        private Texture2D helpButton;
        private Rectangle backPosition;
        private Rectangle helpPosition;
        /// <summary>
        /// Strip drawn along the bottom of the screen and tinted with a different colour on each
        /// page.
        /// </summary>
        private Texture2D hud;
        /// <summary>
        /// Page the PageFlipControl opens on; stageSelectScreen(6) reopens directly on the last
        /// page.
        /// </summary>
        public int iCurrent;
        /// <summary>
        /// Sum of every level's stars plus one bonus star when SaveComponent.isCredited; passed to
        /// each panel and shown in the HUD.
        /// </summary>
        public int totalStars;
        public SpriteFont font;
        /// <summary>
        /// totalStars formatted with at least two digits, e.g. 7 becomes "07" and 123 stays "123".
        /// </summary>
        public string totalString;

        /// <summary>
        /// Draws starEffect using the game's IGraphicsDeviceService and ScreenManager.Scale as its
        /// transformation.
        /// </summary>
        private SpriteBatchRenderer myRenderer;
        /// <summary>
        /// Effect with two point emitters, triggered each frame at the centre of every visible
        /// stage panel.
        /// </summary>
        private ParticleEffect starEffect;

        private ProfilePanel profile;

        /// <summary>
        /// One entry per page, in page order. Field initializers run before the constructor body,
        /// so each stageStars is a snapshot of SaveComponent at construction; stage 5 sums levels
        /// 44 to 53, stage 6 sums 54 to 63, and stage 7 sums only levels 41 to 43.
        /// </summary>
        LevelInfo[] LevelInfos =
        {
            new LevelInfo
            {
                // Stages 1 to 6 are marked rated unconditionally; only the seventh entry copies
                // SaveComponent.isRated, which the page 6 tap branch depends on.
                stageNo = 1,
                Image = "LevelSelect/Stage1A",
                Image2 = "LevelSelect/Stage1A",
                isRated = true,
                stageStars = SaveComponent.level1Stars + SaveComponent.level2Stars + SaveComponent.level3Stars +
                SaveComponent.level4Stars + SaveComponent.level5Stars + SaveComponent.level6Stars +
                SaveComponent.level7Stars + SaveComponent.level8Stars + SaveComponent.level9Stars
                + SaveComponent.level10Stars
            },
             new LevelInfo
            {
                stageNo = 2,
                Image = "LevelSelect/Stage2A",
                Image2 = "LevelSelect/Stage2A",
                isRated = true,
                stageStars = SaveComponent.level11Stars + SaveComponent.level12Stars + SaveComponent.level13Stars +
                SaveComponent.level14Stars + SaveComponent.level15Stars + SaveComponent.level16Stars +
                SaveComponent.level17Stars + SaveComponent.level18Stars + SaveComponent.level19Stars
                + SaveComponent.level20Stars
            },
             new LevelInfo
            {
                stageNo = 3,
                Image = "LevelSelect/Stage3A",
                Image2 = "LevelSelect/Stage3A",
                isRated = true,
                stageStars = SaveComponent.level21Stars + SaveComponent.level22Stars + SaveComponent.level23Stars +
                SaveComponent.level24Stars + SaveComponent.level25Stars + SaveComponent.level26Stars +
                SaveComponent.level27Stars + SaveComponent.level28Stars + SaveComponent.level29Stars
                + SaveComponent.level30Stars
            },
              new LevelInfo
            {
                stageNo = 4,
                Image = "LevelSelect/Stage4A",
                Image2 = "LevelSelect/Stage4A",
                isRated = true,
                stageStars = SaveComponent.level31Stars + SaveComponent.level32Stars + SaveComponent.level33Stars +
                SaveComponent.level34Stars + SaveComponent.level35Stars + SaveComponent.level36Stars +
                SaveComponent.level37Stars + SaveComponent.level38Stars + SaveComponent.level39Stars
                + SaveComponent.level40Stars
            },
               new LevelInfo
            {
                stageNo = 5,
                Image = "LevelSelect/Stage5A",
                Image2 = "LevelSelect/Stage5A",
                isRated = true,
                stageStars = SaveComponent.level44Stars + SaveComponent.level45Stars + SaveComponent.level46Stars +
                SaveComponent.level47Stars + SaveComponent.level48Stars + SaveComponent.level49Stars +
                SaveComponent.level50Stars + SaveComponent.level51Stars + SaveComponent.level52Stars
                + SaveComponent.level53Stars
            },
              new LevelInfo
            {
                stageNo = 6,
                Image = "LevelSelect/Stage7A",
                Image2 = "LevelSelect/Stage7A",
                isRated = true,
                stageStars = SaveComponent.level54Stars + SaveComponent.level55Stars + SaveComponent.level56Stars +
                SaveComponent.level57Stars + SaveComponent.level58Stars + SaveComponent.level59Stars +
                SaveComponent.level60Stars + SaveComponent.level61Stars + SaveComponent.level62Stars
                + SaveComponent.level63Stars
            },
             new LevelInfo
            {
                stageNo = 7,
                Image = "LevelSelect/Stage6B",
                Image2 = "LevelSelect/Stage6B",
                isRated = SaveComponent.isRated,
                stageStars = SaveComponent.level41Stars + SaveComponent.level42Stars + SaveComponent.level43Stars
            }
        };

        /// <summary>
        /// Zero transition times make the screen appear and vanish at once, which lets the page 6
        /// tap branch swap this screen for a fresh one without a visible fade.
        /// </summary>
        public stageSelectScreen(int iCurrent)
        {
            this.TransitionOnTime = TimeSpan.FromSeconds(0);
            this.TransitionOffTime = TimeSpan.FromSeconds(0);
            // Static flag read by BackgroundScreen; it is set here so the background particles run
            // while this menu is up.
            BackgroundScreen.particleOn = true;
            this.iCurrent = iCurrent;

            // Adds all 63 level star fields one by one; every level from 1 to 63 appears exactly
            // once, so this equals the sum of all seven stageStars values.
            totalStars = SaveComponent.level1Stars + SaveComponent.level2Stars + SaveComponent.level3Stars +
                SaveComponent.level4Stars + SaveComponent.level5Stars + SaveComponent.level6Stars +
                SaveComponent.level7Stars + SaveComponent.level8Stars + SaveComponent.level9Stars
                + SaveComponent.level10Stars + SaveComponent.level11Stars + SaveComponent.level12Stars +
                SaveComponent.level13Stars + SaveComponent.level14Stars + SaveComponent.level15Stars +
                SaveComponent.level16Stars + SaveComponent.level17Stars + SaveComponent.level18Stars +
                SaveComponent.level19Stars + SaveComponent.level20Stars + SaveComponent.level21Stars +
                SaveComponent.level22Stars + SaveComponent.level23Stars + SaveComponent.level24Stars +
                SaveComponent.level25Stars + SaveComponent.level26Stars + SaveComponent.level27Stars +
                SaveComponent.level28Stars + SaveComponent.level29Stars + SaveComponent.level30Stars +
                SaveComponent.level31Stars + SaveComponent.level32Stars + SaveComponent.level33Stars +
                SaveComponent.level34Stars + SaveComponent.level35Stars + SaveComponent.level36Stars +
                SaveComponent.level37Stars + SaveComponent.level38Stars + SaveComponent.level39Stars +
                SaveComponent.level40Stars + SaveComponent.level41Stars + SaveComponent.level42Stars +
                SaveComponent.level43Stars + SaveComponent.level44Stars + SaveComponent.level45Stars +
                SaveComponent.level46Stars + SaveComponent.level47Stars + SaveComponent.level48Stars +
                SaveComponent.level49Stars + SaveComponent.level50Stars + SaveComponent.level51Stars +
                SaveComponent.level52Stars + SaveComponent.level53Stars + SaveComponent.level54Stars +
                SaveComponent.level55Stars + SaveComponent.level56Stars + SaveComponent.level57Stars +
                SaveComponent.level58Stars + SaveComponent.level59Stars + SaveComponent.level60Stars +
                SaveComponent.level61Stars + SaveComponent.level62Stars + SaveComponent.level63Stars;

            // Completing the credits earns one extra star, so a player with 40 level stars and
            // isCredited true gets totalStars 41.
            if (SaveComponent.isCredited)
            {
                totalStars = totalStars + 1;
            }

        }

        public override void LoadContent()
        {
            // Enables the gestures that the page-flip control and the tap checks in HandleInput
            // read from input.Gestures; any gesture type missing here never reaches them.
            this.EnabledGestures = GestureType.Tap | GestureType.DoubleTap | GestureType.Hold | GestureType.FreeDrag | GestureType.DragComplete;

            myRenderer = new SpriteBatchRenderer();
            // The renderer needs the graphics device service before myRenderer.LoadContent is
            // called at the end of this method.
            myRenderer.GraphicsDeviceService = (IGraphicsDeviceService)
                ScreenManager.Game.Services.GetService(typeof(IGraphicsDeviceService));

            // The profile panel is built with the activity and callback held by FacebookHelper,
            // and its own content is loaded a few lines below.
            profile = new ProfilePanel(this.ScreenManager.GraphicsDevice, FacebookHelper.activity,
                    FacebookHelper.iCallBack);

            ContentManager content = ScreenManager.Game.Content;

            backButton = content.Load<Texture2D>("MainMenu/Back");
            // Design space is 1280 by 720: the back button's top-left sits at (20, 682), so the
            // button occupies the bottom 38 pixels of the screen.
            backPosition = new Rectangle(1280 - 1260, (720 - 38), backButton.Width, backButton.Height);

            helpButton = content.Load<Texture2D>("MainMenu/Help");
            // Help button shares the bottom row at x = 830, y = 682.
            helpPosition = new Rectangle(1280 - 450, (720 - 38), helpButton.Width, helpButton.Height);

            font = content.Load<SpriteFont>("Fonts/bebas");
            profile.LoadContent();

            // Formatted once here, so the text does not change while this screen instance lives.
            totalString = totalStars.ToString("00");

            hud = content.Load<Texture2D>("hud");

            // Each panel gets totalStars as well as its own LevelInfo; the LevelInfo objects are
            // shared, and HandleInput later reads their panelRect.
            RootControl = new PageFlipControl(iCurrent);
            foreach (LevelInfo levelInfo in LevelInfos)
                RootControl.AddChild(new LevelDescriptionPanel(content, levelInfo, totalStars));

            // The first emitter releases one particle per trigger, up to 400 alive at once, each
            // living 175 units of the step passed to starEffect.Update.
            starEffect = new ProjectMercury.ParticleEffect();
            PointEmitter emitter15 = new PointEmitter();
            emitter15.Name = "Small Stars";
            emitter15.Budget = 400;
            emitter15.Term = 175;
            emitter15.ReleaseQuantity = 1;
            emitter15.Enabled = true;
            // Release speed 20 to 40 scaled by 0.016 gives a range of 0.32 to 0.64.
            emitter15.ReleaseSpeed = new Range(20f * .016f, 40f * .016f);
            // White release colour with full opacity, and the Add blend mode set below, make
            // overlapping particles brighten each other.
            emitter15.ReleaseColour = new ColourRange() { Red = new Range(255, 255), Green = new Range(255, 255), Blue = new Range(255, 255) };
            emitter15.ReleaseOpacity = new Range(1.0f, 1.0f);
            emitter15.ReleaseScale = new Range(16f, 24f);
            // Only roll varies, by up to 0.14 radians either way, so particles get a slight random
            // tilt in the screen plane.
            emitter15.ReleaseRotation = new RotationRange()
            {
                Pitch = new Range(0, 0),
                Yaw = new Range(0, 0),
                Roll = new Range(-0.14f, 0.14f),
            };
            emitter15.ParticleTextureAssetPath = "Star";
            emitter15.BlendMode = EmitterBlendMode.Add;
            // Three-point opacity curve applied over each particle's life, with its midpoint
            // placed at 75 percent of the lifetime.
            OpacityInterpolator3 emitter9Olm2 = new OpacityInterpolator3();
            emitter9Olm2.InitialOpacity = 0.0f;
            emitter9Olm2.Median = 0.75f;
            emitter9Olm2.MedianOpacity = 0.0f;
            emitter9Olm2.FinalOpacity = 0.0f;
            emitter15.Modifiers.Add(emitter9Olm2);
            // Damping coefficient 3 slows the released particles down over their lifetime.
            DampingModifier emitter18Mod6 = new DampingModifier();
            emitter18Mod6.DampingCoefficient = 3f;
            emitter15.Modifiers.Add(emitter18Mod6);
            // Constant pull along negative Y with strength 200, added to each particle's motion
            // after release.
            LinearGravityModifier emitter15Mod7 = new LinearGravityModifier();
            emitter15Mod7.GravityVector = new Vector3(0, -1, 0);
            emitter15Mod7.Strength = 200f;
            emitter15.Modifiers.Add(emitter15Mod7);
            starEffect.Emitters.Add(emitter15);


            // The second emitter releases five particles per trigger with a fixed speed of 0.12,
            // up to 700 alive, each living 275 units.
            PointEmitter emitter9 = new PointEmitter();
            emitter9.Name = "Sparkles";
            emitter9.Budget = 700;
            emitter9.Term = 275;
            emitter9.ReleaseQuantity = 5;
            emitter9.Enabled = true;
            emitter9.ReleaseSpeed = new Range(0.12f, 0.12f);
            emitter9.ReleaseColour = new ColourRange() { Red = new Range(255, 255), Green = new Range(255, 255), Blue = new Range(255, 255) };
            emitter9.ReleaseOpacity = new Range(1.0f, 1.0f);
            emitter9.ReleaseScale = new Range(16f, 16f);
            // Roll spread of 1.47 radians either way gives each sparkle a random starting angle.
            emitter9.ReleaseRotation = new RotationRange()
            {
                Pitch = new Range(0, 0),
                Yaw = new Range(0, 0),
                Roll = new Range(-1.47f, 1.47f),
            };
            emitter9.ParticleTextureAssetPath = "Star";
            emitter9.BlendMode = EmitterBlendMode.Add;
            // Sparkles start fully opaque and fade linearly to invisible by the end of their life.
            OpacityInterpolator2 emitter9Olm1 = new OpacityInterpolator2();
            emitter9Olm1.InitialOpacity = 1f;
            emitter9Olm1.FinalOpacity = 0.0f;
            emitter9.Modifiers.Add(emitter9Olm1);
            // Spins every sparkle around the Z axis at a constant rate of -2 radians per unit of
            // elapsed step.
            RotationModifier emitter9Mod3 = new RotationModifier();
            emitter9Mod3.RotationRate = new Vector3(0f, 0f, -2f);
            emitter9.Modifiers.Add(emitter9Mod3);
            starEffect.Emitters.Add(emitter9);

            // Both emitters get the "Star" texture directly from the content manager, then
            // Initialise prepares each emitter's particle budget. This must happen before Update
            // first calls Trigger.
            foreach (ProjectMercury.Emitters.AbstractEmitter emitter in starEffect.Emitters)
            {
                emitter.ParticleTexture = content.Load<Texture2D>("Star");
                emitter.Initialise();
            }

            // The renderer loads its own content last, after the emitters are ready;
            // base.LoadContent runs once RootControl and all child panels exist.
            myRenderer.LoadContent(content);
            base.LoadContent();
        }

        /// <summary>
        /// Taps are checked against every LevelInfo's panelRect in array order, before the profile
        /// panel and the base screen see the input. A tap that hits a panel or the back button
        /// returns early, so profile and page-flip handling are skipped for that frame.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            foreach (LevelInfo levelInfo in LevelInfos)
            {
                foreach (GestureSample tapSample in input.Gestures)
                {
                    // Only Tap gestures are tested here; drags and holds go straight through to
                    // the profile panel and to base.HandleInput below.
                    if (tapSample.GestureType == GestureType.Tap)
                    {
                        Point point = new Point((int)tapSample.Position.X, (int)tapSample.Position.Y);
                        // The action depends on the tracker's current page, not on which
                        // LevelInfo's rectangle was hit, so a tap on any panel acts as a tap on
                        // the centred stage.
                        if (levelInfo.panelRect.Contains(point))
                        {
                            if (PageFlipControl.tracker.CurrentPage == 0)
                            {
                                AudioManagerClass.MenuBeep();
                                this.ScreenManager.AddScreen(new LevelSelectScreen(), PlayerIndex.One);
                                // Analytics is best effort: a null tracker skips reporting, and
                                // any exception is swallowed so navigation still happens.
                                try
                                {
                                    if (ScreenManager.helper.tracker != null)
                                    {
                                        ScreenManager.helper.tracker.SetScreenName("Red Level Select");
                                        ScreenManager.helper.tracker.Send(new HitBuilders.ScreenViewBuilder().Build());
                                    }
                                }
                                catch { }
                            }
                            if (PageFlipControl.tracker.CurrentPage == 1)
                            {
                                AudioManagerClass.MenuBeep();
                                this.ScreenManager.AddScreen(new LevelSelectScreen(), PlayerIndex.One);
                                try
                                {
                                    if (ScreenManager.helper.tracker != null)
                                    {
                                        ScreenManager.helper.tracker.SetScreenName("Green Level Select");
                                        ScreenManager.helper.tracker.Send(new HitBuilders.ScreenViewBuilder().Build());
                                    }
                                }
                                catch { }
                            }
                            // From this page on, the screen view is reported before the
                            // LevelSelectScreen is pushed rather than after; the tap result is the
                            // same either way.
                            if (PageFlipControl.tracker.CurrentPage == 2)
                            {
                                AudioManagerClass.MenuBeep();
                                try
                                {
                                    if (ScreenManager.helper.tracker != null)
                                    {
                                        ScreenManager.helper.tracker.SetScreenName("Blue Level Select");
                                        ScreenManager.helper.tracker.Send(new HitBuilders.ScreenViewBuilder().Build());
                                    }
                                }
                                catch { }
                                this.ScreenManager.AddScreen(new LevelSelectScreen(), PlayerIndex.One);
                            }
                            if (PageFlipControl.tracker.CurrentPage == 3)
                            {
                                AudioManagerClass.MenuBeep();
                                try
                                {
                                    if (ScreenManager.helper.tracker != null)
                                    {
                                        ScreenManager.helper.tracker.SetScreenName("Violet Level Select");
                                        ScreenManager.helper.tracker.Send(new HitBuilders.ScreenViewBuilder().Build());
                                    }
                                }
                                catch { }
                                this.ScreenManager.AddScreen(new LevelSelectScreen(), PlayerIndex.One);
                            }
                            if (PageFlipControl.tracker.CurrentPage == 4)
                            {
                                AudioManagerClass.MenuBeep();
                                try
                                {
                                    if (ScreenManager.helper.tracker != null)
                                    {
                                        ScreenManager.helper.tracker.SetScreenName("Orange Level Select");
                                        ScreenManager.helper.tracker.Send(new HitBuilders.ScreenViewBuilder().Build());
                                    }
                                }
                                catch { }
                                this.ScreenManager.AddScreen(new LevelSelectScreen(), PlayerIndex.One);
                            }
                            if (PageFlipControl.tracker.CurrentPage == 5)
                            {
                                AudioManagerClass.MenuBeep();
                                try
                                {
                                    if (ScreenManager.helper.tracker != null)
                                    {
                                        ScreenManager.helper.tracker.SetScreenName("Pink Level Select");
                                        ScreenManager.helper.tracker.Send(new HitBuilders.ScreenViewBuilder().Build());
                                    }
                                }
                                catch { }
                                this.ScreenManager.AddScreen(new LevelSelectScreen(), PlayerIndex.One);
                            }
                            if (PageFlipControl.tracker.CurrentPage == 6)
                            {
                                AudioManagerClass.MenuBeep();
                                // The first tap on the last page only asks for a rating. It then
                                // saves the flag and replaces this screen with a new
                                // stageSelectScreen(6), whose LevelInfos are rebuilt with isRated
                                // true, and that screen reopens on the same page.
                                if (!SaveComponent.isRated)
                                {
                                    this.ScreenManager.RateGameRainbow();
                                    SaveComponent.isRated = true;
                                    SaveComponent.SaveOptions();
                                    // ExitScreen runs before AddScreen so the old instance, with
                                    // its stale isRated snapshot, is removed as the replacement is
                                    // added.
                                    ExitScreen();
                                    this.ScreenManager.AddScreen(new stageSelectScreen(6),
                                         PlayerIndex.One);
                                }
                                else
                                {
                                    // Once rated, the last page behaves like the others and opens
                                    // the level list.
                                    try
                                    {
                                        if (ScreenManager.helper.tracker != null)
                                        {
                                            ScreenManager.helper.tracker.SetScreenName("Rainbow Level Select");
                                            ScreenManager.helper.tracker.Send(new HitBuilders.ScreenViewBuilder().Build());
                                        }
                                    }
                                    catch { }
                                    this.ScreenManager.AddScreen(new LevelSelectScreen(), PlayerIndex.One);
                                }
                            }
                            // Stops after the first panel that contains the tap, so overlapping
                            // panel rectangles never push two screens for one tap.
                            return;
                        }
                        else
                        {
                            // Back is checked inside the LevelInfos loop, so a back-button tap is
                            // caught on the first pass where the current LevelInfo's panel misses
                            // the point.
                            if (backPosition.Contains(point))
                            {
                                AudioManagerClass.MenuBeep();

                                try
                                {
                                    if (ScreenManager.helper.tracker != null)
                                    {
                                        ScreenManager.helper.tracker.SetScreenName("Main Menu");
                                        ScreenManager.helper.tracker.Send(new HitBuilders.ScreenViewBuilder().Build());
                                    }
                                }
                                catch { }

                                // Exiting removes only this screen; the "Main Menu" screen name
                                // reported above is whatever screen is left underneath.
                                this.ExitScreen();
                                return;
                            }
                        }
                    }
                }
            }
            // Reached only when no tap hit a panel or the back button; base.HandleInput then
            // passes the input on to the page-flip control.
            this.profile.HandleInput(input, this.ScreenManager);
            base.HandleInput(input);
        }

        /// <summary>
        /// Triggers sparkles at the centre of each stage panel that is on screen, then advances the
        /// particle effect. Panel centres are 585 pixels apart: with CurrentPageOffset 0 the
        /// current panel is at x 445, the right one at 1030 and the left one at -140, all at y 446.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // The base update runs first, then the profile panel updates before any particles are
            // triggered.
            profile.Update(gameTime);

            // Page 0 has no left neighbour, so only the current and right panels get sparkles.
            if (PageFlipControl.tracker.CurrentPage == 0)
            {
                Vector3 currentPanelPos = new Vector3(PageFlipControl.tracker.CurrentPageOffset + 445, 446, 0);
                starEffect.Trigger(ref currentPanelPos);
                if (PageFlipControl.tracker.IsRightPageVisible)
                {
                    Vector3 rightPanelPos = new Vector3(PageFlipControl.tracker.CurrentPageOffset + 780 + 250, 446, 0);
                    starEffect.Trigger(ref rightPanelPos);
                }
            }
            if (PageFlipControl.tracker.CurrentPage == 1)
            {
                Vector3 currentPanelPos = new Vector3(PageFlipControl.tracker.CurrentPageOffset + 445, 446, 0);
                starEffect.Trigger(ref currentPanelPos);
                if (PageFlipControl.tracker.IsRightPageVisible)
                {
                    Vector3 rightPanelPos = new Vector3(PageFlipControl.tracker.CurrentPageOffset + 780 + 250, 446, 0);
                    starEffect.Trigger(ref rightPanelPos);
                }
                if (PageFlipControl.tracker.IsLeftPageVisible)
                {
                    Vector3 leftPanelPos = new Vector3(PageFlipControl.tracker.CurrentPageOffset - 140, 446, 0);
                    starEffect.Trigger(ref leftPanelPos);
                }
            }
            if (PageFlipControl.tracker.CurrentPage == 2)
            {
                Vector3 currentPanelPos = new Vector3(PageFlipControl.tracker.CurrentPageOffset + 445, 446, 0);
                starEffect.Trigger(ref currentPanelPos);
                if (PageFlipControl.tracker.IsRightPageVisible)
                {
                    Vector3 rightPanelPos = new Vector3(PageFlipControl.tracker.CurrentPageOffset + 780 + 250, 446, 0);
                    starEffect.Trigger(ref rightPanelPos);
                }
                if (PageFlipControl.tracker.IsLeftPageVisible)
                {
                    Vector3 leftPanelPos = new Vector3(PageFlipControl.tracker.CurrentPageOffset - 140, 446, 0);
                    starEffect.Trigger(ref leftPanelPos);
                }
            }
            if (PageFlipControl.tracker.CurrentPage == 3)
            {
                Vector3 currentPanelPos = new Vector3(PageFlipControl.tracker.CurrentPageOffset + 445, 446, 0);
                starEffect.Trigger(ref currentPanelPos);
                if (PageFlipControl.tracker.IsRightPageVisible)
                {
                    Vector3 rightPanelPos = new Vector3(PageFlipControl.tracker.CurrentPageOffset + 780 + 250, 446, 0);
                    starEffect.Trigger(ref rightPanelPos);
                }
                if (PageFlipControl.tracker.IsLeftPageVisible)
                {
                    Vector3 leftPanelPos = new Vector3(PageFlipControl.tracker.CurrentPageOffset - 140, 446, 0);
                    starEffect.Trigger(ref leftPanelPos);
                }
            }
            if (PageFlipControl.tracker.CurrentPage == 4)
            {
                Vector3 currentPanelPos = new Vector3(PageFlipControl.tracker.CurrentPageOffset + 445, 446, 0);
                starEffect.Trigger(ref currentPanelPos);
                if (PageFlipControl.tracker.IsRightPageVisible)
                {
                    Vector3 rightPanelPos = new Vector3(PageFlipControl.tracker.CurrentPageOffset + 780 + 250, 446, 0);
                    starEffect.Trigger(ref rightPanelPos);
                }
                if (PageFlipControl.tracker.IsLeftPageVisible)
                {
                    Vector3 leftPanelPos = new Vector3(PageFlipControl.tracker.CurrentPageOffset - 140, 446, 0);
                    starEffect.Trigger(ref leftPanelPos);
                }
            }
            if (PageFlipControl.tracker.CurrentPage == 5)
            {
                Vector3 currentPanelPos = new Vector3(PageFlipControl.tracker.CurrentPageOffset + 445, 446, 0);
                starEffect.Trigger(ref currentPanelPos);
                // The right neighbour of page 5 is the rating-locked last stage, so it sparkles
                // only once the game has been rated.
                if (PageFlipControl.tracker.IsRightPageVisible && SaveComponent.isRated)
                {
                    Vector3 rightPanelPos = new Vector3(PageFlipControl.tracker.CurrentPageOffset + 780 + 250, 446, 0);
                    starEffect.Trigger(ref rightPanelPos);
                }
                if (PageFlipControl.tracker.IsLeftPageVisible)
                {
                    Vector3 leftPanelPos = new Vector3(PageFlipControl.tracker.CurrentPageOffset - 140, 446, 0);
                    starEffect.Trigger(ref leftPanelPos);
                }
            }
            // The last page has no right neighbour, and its own panel sparkles only after rating;
            // the left neighbour always does.
            if (PageFlipControl.tracker.CurrentPage == 6)
            {
                if (SaveComponent.isRated)
                {
                    Vector3 currentPanelPos = new Vector3(PageFlipControl.tracker.CurrentPageOffset + 445, 446, 0);
                    starEffect.Trigger(ref currentPanelPos);
                }
                if (PageFlipControl.tracker.IsLeftPageVisible)
                {
                    Vector3 leftPanelPos = new Vector3(PageFlipControl.tracker.CurrentPageOffset - 140, 446, 0);
                    starEffect.Trigger(ref leftPanelPos);
                }
            }



            // The effect is advanced by elapsed milliseconds, so emitter Term, speeds and modifier
            // rates are all measured against this millisecond step.
            float actualDeltaTime = (float)gameTime.ElapsedGameTime.TotalMilliseconds;

            // Triggers queued above are released when the effect updates, one frame step at a
            // time.
            starEffect.Update(actualDeltaTime);

        }

        /// <summary>
        /// Everything is drawn in one immediate-mode batch scaled by ScreenManager.Scale. In order:
        /// the page-tinted HUD, the buttons, the profile, the star count, then the particle effect.
        /// While drawing it also sets the static BackgroundScreen.colorValue for the current page.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            this.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Immediate, null, null, null, null, null, this.ScreenManager.Scale);
            if (PageFlipControl.tracker.CurrentPage == 0)
            {
                // The HUD's bottom edge sits 38 pixels above 720, on the same line as the top of
                // the buttons at y 682, whatever the texture's height.
                this.ScreenManager.SpriteBatch.Draw(hud, new Rectangle(0, (720 - 38 - hud.Height), hud.Width, hud.Height), Color.DarkRed);
                // Each page writes its own background colour code; pages 5 and 6 use codes 7 and
                // 6, so code and page index do not line up there.
                BackgroundScreen.colorValue = 1;
            }
            if (PageFlipControl.tracker.CurrentPage == 1)
            {
                this.ScreenManager.SpriteBatch.Draw(hud, new Rectangle(0, (720 - 38 - hud.Height), hud.Width, hud.Height), Color.Green);
                BackgroundScreen.colorValue = 2;
            }
            if (PageFlipControl.tracker.CurrentPage == 2)
            {
                this.ScreenManager.SpriteBatch.Draw(hud, new Rectangle(0, (720 - 38 - hud.Height), hud.Width, hud.Height), Color.DarkBlue);
                BackgroundScreen.colorValue = 3;
            }
            if (PageFlipControl.tracker.CurrentPage == 3)
            {
                this.ScreenManager.SpriteBatch.Draw(hud, new Rectangle(0, (720 - 38 - hud.Height), hud.Width, hud.Height), Color.Purple);
                BackgroundScreen.colorValue = 4;
            }
            if (PageFlipControl.tracker.CurrentPage == 4)
            {
                this.ScreenManager.SpriteBatch.Draw(hud, new Rectangle(0, (720 - 38 - hud.Height), hud.Width, hud.Height), new Color(185, 35, 0));
                BackgroundScreen.colorValue = 5;
            }
            //Pink Background
            if (PageFlipControl.tracker.CurrentPage == 5)
            {
                this.ScreenManager.SpriteBatch.Draw(hud, new Rectangle(0, (720 - 38 - hud.Height), hud.Width, hud.Height), new Color(180, 21, 133));
                BackgroundScreen.colorValue = 7;
            }
            if (PageFlipControl.tracker.CurrentPage == 6)
            {
                this.ScreenManager.SpriteBatch.Draw(hud, new Rectangle(0, (720 - 38 - hud.Height), hud.Width, hud.Height), Color.DarkSlateBlue);
                BackgroundScreen.colorValue = 6;
            }
            // Buttons are drawn after the HUD so they appear on top of it in immediate mode.
            this.ScreenManager.SpriteBatch.Draw(backButton, backPosition, Color.White);
            this.ScreenManager.SpriteBatch.Draw(helpButton, helpPosition, Color.White);
            profile.Draw(this.ScreenManager.SpriteBatch);
            // A three-digit total is drawn 7 pixels further left than a two-digit one: x is 940
            // below 100 stars and 933 from 100 up, at y 690.
            if (totalStars < 100)
            {
                // Drawn at 0.75 scale with no rotation, origin at the top-left of the text.
                this.ScreenManager.SpriteBatch.DrawString(font,
                totalString, new Vector2(1014 - 74, (720 - 30)),
                Color.White, 0, Vector2.Zero, .75f,
                SpriteEffects.None, 1);
            }
            else
            {
                this.ScreenManager.SpriteBatch.DrawString(font,
                totalString, new Vector2(1007 - 74, (720 - 30)),
                Color.White, 0, Vector2.Zero, .75f,
                SpriteEffects.None, 1);
            }
            Matrix identity = Matrix.Identity;
            Vector3 zero = Vector3.Zero;

            // The renderer uses the same scale matrix as the sprite batch so particles line up
            // with the panel positions chosen in Update.
            myRenderer.Transformation = ScreenManager.Scale;

            // The effect is drawn with identity world, view and projection matrices, so trigger
            // positions are used directly in the 1280 by 720 design space before Transformation
            // scales them.
            myRenderer.RenderEffect(starEffect, ref identity, ref identity, ref identity, ref zero);

            // The batch is ended before base.Draw, so anything the base screen draws comes after
            // this screen's HUD and particles.
            this.ScreenManager.SpriteBatch.End();
            base.Draw(gameTime);
        }
    }
}
