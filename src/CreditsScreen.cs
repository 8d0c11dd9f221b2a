/*
 * Shows the credits screen: a centred credits image, audio toggles, social and store links, a back
 * button and, until it is collected, a tappable star with a particle trail. The constructor
 * registers the menu entries, LoadContent gives each one its texture and position and builds the
 * particle effect, and HandleInput hit-tests taps against those textures, so LoadContent must run
 * before input arrives. Tapping the star sets SaveComponent.isCredited and saves it. Update and
 * Draw both check that flag, so the star and its particles stop once it is set. The audio toggles
 * change shared AudioManagerClass flags and persist them through SaveComponent.SaveOptions.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;

using Android.Media;
using Android.Widget;
using Android.App;
using Android.Gms.Analytics;
using Android.Gms.Analytics.HitBuilders;
using System.Net.Sockets;
using Android.Content;
using Android.Views;
using Android.Net;

namespace Drawtopia
{
    /// <summary>
    /// Menu screen whose entries are image buttons at fixed coordinates rather than text lines;
    /// Draw paints every button itself from the textures held below.
    /// </summary>
    class CreditsScreen : MenuScreen
    {
        /// <summary>
        /// Each on/off pair is chosen at draw time from the current audio flags, so the entry's own
        /// Texture only supplies the size used for tap testing.
        /// </summary>
        public Texture2D musicOn, musicOff, SFXOn, SFXOff, facebook, twitter;

        Texture2D splashTexture;
        Texture2D starTexture;
        /// <summary>
        /// Serves both as the star's draw rectangle and as its tap area; its size comes from the
        /// loaded texture.
        /// </summary>
        Rectangle starPosition;
        Texture2D backTexture;
        Texture2D otherGames;
        
        /// <summary>
        /// Draws starEffect in Draw, with ScreenManager.Scale as its transformation so particles
        /// line up with the scaled sprites.
        /// </summary>
        SpriteBatchRenderer myRenderer;
        ParticleEffect starEffect;

        MenuEntry musicOption;
        MenuEntry sfxOption;
        MenuEntry facebookMenuEntry;
        MenuEntry twitterMenuEntry;
        MenuEntry BackMenuEntry;
        MenuEntry otherGamesMenuEntry;


        public CreditsScreen()
            : base("CREDITS")
        {
            // Zero transition times make the screen appear and leave at once.
            TransitionOnTime = TimeSpan.FromSeconds(0.0);
            TransitionOffTime = TimeSpan.FromSeconds(0.0);

            // Only taps are enabled, matching HandleInput, which ignores every other gesture type.
            EnabledGestures = GestureType.Tap;

            // The music and SFX entries get no text because they are shown only as on/off images.
            // Entry order matters: HandleInput tests entries in this order and acts on the first
            // hit.
            musicOption = new MenuEntry(string.Empty);
            musicOption.Selected += musicMenuEntrySelected;
            MenuEntries.Add(musicOption);

            sfxOption = new MenuEntry(string.Empty);
            sfxOption.Selected += sfxMenuEntrySelected;
            MenuEntries.Add(sfxOption);

            facebookMenuEntry = new MenuEntry("Facebook");
            facebookMenuEntry.Selected += facebookMenuEntrySelected;
            MenuEntries.Add(facebookMenuEntry);

            twitterMenuEntry = new MenuEntry("Twitter");
            twitterMenuEntry.Selected += twitterMenuEntrySelected;
            MenuEntries.Add(twitterMenuEntry);

            BackMenuEntry = new MenuEntry("Back");
            BackMenuEntry.Selected += BackMenuEntrySelected;
            MenuEntries.Add(BackMenuEntry);

            otherGamesMenuEntry = new MenuEntry("Other Games");
            otherGamesMenuEntry.Selected += otherGamesMenuEntrySelected;
            MenuEntries.Add(otherGamesMenuEntry);
        }

        public override void LoadContent()
        {
            ContentManager content = ScreenManager.Game.Content;

            musicOn = content.Load<Texture2D>("MainMenu/MusicOn");
            musicOff = content.Load<Texture2D>("MainMenu/MusicOff");
            // Starts with the 'on' image. Draw picks on or off each frame, while tapping uses this
            // texture's width and height.
            musicOption.Texture = musicOn;
            // Positions are in unscaled design coordinates. Draw applies ScreenManager.Scale,
            // while HandleInput compares taps with these positions unchanged.
            musicOption.Position = new Vector2(27, 65);
            SFXOn = content.Load<Texture2D>("MainMenu/SFXOn");
            SFXOff = content.Load<Texture2D>("MainMenu/SFXOff");
            sfxOption.Texture = SFXOn;
            sfxOption.Position = new Vector2(140, 65);

            facebook = content.Load<Texture2D>("MainMenu/Facebook");
            facebookMenuEntry.Texture = facebook;
            facebookMenuEntry.Position = new Vector2(805, 75);
            twitter = content.Load<Texture2D>("MainMenu/Twitter");
            twitterMenuEntry.Texture = twitter;
            twitterMenuEntry.Position = new Vector2(913, 75);

            backTexture = content.Load<Texture2D>("MainMenu/Back");

            BackMenuEntry.Texture = backTexture;
            BackMenuEntry.Position = new Vector2(20, 682);

            otherGames = content.Load<Texture2D>("MainMenu/OtherGames");

            otherGamesMenuEntry.Texture = otherGames;
            otherGamesMenuEntry.Position = new Vector2(830, 682);

            // The renderer gets the game's graphics device service from the service container
            // before its LoadContent is called further down.
            myRenderer = new SpriteBatchRenderer
            {
                GraphicsDeviceService = (IGraphicsDeviceService)ScreenManager.Game.Services.GetService(typeof(IGraphicsDeviceService))
            };

            // Configure the star effect.
            // The star effect emits two types of particle:
            starEffect = new ParticleEffect();
            starEffect.Name = "Magic Trail";

            PointEmitter starEmitter = new PointEmitter
            {
                Name = "Small Stars",

                Budget = 200,
                Term = 1.25f,
                ReleaseQuantity = 1,
                Enabled = true,

                ReleaseSpeed = new Range(32, 64),
                ReleaseColour = new ColourRange
                {
                    Red = new Range { Minimum = byte.MaxValue, Maximum = byte.MaxValue },
                    Green = new Range { Minimum = byte.MaxValue, Maximum = byte.MaxValue },
                    Blue = new Range { Minimum = byte.MaxValue, Maximum = byte.MaxValue },
                },
                ReleaseOpacity = new Range { Minimum = 1.0f, Maximum = 1.0f },
                ReleaseScale = new Range { Minimum = 20, Maximum = 28 },
                ReleaseRotation = new RotationRange { Roll = new Range { Minimum = -3.14f, Maximum = 3.14f }, },

                ParticleTextureAssetPath = "Star",
                BlendMode = EmitterBlendMode.Alpha

            };
            // Stars fade in from transparent to full opacity at 75% of their life and then fade
            // out. Damping slows their 32–64 release speed, gravity of strength 200 acts along
            // negative Y, and each particle rolls at a constant rate.
            starEmitter.Modifiers.Add(new OpacityInterpolator3() { InitialOpacity = 0.0f, Median = 0.75f, MedianOpacity = 1.0f, FinalOpacity = 0.0f });
            starEmitter.Modifiers.Add(new DampingModifier() { DampingCoefficient = 3.0f });
            starEmitter.Modifiers.Add(new LinearGravityModifier() { GravityVector = new Vector3(0, -1, 0), Strength = 200f });
            starEmitter.Modifiers.Add(new RotationModifier() { RotationRate = new Vector3(0, 0, -2) });

            starEffect.Emitters.Add(starEmitter);


            // Sparkles release 5 particles per trigger at a fixed speed and scale, with a narrower
            // roll range of about ±1.47 radians. They only fade from opaque to transparent.
            PointEmitter sparkleEmitter = new PointEmitter
            {
                Name = "Sparkles",

                Budget = 600,
                Term = 1.25f,
                ReleaseQuantity = 5,
                Enabled = true,

                ReleaseSpeed = new Range(24f, 24f),
                ReleaseColour = new ColourRange
                {
                    Red = new Range { Minimum = byte.MaxValue, Maximum = byte.MaxValue },
                    Green = new Range { Minimum = byte.MaxValue, Maximum = byte.MaxValue },
                    Blue = new Range { Minimum = byte.MaxValue, Maximum = byte.MaxValue },
                },
                ReleaseOpacity = new Range { Minimum = 1.0f, Maximum = 1.0f },
                ReleaseScale = new Range { Minimum = 20.0f, Maximum = 20.0f },
                ReleaseRotation = new RotationRange { Roll = new Range { Minimum = -1.47f, Maximum = 1.47f }, },

                ParticleTextureAssetPath = "Star",

                BlendMode = EmitterBlendMode.Alpha

            };
            sparkleEmitter.Modifiers.Add(new OpacityInterpolator2() { InitialOpacity = 1.0f, FinalOpacity = 0.0f });

            starEffect.Emitters.Add(sparkleEmitter);

            // Every emitter in the effect gets its texture loaded here and assigned before
            // Initialise is called.
            foreach (AbstractEmitter emitter in starEffect.Emitters)
            {
                emitter.ParticleTexture = content.Load<Texture2D>("Star");
                emitter.Initialise();
            }

            myRenderer.LoadContent(content);

            splashTexture = content.Load<Texture2D>("Credits");

            starTexture = content.Load<Texture2D>("Common/star");
            // The star sits at fixed design coordinates, and Update triggers particles at this
            // rectangle's centre.
            starPosition = new Rectangle(478, 406, starTexture.Width, starTexture.Height);
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            // Once the star is collected, no particles are triggered or advanced.
            if (!SaveComponent.isCredited)
            {
                // Integer halving finds the centre: with a 64×64 texture, for example, the trigger
                // point is (478+32, 406+32) = (510, 438).
                Vector3 vector = new Vector3(starPosition.X + (starTexture.Width / 2), starPosition.Y + (starTexture.Height / 2), 0);
                starEffect.Trigger(ref vector);

                // Elapsed time is doubled, so the effect runs at twice real speed; a particle term
                // of 1.25 passes in about 0.625 real seconds.
                float totalSeconds = (float)gameTime.ElapsedGameTime.TotalSeconds * 2;
                starEffect.Update(totalSeconds);
            }
        }

        void musicMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // When music hardware is unavailable, the toggle only shows a toast.
            if (!AudioManagerClass.MusicDisabled)
            {
                // While custom music is playing and game music is off, TurnOffMusicRequest is
                // called instead of flipping bgMusic.
                if (MainActivity.isCustomMusicPlaying && !AudioManagerClass.bgMusic)
                    AudioManagerClass.TurnOffMusicRequest();
                else
                {
                    // Flips the music flag, persists it and sets audioChanged for code that reacts
                    // to the change. Draw reads bgMusic directly for the button image.
                    AudioManagerClass.bgMusic = !AudioManagerClass.bgMusic;
                    SaveComponent.SaveOptions();
                    AudioManagerClass.audioChanged = true;
                }
            }
            else
                Toast.MakeText(Game.Activity, "AUDIO HARDWARE NOT FOUND", ToastLength.Short).Show();
        }

        void otherGamesMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            AudioManagerClass.MenuBeep();
            // Tries the store app's market scheme first. If StartActivity throws, it falls back to
            // the web store search. If that also throws, it shows a dialog.
            try
            {
                Android.Content.Intent intent = new Android.Content.Intent(Android.Content.Intent.ActionView,
                    Android.Net.Uri.Parse("market://search?q=pub:Super+Smith+Bros+LTD"));
                Game.Activity.StartActivity(intent);
                // The analytics event is sent only when a tracker exists and the first launch did
                // not throw.
                if (ScreenManager.helper.tracker != null)
                    ScreenManager.helper.tracker.Send(
                        new HitBuilders.EventBuilder().SetCategory("EVENT")
                                                              .SetAction("VIEWED OTHER GAMES")
                                                              .SetLabel("Viewed Other Games")
                                                              .Build());
            }
            catch (Exception)
            {
                try
                {
                    Android.Content.Intent intent = new Android.Content.Intent(Android.Content.Intent.ActionView,
                    Android.Net.Uri.Parse("http://play.google.com/store/search?q=pub:Super+Smith+Bros+LTD"));
                    Game.Activity.StartActivity(intent);
                }
                catch (Exception)
                {
                    // A custom TextView is used as the title so the message can be centred,
                    // padded, sized to 16 and coloured white.
                    Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(Game.Activity);

                    TextView title = new TextView(Game.Activity);
                    title.Text = "Ooops, the store page couldn't be opened!";
                    // CancelClicked does nothing, so OK simply closes the dialog.
                    builder.SetPositiveButton("OK", CancelClicked);

                    title.Gravity = Android.Views.GravityFlags.Center;
                    title.SetPadding(20, 25, 20, 25);
                    title.TextSize = 16;
                    title.SetTextColor(Android.Graphics.Color.White);
                    builder.SetCustomTitle(title);

                    builder.Show();
                }
            }
        }

        void sfxMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // With SFX hardware missing, only a toast is shown. Otherwise it beeps, flips sfx and
            // saves; Draw shows SFXOn or SFXOff from this flag.
            if (!AudioManagerClass.SFXDisabled)
            {
                AudioManagerClass.MenuBeep();

                AudioManagerClass.sfx = !AudioManagerClass.sfx;
                SaveComponent.SaveOptions();
            }
            else
                Toast.MakeText(Game.Activity, "AUDIO HARDWARE NOT FOUND", ToastLength.Short).Show();
        }

        void CancelClicked(object sender, DialogClickEventArgs e)
        {
        }

        void facebookMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            AudioManagerClass.MenuBeep();
            // Opens the page in the Facebook app through its URI scheme. If StartActivity throws,
            // for example because no app handles that scheme, the web address is opened instead.
            try
            {
                Android.Content.Intent intent = new Android.Content.Intent(Android.Content.Intent.ActionView,
                Android.Net.Uri.Parse("fb://page/100000000000000/"));
                Game.Activity.StartActivity(intent);
            }
            catch (Exception)
            {
                Android.Content.Intent intent = new Android.Content.Intent(Android.Content.Intent.ActionView,
                Android.Net.Uri.Parse("http://www.facebook.com/100000000000000/"));
                Game.Activity.StartActivity(intent);
            }

        }

        void twitterMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            AudioManagerClass.MenuBeep();
            // Same pattern as the Facebook entry: the Twitter app scheme first, then the web
            // profile if launching throws.
            try
            {
                Android.Content.Intent intent = new Android.Content.Intent(Android.Content.Intent.ActionView,
                Android.Net.Uri.Parse("twitter://user?screen_name=MibeZa"));
                Game.Activity.StartActivity(intent);
            }
            catch (Exception)
            {
                Android.Content.Intent intent = new Android.Content.Intent(Android.Content.Intent.ActionView,
                Android.Net.Uri.Parse("https://www.twitter.com/MibeZa"));
                Game.Activity.StartActivity(intent);
            }

        }

        void BackMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Analytics reporting is wrapped in a catch-all so a tracker failure cannot keep the
            // screen from closing. The reported screen name reflects the return to the main menu.
            try
            {
                if (ScreenManager.helper.tracker != null)
                {
                    ScreenManager.helper.tracker.SetScreenName("Main Menu");
                    ScreenManager.helper.tracker.Send(new HitBuilders.ScreenViewBuilder().Build());
                }
            }
            catch
            {

            }
            ExitScreen();
        }

        protected override void OnCancel(PlayerIndex playerIndex)
        {
            // The hardware Back path repeats the Back entry's reporting and exit.
            try
            {
                if (ScreenManager.helper.tracker != null)
                {
                    ScreenManager.helper.tracker.SetScreenName("Main Menu");
                    ScreenManager.helper.tracker.Send(new HitBuilders.ScreenViewBuilder().Build());
                }
            }
            catch
            {

            }
            ExitScreen();
        }

        public override void HandleInput(InputState input)
        {
            PlayerIndex playerIndex;

            // The hardware Back button goes through OnCancel. Processing continues afterwards, so
            // a tap in the same frame is still examined.
            if (input.IsNewButtonPress(Buttons.Back, ControllingPlayer, out playerIndex))
            {
                OnCancel(playerIndex);
            }

            // Each entry's hit box is its texture size at its position, e.g. Back at (20, 682)
            // with its image's width and height. Entries are checked in MenuEntries order and the
            // first match returns, so at most one action fires per call.
            foreach (MenuEntry menuEntry in MenuEntries)
            {
                Rectangle menuEntryRectangle = new Rectangle((int)menuEntry.Position.X, (int)menuEntry.Position.Y,
                menuEntry.Texture.Width, menuEntry.Texture.Height);

                foreach (GestureSample gesture in input.Gestures)
                {
                    if (gesture.GestureType == GestureType.Tap)
                    {
                        Point touchPosition = new Point((int)gesture.Position.X, (int)gesture.Position.Y);

                        if (menuEntryRectangle.Contains(touchPosition))
                        {
                            AudioManagerClass.MenuBeep();
                            menuEntry.OnSelectEntry(playerIndex);
                            return;
                        }
                        else if (starPosition.Contains(touchPosition) && !SaveComponent.isCredited)
                        {
                            AudioManagerClass.StarSound();
                            // The flag is set and saved before the achievement call, so the star
                            // leaves Update and Draw even when the player is not signed in.
                            SaveComponent.isCredited = true;
                            SaveComponent.SaveAchievements();
                            // The achievement is unlocked only when signed in; otherwise only the
                            // local flag records the collection.
                            if (ScreenManager.helper.signedIn)
                                ScreenManager.helper.UnlockAchievement("YOUR_CREDITS_ACHIEVEMENT_ID");
                            return;
                        }
                    }
                }
            }

        }

        public override void Draw(GameTime gameTime)
        {
            GraphicsDevice device = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            Viewport viewport = ScreenManager.Viewport;

            Rectangle fullscreen = new Rectangle(0, 0, viewport.Width, viewport.Height);
            // The viewport centre is the anchor point for the credits image.
            Vector2 fullscreenVector = new Vector2(fullscreen.Center.X, fullscreen.Center.Y);


            // Immediate mode draws in call order, so later sprites cover earlier ones; the credits
            // image covers any buttons it overlaps.
            spriteBatch.Begin(SpriteSortMode.Immediate, null, null, null, null, null, ScreenManager.Scale);

            // With music hardware missing, the off image is shown whatever bgMusic holds; the SFX
            // button below follows the same rule.
            if (!AudioManagerClass.MusicDisabled)
            {
                if (!AudioManagerClass.bgMusic)
                    spriteBatch.Draw(musicOff, musicOption.Position, Color.White);
                else
                    spriteBatch.Draw(musicOn, musicOption.Position, Color.White);
            }
            else
                spriteBatch.Draw(musicOff, musicOption.Position, Color.White);

            if (!AudioManagerClass.SFXDisabled)
            {
                if (!AudioManagerClass.sfx)
                    spriteBatch.Draw(SFXOff, sfxOption.Position, Color.White);
                else
                    spriteBatch.Draw(SFXOn, sfxOption.Position, Color.White);
            }
            else
                spriteBatch.Draw(SFXOff, sfxOption.Position, Color.White);

            spriteBatch.Draw(facebook, facebookMenuEntry.Position, Color.White);
            spriteBatch.Draw(twitter, twitterMenuEntry.Position, Color.White);
            spriteBatch.Draw(backTexture, BackMenuEntry.Position, Color.White);
            spriteBatch.Draw(otherGames, otherGamesMenuEntry.Position, Color.White);

            // An origin at half the texture size centres the credits image on the viewport centre
            // at scale 1.
            spriteBatch.Draw(splashTexture, new Vector2(fullscreenVector.X, fullscreenVector.Y), null, Color.White, 0, new Vector2(splashTexture.Width/2, splashTexture.Height/2), 1, SpriteEffects.None, 0);

            if (!SaveComponent.isCredited)
            {

                // Identity camera matrices and a zero offset render particles at their emitted
                // positions, scaled the same way as the sprite batch.
                Matrix cameraRotation = Matrix.Identity;
                Matrix cameraTranslation = Matrix.Identity;
                Vector3 propertyOffset = new Vector3(0, 0, 0);
                myRenderer.Transformation = ScreenManager.Scale;
                myRenderer.RenderEffect(starEffect, ref cameraRotation, ref cameraTranslation, ref cameraRotation, ref propertyOffset);
                spriteBatch.Draw(starTexture, starPosition, Color.White);
            }

            spriteBatch.End();
        }
    }
}
