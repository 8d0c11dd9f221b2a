/*
 * Owns all game audio: looping background music through MediaPlayer, fire-and-forget effects that
 * each get a fresh instance, and a small bank of named, reusable effect instances. Initialize
 * builds the single instance and adds it to the game's components, so the framework drives
 * LoadContent, Update and Dispose. The static helpers work on that instance and on the fields
 * LoadContent fills, so they need LoadContent to have run first. bgMusic with audioChanged, and
 * MainActivity.musicWasChanged, are request flags that other code sets and Update consumes on the
 * next frame. MusicDisabled and SFXDisabled switch to true when the platform reports no audio
 * hardware, after which the effect and song helpers skip their work.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Content;
using Android.Content;

namespace Drawtopia
{
    public class AudioManagerClass : DrawableGameComponent
    {
        /// <summary>
        /// The instance created by Initialize. Every static member that reads soundBank, soundNames
        /// or Game goes through it, so calling those members before Initialize throws a
        /// NullReferenceException.
        /// </summary>
        static AudioManagerClass audioManager;
        public static Song titleSong;

        // Dictionary of sounds
        Dictionary<string,SoundEffectInstance> soundBank = null; 
        /// <summary>
        /// Each row is {asset name, bank key}. Column 0 is loaded from "Sounds/" and column 1
        /// becomes the key in soundBank; in the shown rows both columns are equal.
        /// </summary>
        string[,] soundNames;

        // Queue of sound effects
        static Queue<SoundEffectInstance> Sounds;

        // Predefined queable sound effects
        static SoundEffect collectedSound;
        static SoundEffect menuBeep;
        static SoundEffect starStamp;
        static SoundEffect completedSound;
        static SoundEffect portalSound;
        static SoundEffect fireworkSound;
        public static bool restartSong;
        /// <summary>
        /// Request flag. Update applies bgMusic to MediaPlayer.IsMuted only while this is true,
        /// then clears it.
        /// </summary>
        public static bool audioChanged;
        /// <summary>
        /// These two start false and are set to true on NoAudioHardwareException. Nothing shown
        /// here sets them back to false after that, except the constructor.
        /// </summary>
        public static bool MusicDisabled = false;
        public static bool SFXDisabled = false;

        /// <summary>
        /// User preferences. bgMusic chooses mute or unmute when audioChanged is set. sfx gates the
        /// effect helpers and PlaySound, but not StopSound, StopSounds or PauseResumeSounds.
        /// </summary>
        public static bool bgMusic = true;
        public static bool sfx = true;
                
        public static AudioManagerClass Instance
        {
            get { return audioManager; }
        }

        bool isInitialized;
        /// <summary>
        /// Dereferences audioManager, so it throws before Initialize. It becomes true at the end of
        /// LoadContent, even when audio hardware was missing.
        /// </summary>
        public static bool IsInitialized
        {
            get { return audioManager.isInitialized; }
        }

        /// <summary>
        /// Private, so Initialize is the only way to create the component.
        /// </summary>
        private AudioManagerClass(Game game)
            : base(game)
        {
            MusicDisabled = false;
            SFXDisabled = false;
        }

        /// <summary>
        /// A second call replaces the static instance and adds another component; the earlier one
        /// stays in Components.
        /// </summary>
        public static void Initialize(Game game)
        {
            audioManager = new AudioManagerClass(game);
            game.Components.Add(audioManager);
        }

        protected override void LoadContent()
        {
            try
            {
                // The capacity of 5 is only an initial size; the queue grows when more effects
                // overlap.
                Sounds = new Queue<SoundEffectInstance>(5);
                collectedSound = audioManager.Game.Content.Load<SoundEffect>("Sounds/StarCollected");
                menuBeep = audioManager.Game.Content.Load<SoundEffect>("Sounds/MenuBeep");
                starStamp = audioManager.Game.Content.Load<SoundEffect>("Sounds/StarStamp");
                completedSound = audioManager.Game.Content.Load<SoundEffect>("Sounds/Completed");
                portalSound = audioManager.Game.Content.Load<SoundEffect>("Sounds/Portal");
                fireworkSound = audioManager.Game.Content.Load<SoundEffect>("Sounds/Firework");
                // Loaded as a Song, so it plays through MediaPlayer and not as a SoundEffect.
                titleSong = audioManager.Game.Content.Load<Song>("Sounds/Lunacy.m4a");
                LoadSounds();
            }
            catch (NoAudioHardwareException)
            {
                // Any load after the one that failed is skipped, so those fields stay null. The
                // effect helpers and PlaySong check these flags before touching them.
                MusicDisabled = true;
                SFXDisabled = true;
            }
            // Set outside the try, so IsInitialized reports true whether or not the loads
            // succeeded.
            audioManager.isInitialized = true;
            base.LoadContent();
        }

        /// <summary>
        /// Loads one SoundEffect per soundNames row and stores a single instance of it under the
        /// row's key. Dictionary.Add throws ArgumentException if two rows share a key.
        /// </summary>
        public static void LoadSounds()
        {
            string path = "Sounds/";
            audioManager.soundNames = new string[,] { { "Failed", "Failed" }, { "Spiked", "Spiked" } };
            audioManager.soundBank = new Dictionary<string, SoundEffectInstance>();
            // GetLength(0) is the row count, 2 for the shown table.
            for (int i = 0; i < audioManager.soundNames.GetLength(0); i++)
            {
                SoundEffect sound = audioManager.Game.Content.Load<SoundEffect>(path + audioManager.soundNames[i, 0]);
                audioManager.soundBank.Add(audioManager.soundNames[i,1], sound.CreateInstance());
            }
        }

        /// <summary>
        /// Runs each frame. It first applies any pending music on/off request, then disposes
        /// finished effects from the head of the queue, then reacts to
        /// MainActivity.musicWasChanged.
        /// </summary>
        public override void Update(GameTime gameTime)
        {            
            //AUDIO FOR MUSIC
            if (!bgMusic && audioChanged)
            {
                MediaPlayer.IsMuted = true;
                audioChanged = false;
            }
            else if (bgMusic && audioChanged)
            {
                // Turning music back on also starts the title song on repeat when MediaPlayer is
                // not already playing.
                MediaPlayer.IsMuted = false;
                audioChanged = false;
                if (MediaPlayer.State != MediaState.Playing)
                {
                    MediaPlayer.Play(titleSong);
                    MediaPlayer.IsRepeating = true;
                }
            }

            //AUDIO FOR SFX

            if (!SFXDisabled)
            {
                // Update the queue, removing sounds that have finished playing
                for (int i = 0; i < Sounds.Count; i++)
                {
                    // We test the first element and remove as soon as we 
                    // come across a sound that is still playing
                    if (Sounds.Peek().State == SoundState.Stopped)
                    {
                        // Only the head is tested, so an effect that finishes early waits behind
                        // an earlier one that is still playing. The loop bound is Sounds.Count,
                        // which shrinks as items are removed. For example, with 3 stopped
                        // instances, i=0 removes one (count 2) and i=1 removes one (count 1), then
                        // the loop ends; the last one is removed on a later frame.
                        Sounds.Dequeue().Dispose();
                    }
                    else
                    {
                        // Break from the loop as soon as we come across a 
                        // sound that is still playing
                        break;
                    }
                }
            }
            // Starts the title song at once and sets bgMusic and audioChanged, so the next Update
            // unmutes MediaPlayer. The song is already playing by then, so it is not restarted.
            if(MainActivity.musicWasChanged)
            {
                MediaPlayer.Play(titleSong);
                MediaPlayer.IsRepeating = true;

                bgMusic = true;
                audioChanged = true;
                MainActivity.musicWasChanged = false;
            }
            base.Update(gameTime);
        }

        /// <summary>
        /// Creates a new instance for each call, so the same effect can overlap itself. The
        /// instance is enqueued so Update can dispose it once it stops. If the instance limit is
        /// hit, the sound is dropped and never enqueued.
        /// </summary>
        private static void AddSound(SoundEffect sound)
        {
            if (!SFXDisabled)
            {
                try
                {
                    SoundEffectInstance instance = sound.CreateInstance();
                    instance.Play();
                    Sounds.Enqueue(instance);
                }
                catch (InstancePlayLimitException)
                {
                    return;
                }
                catch (NoAudioHardwareException)
                {
                    SFXDisabled = true;
                }
            }
        }

        /// <summary>
        /// Gets the SoundEffectInstance assocatiated with the sound name.
        /// </summary>
        /// <param name="soundName">Sound name.</param>
        public SoundEffectInstance this[string soundName]
        {
            // An instance indexer that still reads the static instance's bank. Unknown names
            // return null instead of throwing.
            get
            {
                if (audioManager.soundBank.ContainsKey(soundName))
                    return audioManager.soundBank[soundName];

                else
                    return null;
            }
        }

        /// <summary>
        /// Like MenuBeep, StarStamp, CompletedSound, PortalSound and FireworkSound below, plays its
        /// preloaded effect through AddSound only when effects are both available and enabled by
        /// the user.
        /// </summary>
        public static void StarSound()
        {
            if (!SFXDisabled)
            {
                if (sfx)
                    AddSound(collectedSound);
            }
        }

        public static void MenuBeep()
        {
            if (!SFXDisabled)
            {
                if (sfx)
                    AddSound(menuBeep);
            }
        }

        public static void StarStamp()
        {
            if (!SFXDisabled)
            {
                if (sfx)
                    AddSound(starStamp);
            }
        }

        public static void CompletedSound()
        {
            if (!SFXDisabled)
            {
                if (sfx)
                    AddSound(completedSound);
            }
        }

        public static void PortalSound()
        {
            if (!SFXDisabled)
            {
                if (sfx)
                    AddSound(portalSound);
            }
        }

        public static void FireworkSound()
        {
            if (!SFXDisabled)
            {
                if (sfx)
                    AddSound(fireworkSound);
            }
        }

        /// <summary>
        /// Uses the single shared bank instance for the name, unlike AddSound. An unknown name, or
        /// sfx being false, does nothing.
        /// </summary>
        public static void PlaySound(string soundName)
        {
            if (!SFXDisabled)
            {
                try
                {
                    if (audioManager.soundBank.ContainsKey(soundName) && sfx)
                        audioManager.soundBank[soundName].Play();
                }
                catch (InstancePlayLimitException)
                {
                    return;
                }
                catch (NoAudioHardwareException)
                {
                    SFXDisabled = true;
                }
            }
        }

        /// <summary>
        /// Does not check sfx, so a banked sound can still be stopped after the user turns effects
        /// off.
        /// </summary>
        public static void StopSound(string soundName)
        {
            if (!SFXDisabled)
            {
                try
                {
                    if (audioManager.soundBank.ContainsKey(soundName))
                        audioManager.soundBank[soundName].Stop();
                }
                catch (InstancePlayLimitException)
                {
                    return;
                }
                catch (NoAudioHardwareException)
                {
                    SFXDisabled = true;
                }
            }
        }

        /// <summary>
        /// Covers only the banked instances; queued effects started through AddSound play to their
        /// end.
        /// </summary>
        public static void StopSounds()
        {
            if (!SFXDisabled)
            {
                try
                {
                    // Inside this loop, the variable named sfx hides the static sfx flag.
                    foreach (SoundEffectInstance sfx in audioManager.soundBank.Values)
                    {
                        if (sfx.State != SoundState.Stopped)
                            sfx.Stop();
                    }
                }
                catch (InstancePlayLimitException)
                {
                    return;
                }
                catch (NoAudioHardwareException)
                {
                    SFXDisabled = true;
                }
            }
        }

        /// <summary>
        /// True only if some banked instance is in the Playing state. Paused bank sounds and queued
        /// AddSound effects count as not playing, and the result is false whenever effects are
        /// disabled.
        /// </summary>
        public static bool AreSoundsPlaying()
        {
            if (!SFXDisabled)
            {
                try
                {
                    foreach (SoundEffectInstance sfx in audioManager.soundBank.Values)
                    {
                        if (sfx.State == SoundState.Playing)
                            return true;
                    }

                    return false;
                }
                catch (InstancePlayLimitException)
                {
                    return false;
                }
                catch (NoAudioHardwareException)
                {
                    SFXDisabled = true;
                }
            }
            return false;
        }

        public static void PauseResumeSounds(bool resumeSounds)
        {
            if (!SFXDisabled)
            {
                try
                {
                    // Picks which state to act on. resumeSounds=true resumes instances that are
                    // Paused; false pauses instances that are Playing. Instances in any other
                    // state are left alone.
                    SoundState state = resumeSounds ? SoundState.Paused : SoundState.Playing;

                    foreach (SoundEffectInstance sfx in audioManager.soundBank.Values)
                    {
                        if (sfx.State == state)
                        {
                            if (resumeSounds)
                                sfx.Resume();
                            else
                                sfx.Pause();
                        }
                    }

                }
                catch (InstancePlayLimitException)
                {
                    return;
                }
                catch (NoAudioHardwareException)
                {
                    SFXDisabled = true;
                }
            }
        }

        /// <summary>
        /// Builds an Android alert with a custom title view and a custom message view. OK runs
        /// MusicOffClicked; CANCEL runs CancelClicked, which does nothing.
        /// </summary>
        public static void TurnOffMusicRequest()
        {
            Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(Microsoft.Xna.Framework.Game.Activity);
            Android.Widget.TextView textView = new Android.Widget.TextView(Microsoft.Xna.Framework.Game.Activity);

            textView = new Android.Widget.TextView(Microsoft.Xna.Framework.Game.Activity);
            textView.Text = "Stop your music and play game music?";
            textView.Gravity = Android.Views.GravityFlags.Center;
            textView.SetPadding(20, 25, 20, 25);
            textView.TextSize = 16;
            textView.SetTextColor(Android.Graphics.Color.White);
            alert.SetView(textView);

            alert.SetPositiveButton("OK", MusicOffClicked);
            alert.SetNegativeButton("CANCEL", CancelClicked);
            Android.Widget.TextView myMsg = new Android.Widget.TextView(Microsoft.Xna.Framework.Game.Activity);
            myMsg.Text = "MEDIA IS PLAYING!";
            myMsg.Gravity = Android.Views.GravityFlags.Center;
            myMsg.SetPadding(20, 20, 20, 20);
            myMsg.TextSize = 16;
            myMsg.SetTextColor(Android.Graphics.Color.White);
            alert.SetCustomTitle(myMsg);

            alert.Show();
        }

        static void CancelClicked(object sender, Android.Content.DialogClickEventArgs e)
        {
            return;
        }

        /// <summary>
        /// Calls MainActivity.RequestAudioResources(false), but only when MainActivity.audioMan is
        /// set.
        /// </summary>
        public static void MusicOffClicked(object sender, Android.Content.DialogClickEventArgs e)
        {
            if (MainActivity.audioMan != null)
                MainActivity.RequestAudioResources(false);
        }

        /// <summary>
        /// Starts the looping title song only when MediaPlayer is not already playing, MainActivity
        /// reports no custom music, and bgMusic is on. Repeated calls therefore do not restart the
        /// song.
        /// </summary>
        public static void PlaySong()
        {
            if (!MusicDisabled)
            {
                try
                {
                    if (MediaPlayer.State != MediaState.Playing && !MainActivity.isCustomMusicPlaying && bgMusic)
                    {
                        MediaPlayer.Play(titleSong);
                        MediaPlayer.IsRepeating = true;
                    }
                }
                catch(InstancePlayLimitException)
                {
                    return;
                }
                catch (NoAudioHardwareException)
                {
                    MusicDisabled = true;
                }
            }
        }

        /// <summary>
        /// When disposing is true, disposes every banked instance and drops the bank. base.Dispose
        /// runs in the finally block even if an instance throws, and the outer empty catch swallows
        /// whatever escapes. When SFXDisabled is true, the whole body is skipped, base.Dispose
        /// included.
        /// </summary>
        protected override void Dispose(bool disposing)
        {            
            if (!SFXDisabled)
            {
                try
                {
                    try
                    {                        
                        if (disposing)
                        {                            
                            foreach (KeyValuePair<string, SoundEffectInstance> pair in soundBank)
                            {
                                pair.Value.Dispose();
                            }
                            soundBank.Clear();
                            soundBank = null;
                        }
                    }
                    finally
                    {
                        base.Dispose(disposing);
                    }
                }
                catch{}
            }            
        }
    }
}
