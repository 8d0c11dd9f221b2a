/*
 * Runs the screen shown after a level is finished. The constructor turns the remaining ink and the
 * collected stars into a score and saves the best stars, best score, level unlocks and the colour
 * theme through SaveComponent. LoadContent submits a total score and builds the star particle
 * effect. Each Update drains the ink bar and counts the displayed score up one point per frame
 * until it reaches the ink percentage. After that an elapsed clock drives a particle burst, a
 * stamp sound and a +100 score step for each earned star. Draw renders the tinted panel, the star
 * outlines and the score, then the particles and the shrinking stars. HandleInput maps taps to
 * replay, next level or the exit box, and it relies on LoadContent having set the entry textures
 * first.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;
using ProjectMercury;
using ProjectMercury.Controllers;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;
using Android.Gms.Analytics.HitBuilders;
using Android.Gms.Analytics;

namespace Drawtopia
{
    /// <summary>
    /// Adds its two entries to the inherited MenuEntries list, and HandleInput walks that list for
    /// tap hit-testing. Draw never calls the base Draw, so everything visible comes from this
    /// class. Per-frame state lives in the fields below: the constructor sets them once, and Update
    /// and Draw advance them.
    /// </summary>
    class LevelCompleteScreen : MenuScreen
    {

        /// <summary>
        /// pauseBox is the backdrop that Draw tints by colour theme at pauseBackgroundPosition.
        /// completeBox is the inner panel, and its top-left corner (187, 245) anchors every star,
        /// button and score position on this screen.
        /// </summary>
        Texture2D pauseBox;
        Texture2D completeBox;
        Vector2 completeBoxPosition = new Vector2(187, 245);
        Vector2 pauseBackgroundPosition = new Vector2(88, 145);

        /// <summary>
        /// undoRect and playRect are assigned in LoadContent, and a tap on either replays the
        /// level. pauseRect is fixed when the field is initialised and opens the exit box.
        /// </summary>
        Rectangle undoRect;
        Rectangle playRect;
        Rectangle pauseRect = new Rectangle(830, 682, 175, 70);
        /// <summary>
        /// Zero-based level index stored as a float and compared with whole numbers. Index 4 is the
        /// fifth level, so tracker names use index + 1 for the current level and index + 2 for the
        /// next one.
        /// </summary>
        float levelIndex;
        /// <summary>
        /// Recomputed every Update as the opposite of otherScreenHasFocus. While it is false, Draw
        /// shows no panel, particles or stars, but it still begins and ends both sprite batches.
        /// </summary>
        bool visible;

        /// <summary>
        /// Set in LoadContent. star is the filled-star sprite, and its height also places the
        /// particle trigger points in Update.
        /// </summary>
        public Texture2D replay;
        public Texture2D next;
        public Texture2D starOutline;
        public Texture2D star;

        /// <summary>
        /// Kept as fields so LoadContent can give them textures and positions after the constructor
        /// has registered their Selected handlers.
        /// </summary>
        MenuEntry replayMenuEntry;
        MenuEntry nextMenuEntry;

        /// <summary>
        /// Seconds since the score count-up finished. It stays 0 until inkCompleted is set, then
        /// drives the particle windows, sounds and score steps in Update and the star appearance
        /// times in Draw.
        /// </summary>
        public float elapsed = 0;
        /// <summary>
        /// One-shot latches for the three stamp sounds. Each timing window spans many frames, so
        /// without these a sound would replay every frame.
        /// </summary>
        bool played = false;
        bool played1 = false;
        bool played2 = false;
        /// <summary>
        /// Star count passed to the constructor. Counts 0 to 3 each add a score bonus, and Update
        /// and Draw animate one star per point up to three.
        /// </summary>
        int starsCollected;
        /// <summary>
        /// Draw scale of each star. Each starts at 3 and shrinks by 5 per second once its star
        /// appears, clamping at 1, so a star reaches full size about 0.4 s after it first shows (2
        /// / 5 = 0.4).
        /// </summary>
        float scale = 3;
        float scale1 = 3;
        float scale2 = 3;

        /// <summary>
        /// Ink bar of the finished level. The constructor reads its value and maximum for the
        /// score, and Update then drives ink.value down to 0 as the count-up animation.
        /// </summary>
        private ProgressBar ink;

        /// <summary>
        /// score counts from 0 up to the whole ink percentage, one point per Update. drawnScore is
        /// what Draw shows and jumps by 100 per star once the stars land. finalScore is the value
        /// saved and does not change after the constructor.
        /// </summary>
        int score = 0;
        /// <summary>
        /// Text colour for the score, chosen in the constructor from the same theme value that
        /// tints the backdrop in Draw.
        /// </summary>
        SpriteFont scoreFont;
        Color scoreColor;
        int finalScore;
        int drawnScore;
        /// <summary>
        /// Percentage of ink remaining, 0 to 100 while value stays within maximum. Only its
        /// truncated integer part reaches the score.
        /// </summary>
        float inkPercentage;
   
        /// <summary>
        /// Latches so each star's 100-point step is applied to drawnScore once.
        /// </summary>
        bool star1Updated = false;
        bool star2Updated = false;
        bool star3Updated = false;

        /// <summary>
        /// Set once score reaches the ink percentage. It gates the elapsed clock and therefore
        /// every star effect.
        /// </summary>
        bool inkCompleted = false;
        /// <summary>
        /// Renderer and effect for the star bursts, both built in LoadContent; Update triggers and
        /// advances the effect and Draw renders it.
        /// </summary>
        SpriteBatchRenderer myRenderer;
        ParticleEffect starHitEffect;



        /// <summary>
        /// Makes the screen appear and leave with no transition time and accept only taps. It then
        /// does all saving before the screen is ever drawn: the colour option, plus per-level
        /// stars, score and unlock flags.
        /// </summary>
        public LevelCompleteScreen(float levelIndex, int stars, ProgressBar ink)
            : base("LEVEL COMPLETE")
        {

            EnabledGestures = GestureType.Tap;
            TransitionOnTime = TimeSpan.Zero;
            TransitionOffTime = TimeSpan.Zero;

            this.ink = ink;

            starsCollected = stars;

            this.levelIndex = levelIndex;

            replayMenuEntry = new MenuEntry("Replay Level");
            replayMenuEntry.Selected += replayMenuEntrySelected;
            MenuEntries.Add(replayMenuEntry);

            nextMenuEntry = new MenuEntry("Next Level");
            nextMenuEntry.Selected += nextMenuEntrySelected;
            MenuEntries.Add(nextMenuEntry);


            // Example: a value of 93 with a maximum of 150 gives 62, so (int)inkPercentage is 62.
            inkPercentage = (ink.value / ink.maximum) * 100;


            // finalScore is the whole ink percentage plus 100 per star, e.g. 62 + 200 = 262 for
            // two stars. A star count outside 0 to 3 matches no branch and leaves finalScore at 0.
            if (starsCollected == 0)
            {
                finalScore = (int)inkPercentage;
            }
            if (starsCollected == 1)
            {
                finalScore = (int)inkPercentage + 100;
            }
            if (starsCollected == 2)
            {
                finalScore = (int)inkPercentage + 200;
            }
            if (starsCollected == 3)
            {
                finalScore = (int)inkPercentage + 300;
            }



            // For theme values 1 to 7, the value is saved as the last colour and mapped to the
            // score text colour, which is the same tint Draw uses for the backdrop. Any other
            // value saves nothing and leaves scoreColor at its default, which has zero alpha. At
            // most one branch can match.
            if (BackgroundScreen.colorValue == 1)
            {
                SaveComponent.lastColor = 1;
                SaveComponent.SaveOptions();
                scoreColor = Color.DarkRed;
            }
            if (BackgroundScreen.colorValue == 2)
            {
                SaveComponent.lastColor = 2;
                SaveComponent.SaveOptions();
                scoreColor = Color.Green;
            }
            if (BackgroundScreen.colorValue == 3)
            {
                SaveComponent.lastColor = 3;
                SaveComponent.SaveOptions();
                scoreColor = Color.DarkBlue;
            }
            if (BackgroundScreen.colorValue == 4)
            {
                SaveComponent.lastColor = 4;
                SaveComponent.SaveOptions();
                scoreColor = Color.Purple;
            }
            if (BackgroundScreen.colorValue == 5)
            {
                SaveComponent.lastColor = 5;
                SaveComponent.SaveOptions();
                scoreColor = new Color(185, 35, 0);
            }
            if (BackgroundScreen.colorValue == 6)
            {
                SaveComponent.lastColor = 6;
                SaveComponent.SaveOptions();
                scoreColor = Color.DarkSlateBlue;
            }
            if (BackgroundScreen.colorValue == 7)
            {
                SaveComponent.lastColor = 7;
                SaveComponent.SaveOptions();
                scoreColor = new Color(180, 21, 133);
            }

            // Index N maps to the level N+1 fields. Stars and score are each written only when
            // strictly higher than the stored best, so a replay with an equal or lower result
            // saves nothing. An index outside 0 to 62 matches no block and saves nothing.
            if (levelIndex == 0)
            {
                if (starsCollected > SaveComponent.level1Stars)
                {
                    SaveComponent.level1Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level1Score)
                {
                    SaveComponent.level1Score = finalScore;
                    SaveComponent.SaveScores();
                }
            }
            if (levelIndex == 1)
            {
                if (starsCollected > SaveComponent.level2Stars)
                {
                    SaveComponent.level2Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level2Score)
                {
                    SaveComponent.level2Score = finalScore;
                    SaveComponent.SaveScores();
                }
            }
            if (levelIndex == 2)
            {
                if (starsCollected > SaveComponent.level3Stars)
                {
                    SaveComponent.level3Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level3Score)
                {
                    SaveComponent.level3Score = finalScore;
                    SaveComponent.SaveScores();
                }
                // The next level's lock is cleared on every completion of this level, whatever the
                // stars or score. Only indices 2–8, 12–18, 22–28, 32–38, 45–51 and 55–61 clear a
                // lock; the rest leave all locks unchanged.
                SaveComponent.level4Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 3)
            {
                if (starsCollected > SaveComponent.level4Stars)
                {
                    SaveComponent.level4Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level4Score)
                {
                    SaveComponent.level4Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level5Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 4)
            {
                if (starsCollected > SaveComponent.level5Stars)
                {
                    SaveComponent.level5Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level5Score)
                {
                    SaveComponent.level5Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level6Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 5)
            {
                if (starsCollected > SaveComponent.level6Stars)
                {
                    SaveComponent.level6Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level6Score)
                {
                    SaveComponent.level6Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level7Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 6)
            {
                if (starsCollected > SaveComponent.level7Stars)
                {
                    SaveComponent.level7Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level7Score)
                {
                    SaveComponent.level7Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level8Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 7)
            {
                if (starsCollected > SaveComponent.level8Stars)
                {
                    SaveComponent.level8Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level8Score)
                {
                    SaveComponent.level8Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level9Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 8)
            {
                if (starsCollected > SaveComponent.level9Stars)
                {
                    SaveComponent.level9Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level9Score)
                {
                    SaveComponent.level9Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level10Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            // Index 9 saves stars and score only. Indices 0, 1, 10, 11, 19–21, 29–31, 39–44, 52–54
            // and 62 likewise clear no lock.
            if (levelIndex == 9)
            {
                if (starsCollected > SaveComponent.level10Stars)
                {
                    SaveComponent.level10Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level10Score)
                {
                    SaveComponent.level10Score = finalScore;
                    SaveComponent.SaveScores();
                }
            }
            if (levelIndex == 10)
            {
                if (starsCollected > SaveComponent.level11Stars)
                {
                    SaveComponent.level11Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level11Score)
                {
                    SaveComponent.level11Score = finalScore;
                    SaveComponent.SaveScores();
                }
            }
            if (levelIndex == 11)
            {
                if (starsCollected > SaveComponent.level12Stars)
                {
                    SaveComponent.level12Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level12Score)
                {
                    SaveComponent.level12Score = finalScore;
                    SaveComponent.SaveScores();
                }
            }
            if (levelIndex == 12)
            {
                if (starsCollected > SaveComponent.level13Stars)
                {
                    SaveComponent.level13Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level13Score)
                {
                    SaveComponent.level13Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level14Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 13)
            {
                if (starsCollected > SaveComponent.level14Stars)
                {
                    SaveComponent.level14Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level14Score)
                {
                    SaveComponent.level14Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level15Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 14)
            {
                if (starsCollected > SaveComponent.level15Stars)
                {
                    SaveComponent.level15Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level15Score)
                {
                    SaveComponent.level15Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level16Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 15)
            {
                if (starsCollected > SaveComponent.level16Stars)
                {
                    SaveComponent.level16Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level16Score)
                {
                    SaveComponent.level16Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level17Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 16)
            {
                if (starsCollected > SaveComponent.level17Stars)
                {
                    SaveComponent.level17Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level17Score)
                {
                    SaveComponent.level17Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level18Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 17)
            {
                if (starsCollected > SaveComponent.level18Stars)
                {
                    SaveComponent.level18Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level18Score)
                {
                    SaveComponent.level18Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level19Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 18)
            {
                if (starsCollected > SaveComponent.level19Stars)
                {
                    SaveComponent.level19Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level19Score)
                {
                    SaveComponent.level19Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level20Locked = false;
                // Index 18 clears level20Locked, the last unlock in the 12–18 run; indices 19 to
                // 21 that follow unlock nothing.
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 19)
            {
                if (starsCollected > SaveComponent.level20Stars)
                {
                    SaveComponent.level20Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level20Score)
                {
                    SaveComponent.level20Score = finalScore;
                    SaveComponent.SaveScores();
                }
            }
            if (levelIndex == 20)
            {
                if (starsCollected > SaveComponent.level21Stars)
                {
                    SaveComponent.level21Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level21Score)
                {
                    SaveComponent.level21Score = finalScore;
                    SaveComponent.SaveScores();
                }
            }
            if (levelIndex == 21)
            {
                if (starsCollected > SaveComponent.level22Stars)
                {
                    SaveComponent.level22Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level22Score)
                {
                    SaveComponent.level22Score = finalScore;
                    SaveComponent.SaveScores();
                }
            }
            if (levelIndex == 22)
            {
                if (starsCollected > SaveComponent.level23Stars)
                {
                    SaveComponent.level23Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level23Score)
                {
                    SaveComponent.level23Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level24Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 23)
            {
                if (starsCollected > SaveComponent.level24Stars)
                {
                    SaveComponent.level24Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level24Score)
                {
                    SaveComponent.level24Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level25Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 24)
            {
                if (starsCollected > SaveComponent.level25Stars)
                {
                    SaveComponent.level25Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level25Score)
                {
                    SaveComponent.level25Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level26Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 25)
            {
                if (starsCollected > SaveComponent.level26Stars)
                {
                    SaveComponent.level26Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level26Score)
                {
                    SaveComponent.level26Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level27Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 26)
            {
                if (starsCollected > SaveComponent.level27Stars)
                {
                    SaveComponent.level27Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level27Score)
                {
                    SaveComponent.level27Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level28Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 27)
            {
                if (starsCollected > SaveComponent.level28Stars)
                {
                    SaveComponent.level28Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level28Score)
                {
                    SaveComponent.level28Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level29Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 28)
            {
                if (starsCollected > SaveComponent.level29Stars)
                {
                    SaveComponent.level29Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level29Score)
                {
                    SaveComponent.level29Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level30Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 29)
            {
                if (starsCollected > SaveComponent.level30Stars)
                {
                    SaveComponent.level30Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level30Score)
                {
                    SaveComponent.level30Score = finalScore;
                    SaveComponent.SaveScores();
                }
            }
            if (levelIndex == 30)
            {
                if (starsCollected > SaveComponent.level31Stars)
                {
                    SaveComponent.level31Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level31Score)
                {
                    SaveComponent.level31Score = finalScore;
                    SaveComponent.SaveScores();
                }
            }
            if (levelIndex == 31)
            {
                if (starsCollected > SaveComponent.level32Stars)
                {
                    SaveComponent.level32Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level32Score)
                {
                    SaveComponent.level32Score = finalScore;
                    SaveComponent.SaveScores();
                }
            }
            if (levelIndex == 32)
            {
                if (starsCollected > SaveComponent.level33Stars)
                {
                    SaveComponent.level33Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level33Score)
                {
                    SaveComponent.level33Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level34Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 33)
            {
                if (starsCollected > SaveComponent.level34Stars)
                {
                    SaveComponent.level34Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level34Score)
                {
                    SaveComponent.level34Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level35Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 34)
            {
                if (starsCollected > SaveComponent.level35Stars)
                {
                    SaveComponent.level35Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level35Score)
                {
                    SaveComponent.level35Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level36Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 35)
            {
                if (starsCollected > SaveComponent.level36Stars)
                {
                    SaveComponent.level36Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level36Score)
                {
                    SaveComponent.level36Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level37Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 36)
            {
                if (starsCollected > SaveComponent.level37Stars)
                {
                    SaveComponent.level37Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level37Score)
                {
                    SaveComponent.level37Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level38Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 37)
            {
                if (starsCollected > SaveComponent.level38Stars)
                {
                    SaveComponent.level38Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level38Score)
                {
                    SaveComponent.level38Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level39Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 38)
            {
                if (starsCollected > SaveComponent.level39Stars)
                {
                    SaveComponent.level39Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level39Score)
                {
                    SaveComponent.level39Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level40Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 39)
            {
                if (starsCollected > SaveComponent.level40Stars)
                {
                    SaveComponent.level40Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level40Score)
                {
                    SaveComponent.level40Score = finalScore;
                    SaveComponent.SaveScores();
                }
            }
            // Indices 40 to 42 are the ones whose Next Level leads back to the stage 6 select when
            // the theme value is 6. Here they only save stars and score.
            if (levelIndex == 40)
            {
                if (starsCollected > SaveComponent.level41Stars)
                {
                    SaveComponent.level41Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level41Score)
                {
                    SaveComponent.level41Score = finalScore;
                    SaveComponent.SaveScores();
                }
            }
            if (levelIndex == 41)
            {
                if (starsCollected > SaveComponent.level42Stars)
                {
                    SaveComponent.level42Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level42Score)
                {
                    SaveComponent.level42Score = finalScore;
                    SaveComponent.SaveScores();
                }
            }
            if (levelIndex == 42)
            {
                if (starsCollected > SaveComponent.level43Stars)
                {
                    SaveComponent.level43Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level43Score)
                {
                    SaveComponent.level43Score = finalScore;
                    SaveComponent.SaveScores();
                }
            }
            if (levelIndex == 43)
            {
                if (starsCollected > SaveComponent.level44Stars)
                {
                    SaveComponent.level44Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level44Score)
                {
                    SaveComponent.level44Score = finalScore;
                    SaveComponent.SaveScores();
                }
            }
            if (levelIndex == 44)
            {
                if (starsCollected > SaveComponent.level45Stars)
                {
                    SaveComponent.level45Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level45Score)
                {
                    SaveComponent.level45Score = finalScore;
                    SaveComponent.SaveScores();
                }
            }
            if (levelIndex == 45)
            {
                if (starsCollected > SaveComponent.level46Stars)
                {
                    SaveComponent.level46Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level46Score)
                {
                    SaveComponent.level46Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level47Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 46)
            {
                if (starsCollected > SaveComponent.level47Stars)
                {
                    SaveComponent.level47Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level47Score)
                {
                    SaveComponent.level47Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level48Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 47)
            {
                if (starsCollected > SaveComponent.level48Stars)
                {
                    SaveComponent.level48Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level48Score)
                {
                    SaveComponent.level48Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level49Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 48)
            {
                if (starsCollected > SaveComponent.level49Stars)
                {
                    SaveComponent.level49Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level49Score)
                {
                    SaveComponent.level49Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level50Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 49)
            {
                if (starsCollected > SaveComponent.level50Stars)
                {
                    SaveComponent.level50Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level50Score)
                {
                    SaveComponent.level50Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level51Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            // Index 50 clears level52Locked, and index 51 below clears level53Locked, ending the
            // 45–51 run.
            if (levelIndex == 50)
            {
                if (starsCollected > SaveComponent.level51Stars)
                {
                    SaveComponent.level51Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level51Score)
                {
                    SaveComponent.level51Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level52Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 51)
            {
                if (starsCollected > SaveComponent.level52Stars)
                {
                    SaveComponent.level52Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level52Score)
                {
                    SaveComponent.level52Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level53Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 52)
            {
                if (starsCollected > SaveComponent.level53Stars)
                {
                    SaveComponent.level53Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level53Score)
                {
                    SaveComponent.level53Score = finalScore;
                    SaveComponent.SaveScores();
                }
            }
            if (levelIndex == 53)
            {
                if (starsCollected > SaveComponent.level54Stars)
                {
                    SaveComponent.level54Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level54Score)
                {
                    SaveComponent.level54Score = finalScore;
                    SaveComponent.SaveScores();
                }
            }
            if (levelIndex == 54)
            {
                if (starsCollected > SaveComponent.level55Stars)
                {
                    SaveComponent.level55Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level55Score)
                {
                    SaveComponent.level55Score = finalScore;
                    SaveComponent.SaveScores();
                }
            }
            if (levelIndex == 55)
            {
                if (starsCollected > SaveComponent.level56Stars)
                {
                    SaveComponent.level56Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level56Score)
                {
                    SaveComponent.level56Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level57Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 56)
            {
                if (starsCollected > SaveComponent.level57Stars)
                {
                    SaveComponent.level57Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level57Score)
                {
                    SaveComponent.level57Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level58Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 57)
            {
                if (starsCollected > SaveComponent.level58Stars)
                {
                    SaveComponent.level58Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level58Score)
                {
                    SaveComponent.level58Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level59Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 58)
            {
                if (starsCollected > SaveComponent.level59Stars)
                {
                    SaveComponent.level59Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level59Score)
                {
                    SaveComponent.level59Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level60Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 59)
            {
                if (starsCollected > SaveComponent.level60Stars)
                {
                    SaveComponent.level60Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level60Score)
                {
                    SaveComponent.level60Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level61Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            // Index 60 clears level62Locked; index 61 below clears level63Locked, the highest lock
            // this screen touches.
            if (levelIndex == 60)
            {
                if (starsCollected > SaveComponent.level61Stars)
                {
                    SaveComponent.level61Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level61Score)
                {
                    SaveComponent.level61Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level62Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            if (levelIndex == 61)
            {
                if (starsCollected > SaveComponent.level62Stars)
                {
                    SaveComponent.level62Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level62Score)
                {
                    SaveComponent.level62Score = finalScore;
                    SaveComponent.SaveScores();
                }
                SaveComponent.level63Locked = false;
                SaveComponent.SaveLockedStatus();
            }
            // Index 62 is the last handled index. nextMenuEntrySelected sends it back to level
            // select rather than loading a next level.
            if (levelIndex == 62)
            {
                if (starsCollected > SaveComponent.level63Stars)
                {
                    SaveComponent.level63Stars = starsCollected;
                    SaveComponent.SaveStars();
                }
                if (finalScore > SaveComponent.level63Score)
                {
                    SaveComponent.level63Score = finalScore;
                    SaveComponent.SaveScores();
                }
            }
            

        }

        /// <summary>
        /// Runs after the constructor has stored this level's results, so GetScore is called only
        /// after any new best has been written.
        /// </summary>
        public override void LoadContent()
        {

            ContentManager content = ScreenManager.Game.Content;

            // Submission is skipped when not signed in, and this screen makes no later attempt.
            if (ScreenManager.helper.signedIn)
            {
                int score = SaveComponent.GetScore();
                ScreenManager.helper.SubmitScore("YOUR_LEADERBOARD_ID", score);
            }

            completeBox = content.Load<Texture2D>("MainMenu/CompleteBox");
            pauseBox = content.Load<Texture2D>("MainMenu/CompleteBackground");
            starOutline = content.Load<Texture2D>("MainMenu/StarLgOutline");
            this.star = content.Load<Texture2D>("MainMenu/StarLg");
            replay = content.Load<Texture2D>("MainMenu/Replay");
            // Entry textures must be set before HandleInput runs, because its hit rectangles take
            // their size from them. With completeBoxPosition at (187, 245), replay sits at (252,
            // 357) and next at (682, 357).
            replayMenuEntry.Texture = replay;
            replayMenuEntry.Position = new Vector2(completeBoxPosition.X + 65, completeBoxPosition.Y + 112);

            next = content.Load<Texture2D>("MainMenu/NextLevel");
            nextMenuEntry.Texture = next;
            nextMenuEntry.Position = new Vector2(completeBoxPosition.X + 495, completeBoxPosition.Y + 112);

            // Fixed rectangles near the bottom-left of the screen; a tap on either leads to a
            // replay in HandleInput.
            undoRect = new Rectangle(125, 680, 70, 70);
            playRect = new Rectangle(30, 680, 70, 70);

            // Takes the graphics device from the game's services. Draw sets its Transformation to
            // the screen scale each frame.
            myRenderer = new SpriteBatchRenderer()
            {
                GraphicsDeviceService =
                    (IGraphicsDeviceService)ScreenManager.Game.Services.GetService(
                        typeof(IGraphicsDeviceService))
            };

            starHitEffect = new ParticleEffect();

            // A single point emitter. Each trigger releases 2 white particles at 32–64 px/s with
            // additive blending and a 1.5 s term, within a budget of 500. Update triggers it every
            // frame inside each star's 0.4 s window.
            PointEmitter star = new PointEmitter()
            {
                Name = "Stars",
                Budget = 500,
                Term = 1.5f,
                ReleaseQuantity = 2,
                Enabled = true,
                ReleaseSpeed = new Range(32f, 64f), // In pixels/second
                ReleaseColour = new ColourRange()
                {
                    Red = new Range(255, 255),
                    Green = new Range(255, 255),
                    Blue = new Range(255, 255)
                },
                ReleaseOpacity = new Range(1f, 1f),
                ReleaseScale = new Range(0.4f, 0.4f),
                ReleaseRotation = default(RotationRange),
                ParticleTextureAssetPath = "StarParticle",
                BlendMode = EmitterBlendMode.Add
            };

            // Over each particle's life, scale grows from 54 to 88, and opacity falls from 1 to
            // 0.5 at the 0.3 median point, then to 0.
            star.Modifiers.Add(new ScaleInterpolator2()
            {
                InitialScale = 54,
                FinalScale = 88
            });
            star.Modifiers.Add(new OpacityInterpolator3()
            {
                InitialOpacity = 1.0f,
                Median = 0.3f,
                MedianOpacity = 0.5f,
                FinalOpacity = 0.0f
            });

            // Every trigger passes through these controllers, which are set with a Y offset of 100
            // and a rotation vector, before particles are released.
            star.Controllers.Add(new TriggerOffsetController()
            {
                TriggerOffset = new Vector3(0, 100, 0)
            });
            star.Controllers.Add(new TriggerRotationController()
            {
                TriggerRotation = new Vector3(0, 0.707f, 0)
            });

            starHitEffect.Emitters.Add(star);

            // Textures are loaded and each emitter is initialised here, before the first Trigger
            // in Update. The star emitter loads the StarParticle asset named above.
            foreach (AbstractEmitter emitter in starHitEffect.Emitters)
            {
                emitter.ParticleTexture = content.Load<Texture2D>(emitter.ParticleTextureAssetPath);
                emitter.Initialise();
            }

            // Shared font. Draw measures every score string with it to centre the text.
            scoreFont = Assets.nameFont;


            // The renderer loads its content after the effect is ready. CheckRainbowUnlocked runs
            // after all saving in the constructor has finished.
            myRenderer.LoadContent(content);
            ScreenManager.CheckRainbowUnlocked();
        }

        /// <summary>
        /// Sets the shared replay flag, then closes this screen. This class never reads the flag
        /// itself.
        /// </summary>
        private void replayMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            SaveComponent.replay = true;
            ExitScreen();
        }

        /// <summary>
        /// Has three outcomes. Indices 40–42 with theme 6 send a tracker hit and load the stage 6
        /// select. Index 62 loads the stage 5 select. Any other case sets loadNext, sends a tracker
        /// hit and exits this screen.
        /// </summary>
        private void nextMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
 
                // Because && binds tighter than ||, this means levelIndex is 40, 41 or 42 while
                // colorValue is 6. Any of those indices with another theme falls through to the
                // plain next-level path.
                if ((levelIndex == 40 && BackgroundScreen.colorValue == 6) || (levelIndex == 41 && BackgroundScreen.colorValue == 6 || levelIndex == 42 && BackgroundScreen.colorValue == 6))
                {
                    // A null tracker skips the hit, and the empty catch swallows any analytics
                    // failure so it cannot stop navigation.
                    try
                    {
                        if (ScreenManager.helper.tracker != null)
                        {
                            ScreenManager.helper.tracker.SetScreenName("Main Menu");
                            ScreenManager.helper.tracker.Send(new ScreenViewBuilder().Build());
                        }
                    }
                    catch { }
                    // Lands on LevelSelectScreen, passing the background, main menu and stage
                    // select 6 screens before it.
                    LoadingScreen.Load(ScreenManager, true, ControllingPlayer, new BackgroundScreen(),
                                       new MainMenuScreen(false), new stageSelectScreen(6), new LevelSelectScreen());
                }
                else if (levelIndex == 62)
                {
                    // The last level has no next one: back to its stage's level select.
                    LoadingScreen.Load(ScreenManager, true, ControllingPlayer, new BackgroundScreen(),
                                       new MainMenuScreen(false), new stageSelectScreen(5), new LevelSelectScreen());
                }
                else
                {
                    // loadNext is set before ExitScreen. The tracker name uses levelIndex + 2
                    // because the index is zero-based and names the level about to load, e.g.
                    // index 4 becomes "Level 6".
                    SaveComponent.loadNext = true;
                    try
                    {
                        if (ScreenManager.helper.tracker != null)
                        {
                            ScreenManager.helper.tracker.SetScreenName("Gameplay Screen: Level " + (levelIndex + 2));
                            ScreenManager.helper.tracker.Send(new ScreenViewBuilder().Build());
                        }
                    }
                    catch { }
                    ExitScreen();
                }
            
        }

        /// <summary>
        /// Event handler for when the user tries to exit the level.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            // The Back button and a tap in the pause area both open an ExitBoxScreen on top, for
            // PlayerIndex.One. This screen is not exited.
            ScreenManager.AddScreen(new ExitBoxScreen(), PlayerIndex.One);
        }
        

        /// <summary>
        /// Back is checked first but does not return, so a tap in the same frame is still processed
        /// after the exit box is added.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            // Assigned by IsNewButtonPress through the out argument and passed on to
            // OnSelectEntry, even in frames with no Back press.
            PlayerIndex playerIndex;

            if (input.IsNewButtonPress(Buttons.Back, ControllingPlayer, out playerIndex))
            {
                OnCancel(playerIndex);
            }


            // Each entry's hit box is its position plus its texture size, e.g. replay starts at
            // (252, 357). The pause, play and undo rectangles are tested inside the same loop, so
            // every tap is checked against them during the first entry's pass. The first hit of
            // any kind returns at once.
            foreach (MenuEntry menuEntry in MenuEntries)
            {
                Rectangle touchRect = new Rectangle((int)(menuEntry.Position.X), (int)(menuEntry.Position.Y), menuEntry.Texture.Width,
                                                    menuEntry.Texture.Height);

                foreach (GestureSample gesture in input.Gestures)
                {
                    if (gesture.GestureType == GestureType.Tap)
                    {
                        Point tapPoint = new Point((int)gesture.Position.X, (int)gesture.Position.Y);
                        if (touchRect.Contains(tapPoint))
                        {
                            // Raises the entry's Selected event, which runs the replay or next
                            // handler wired in the constructor.
                            AudioManagerClass.MenuBeep();
                            menuEntry.OnSelectEntry(playerIndex);
                            return;
                        }
                        else if (pauseRect.Contains(tapPoint))
                        {
                            AudioManagerClass.MenuBeep();
                            
                            ScreenManager.AddScreen(new ExitBoxScreen(), PlayerIndex.One);
                            return;
                        }
                        else if (playRect.Contains(tapPoint))
                        {
                            AudioManagerClass.MenuBeep();                                                    
                            // The play and undo areas repeat the replay path, and also log a
                            // tracker hit naming the current level, index + 1.
                            SaveComponent.replay = true;
                            try
                            {
                                if (ScreenManager.helper.tracker != null)
                                {
                                    ScreenManager.helper.tracker.SetScreenName("Gameplay Screen: Level " + (levelIndex + 1));
                                    ScreenManager.helper.tracker.Send(new ScreenViewBuilder().Build());
                                }
                            }
                            catch { }
                            ExitScreen();
                            return;
                        }
                        else if (undoRect.Contains(tapPoint))
                        {
                            AudioManagerClass.MenuBeep();
                            SaveComponent.replay = true;
                            try
                            {
                                if (ScreenManager.helper.tracker != null)
                                {
                                    ScreenManager.helper.tracker.SetScreenName("Gameplay Screen: Level " + (levelIndex + 1));
                                    ScreenManager.helper.tracker.Send(new ScreenViewBuilder().Build());
                                }
                            }
                            catch { }
                            ExitScreen();
                            return;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// The base always receives false for coveredByOtherScreen, and the caller's value is not
        /// used anywhere else here. visible follows focus instead.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, false);
            
            if (otherScreenHasFocus != true)
            {
                visible = true;
            }
            else
            {
                visible = false;
            }

            // Drains the ink bar each frame: 1.5 per frame when maximum is 150, otherwise 1. For
            // example, 90 of 150 empties in 60 frames. The int cast makes any remainder below 1
            // count as empty, and it is then clamped to 0.
            if ((int)ink.value > 0)
            {
                if (ink.maximum == 150)
                {
                    ink.value -= 1.5f;
                }
                else
                {
                    ink.value -= 1;
                }
            }

            else if ((int)ink.value <= 0)
            {
                ink.value = 0;
            }

            // Counts the shown score up one point per Update, so 62 percent takes 62 frames. With
            // under 1 percent of ink, score already equals the target and drawnScore stays 0 until
            // a star step.
            if (score < (int)inkPercentage)
            {
                score++;
                drawnScore = score;

            }

            // Once the count reaches the target, the bar is forced to 0 every frame whether or not
            // the drain had finished, and the star sequence starts.
            if (score == (int)inkPercentage)
            {
                ink.value = 0;
             
                inkCompleted = true;
            }

            if (inkCompleted == true)
            {
                // elapsed advances only after the count-up, so every star timing below is measured
                // from that moment.
                elapsed += (float)gameTime.ElapsedGameTime.TotalSeconds;


                if (starsCollected >= 1)
                {
                    // First star: particles trigger every frame from 0.4 to 0.8 s at the left
                    // slot, 105 px left of the panel centre, and the stamp sound plays once.
                    if (elapsed >= .4 && elapsed < .8)
                    {
                        // X is the slot centre. Y is the star row (panel top + 108) raised by half
                        // the star texture's height.
                        Vector3 position = new Vector3((int)completeBoxPosition.X + completeBox.Width / 2 - 105, (int)completeBoxPosition.Y + 108 - (star.Height / 2), 0);
                        starHitEffect.Trigger(ref position);
                        if (played == false)
                        {
                            AudioManagerClass.StarStamp();
                            played = true;
                        }
                    }

                    // score equals the whole ink percentage by now, so the steps follow
                    // finalScore's pattern. For 62 percent and three stars the display reads 62,
                    // then 162, 262 and 362.
                    if (elapsed >= .4 && star1Updated == false)
                    {
                        drawnScore = score + 100;
                        star1Updated = true;
                    }
                }

                if (starsCollected >= 2)
                {
                    if (elapsed >= .7 && elapsed < 1.1)
                    {
                        Vector3 position = new Vector3((int)completeBoxPosition.X + completeBox.Width / 2, (int)completeBoxPosition.Y + 108 - (star.Height / 2), 0);
                        starHitEffect.Trigger(ref position);
                        if (played1 == false)
                        {
                            AudioManagerClass.StarStamp();
                            played1 = true;
                        }

                        // The third star's stamp plays here, inside the second star's window at
                        // 1.0 to 1.1 s, so it sounds just before the third star's particles start
                        // at 1.1 s.
                        if (starsCollected >= 3)
                        {
                            if (elapsed >= 1 && played2 == false)
                            {
                                AudioManagerClass.StarStamp();
                                played2 = true;
                            }
                        }
                    }

                    if (elapsed >= .7 && star2Updated == false)
                    {
                        drawnScore = score + 200;
                        star2Updated = true;
                    }
                }

                // Third star: particles trigger at the right slot from 1.1 to 1.5 s, with the last
                // +100 step. This block plays no sound.
                if (starsCollected >= 3)
                {
                    if (elapsed >= 1.1 && elapsed < 1.5)
                    {
                        Vector3 position = new Vector3((int)completeBoxPosition.X + completeBox.Width / 2 + 105, (int)completeBoxPosition.Y + 108 - (star.Height / 2), 0);
                        starHitEffect.Trigger(ref position);

                    }

                    if (elapsed >= 1.1 && star3Updated == false)
                    {
                        drawnScore = score + 300;
                        star3Updated = true;
                    }
                }

                // The effect advances at twice real time, so particles with the 1.5 s term fade in
                // about 0.75 s. It is updated only while inkCompleted is true.
                float deltaT = (float)gameTime.ElapsedGameTime.TotalSeconds * 2;
                starHitEffect.Update(deltaT);


            }



        }

        /// <summary>
        /// Two batches share the screen scale transform. The first draws the panel, outlines and
        /// score, and the second draws the particles and the filled stars.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {    
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            spriteBatch.Begin(SpriteSortMode.Immediate, null, null, null, null, null, ScreenManager.Scale);

            if (visible)
            {
                // The backdrop tint matches the theme colours chosen for scoreColor in the
                // constructor. For a value outside 1 to 7, no backdrop is drawn.
                if (BackgroundScreen.colorValue == 1)
                {
                    spriteBatch.Draw(pauseBox, pauseBackgroundPosition, Color.DarkRed);
                }
                if (BackgroundScreen.colorValue == 2)
                {
                    spriteBatch.Draw(pauseBox, pauseBackgroundPosition, Color.Green);
                }
                if (BackgroundScreen.colorValue == 3)
                {
                    spriteBatch.Draw(pauseBox, pauseBackgroundPosition, Color.DarkBlue);
                }
                if (BackgroundScreen.colorValue == 4)
                {
                    spriteBatch.Draw(pauseBox, pauseBackgroundPosition, Color.Purple);
                }
                if (BackgroundScreen.colorValue == 5)
                {
                    spriteBatch.Draw(pauseBox, pauseBackgroundPosition, new Color(185, 35, 0));
                }
                if (BackgroundScreen.colorValue == 6)
                {
                    spriteBatch.Draw(pauseBox, pauseBackgroundPosition, Color.DarkSlateBlue);
                }
                if (BackgroundScreen.colorValue == 7)
                {
                    spriteBatch.Draw(pauseBox, pauseBackgroundPosition, new Color(180, 21, 133));
                }

                spriteBatch.Draw(completeBox, completeBoxPosition, Color.White);
               
                // The buttons are drawn at the entries' positions, which are the same rectangles
                // HandleInput hit-tests.
                spriteBatch.Draw(replay, replayMenuEntry.Position, Color.White);
                spriteBatch.Draw(next, nextMenuEntry.Position, Color.White);      
           
                // Three outlines are centred on the panel centre offset by −105, 0 and +105, with
                // their tops at panel top + 108. The filled stars below use the same centres.
                spriteBatch.Draw(starOutline, new Rectangle((int)completeBoxPosition.X + completeBox.Width/2 - starOutline.Width/2 - 105,
                                            (int)completeBoxPosition.Y + 108, starOutline.Width, starOutline.Height), Color.White);
                spriteBatch.Draw(starOutline, new Rectangle((int)completeBoxPosition.X + completeBox.Width/2 - starOutline.Width/2,
                                            (int)completeBoxPosition.Y + 108, starOutline.Width, starOutline.Height), Color.White);
                spriteBatch.Draw(starOutline, new Rectangle((int)completeBoxPosition.X + completeBox.Width/2 - starOutline.Width/2 + 105,
                                            (int)completeBoxPosition.Y + 108, starOutline.Width, starOutline.Height), Color.White);
                // Measured every frame because the width of the text changes as drawnScore counts.
                // The text is centred on the panel at panel top + 247.
                Vector2 scoreSize = scoreFont.MeasureString("Score: " + drawnScore.ToString());
                spriteBatch.DrawString(scoreFont, "Score: " + drawnScore.ToString(),
                   new Vector2(completeBoxPosition.X + completeBox.Width / 2 - scoreSize.X / 2, completeBoxPosition.Y + 247),
                   scoreColor);
            }

            spriteBatch.End();

            spriteBatch.Begin(SpriteSortMode.Immediate, null, null, null, null, null, ScreenManager.Scale);

            var view = Matrix.Identity;
            var projection = Matrix.Identity;
            var world = Matrix.Identity;
            var position = new Vector3(0f, 0f, 0f);

           // The renderer gets the same scale matrix as the sprite batch, so trigger positions
           // given in panel coordinates line up with the drawn stars.
           myRenderer.Transformation = ScreenManager.Scale;

            if (visible)
            {

                // Identity view, projection and world matrices leave particle positions as they
                // were triggered in Update.
                myRenderer.RenderEffect(starHitEffect, ref world, ref view, ref projection, ref position);

                // Stars show once elapsed passes 0.3, 0.6 and 0.9 s. That is 0.1 s before the
                // burst for the first two stars and 0.2 s before it for the third. Each one
                // shrinks from scale 3 at 5 per second of Draw time until it clamps at 1, so the
                // first star is full size at about 0.7 s.
                if (elapsed > .3f && starsCollected >= 1)
                {


                    scale -= (float)gameTime.ElapsedGameTime.TotalSeconds * 5;
                    if (scale <= 1)
                        scale = 1;

                    // The origin is the texture centre, so scaling shrinks the star toward its
                    // slot. At scale 1 its top edge sits at panel top + 108, matching the outline.
                    spriteBatch.Draw(star, new Vector2((int)completeBoxPosition.X + completeBox.Width/2 - 105, (int)completeBoxPosition.Y + star.Height/2 + 108), null, Color.White, 0, 
                    new Vector2(star.Width / 2, star.Height / 2), scale , SpriteEffects.None, 0);
                }

                // Second star, at the panel centre. Its scale1 runs down on the same clock and
                // rate as the first.
                if (elapsed > .6f && starsCollected >= 2)
                {         
                    scale1 -= (float)gameTime.ElapsedGameTime.TotalSeconds * 5;
                    if (scale1 <= 1)
                        scale1 = 1;
 
                    spriteBatch.Draw(star, new Vector2((int)completeBoxPosition.X + completeBox.Width/2, (int)completeBoxPosition.Y + star.Height/2 + 108), null, Color.White, 0,
                       new Vector2(star.Width / 2, star.Height / 2), scale1, SpriteEffects.None, 0);
                }
                // Third star, 105 px right of centre. It waits until 0.9 s, and its burst in
                // Update starts at 1.1 s.
                if (elapsed > .9f && starsCollected >= 3)
                {
                    scale2 -= (float)gameTime.ElapsedGameTime.TotalSeconds * 5;
                    if (scale2 <= 1)
                        scale2 = 1;

                    spriteBatch.Draw(star, new Vector2((int)completeBoxPosition.X + completeBox.Width/2 + 105, (int)completeBoxPosition.Y + star.Height/2 + 108), null, Color.White, 0,
                       new Vector2(star.Width / 2, star.Height / 2), scale2, SpriteEffects.None, 0);
                }

            }

        
            // Closes the second batch even when nothing was drawn because visible is false.
            spriteBatch.End();
        }

    }
}
