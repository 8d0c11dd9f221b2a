/*
 * Draws the menu backdrop: a gradient tinted by the static colorValue, a sunbeam texture (and, for
 * value 6, a rainbow) spinning around the point (512, 768), and optionally a rising particle
 * effect. LoadContent builds the particle emitter and renderer and loads the textures, so it must
 * run before Draw. Every Draw triggers and advances the particle effect but renders it only while
 * particleOn is set. The fade for transitions and pausing is drawn last, over everything else.
 */
using System;

#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using Android.Content;

using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;
#endregion

namespace Drawtopia
{
	/// <summary>
	/// The background screen sits behind all the other menu screens.
	/// </summary>
	public class BackgroundScreen : GameScreen
	{
		#region Fields

		Texture2D _backgroundTexture;
		Rectangle  _viewport;

		Texture2D sunbeam;
		Texture2D rainbow;

		float rotation;
		/// <summary>
		/// Picks the tint in Draw; any value outside 1 to 7 draws neither gradient nor sunbeam.
		/// </summary>
		public static int colorValue;
		/// <summary>
		/// Read in the constructor and again in every Draw, so changing it later alters rendering
		/// but not transition times.
		/// </summary>
		public static bool particleOn;

		SpriteBatchRenderer myRenderer;
		ParticleEffect playerEffect;
		float pauseAlpha;
		#endregion

		#region Initialization
		
		public BackgroundScreen()
		{
			// With particles on, transitions are instant; otherwise each direction takes half a
			// second.
			if (particleOn) {
				TransitionOnTime = TimeSpan.FromSeconds (0.0);
				TransitionOffTime = TimeSpan.FromSeconds (0.0);
			} else {
				TransitionOnTime = TimeSpan.FromSeconds (0.5);
				TransitionOffTime = TimeSpan.FromSeconds (0.5);
			}
		}

		/// <summary>
		/// Load graphics content for the game.
		/// </summary>
		public override void LoadContent()
		{
			ContentManager content = ScreenManager.Game.Content;
			this.myRenderer = new SpriteBatchRenderer();
			// The renderer needs the graphics device service before its own LoadContent call
			// below.
			myRenderer.GraphicsDeviceService = (IGraphicsDeviceService)ScreenManager.Game.Services.GetService(typeof(IGraphicsDeviceService));

			this.playerEffect = new ParticleEffect();

			// Attract Mode
			playerEffect.Name = "Beam Me Up";

			BoxEmitter sq = new BoxEmitter();

			#region SQEmitter Properties

			// Emitter Section
			sq.Name = "Particles";
			// Budget caps live particles at 1000. Each trigger releases 8 that live for a Term of
			// 5 update seconds, which is 2.5 real seconds because Draw doubles dt. At 60 frames a
			// second that would be 8 × 60 × 2.5 = 1200, so the cap is reached.
			sq.Budget = 1000;
			sq.Term = 5f;
			sq.ReleaseQuantity = 8;
			sq.Enabled = true;

			// Release Parameters
			sq.ReleaseSpeed = new Range(-12.5f, 12.5f);
			sq.ReleaseColour = new ColourRange { Red = new Range(255f, 255f), Green = new Range(255f, 255f), Blue = new Range(255f, 255f) };
			sq.ReleaseOpacity = new Range(1.0f, 1.0f);
			sq.ReleaseScale = new Range(150.0f, 150.0f);
			sq.ReleaseRotation = new RotationRange() { Pitch = new Range(0f, 0f), Yaw = new Range(0f, 0f), Roll = new Range(0f, 0f) };

			// Particle Section
			sq.ParticleTextureAssetPath = @"LensFlare";
			sq.BlendMode = EmitterBlendMode.Add;

			// The spawn region is 1024 wide, 200 tall and flat, placed at the trigger position.
			sq.Width = 1024;
			sq.Height = 200;
			sq.Depth = 0;
			sq.Rotation = Vector3.Zero;

			// gravity
			{
				LinearGravityModifier gravityModifier0 = new LinearGravityModifier();
				// Negative Y is up in screen space, so gravity of strength 25 lifts particles
				// instead of letting them fall.
				gravityModifier0.GravityVector = new Vector3( 0f, -1f, 0f );
				gravityModifier0.Strength = 25f;
				sq.Modifiers.Add( gravityModifier0 );
			}

			// Opacity Interpolator Modifier 3 (OpacityInterpolator)
			{
				// Each particle fades in from 0 to full opacity at half its life, then back to 0.
				OpacityInterpolator3 opacityInterpolatorModifier3 = new OpacityInterpolator3();
				opacityInterpolatorModifier3.InitialOpacity = 0f;
				opacityInterpolatorModifier3.Median = 0.5f;
				opacityInterpolatorModifier3.MedianOpacity = 1f;
				opacityInterpolatorModifier3.FinalOpacity = 0.0f;
				sq.Modifiers.Add( opacityInterpolatorModifier3 );
			}

			// Scale Interpolator Modifier 3 (ScaleInterpolator)
			{
				// Starts at the release scale of 150, shrinks to 32 at mid-life and ends at 16.
				ScaleInterpolator3 scaleInterpolatorModifier3 = new ScaleInterpolator3();
				scaleInterpolatorModifier3.InitialScale = 150f;
				scaleInterpolatorModifier3.Median = 0.5f;
				scaleInterpolatorModifier3.MedianScale = 32f;
				scaleInterpolatorModifier3.FinalScale = 16f;
				sq.Modifiers.Add( scaleInterpolatorModifier3 );
			}
			#endregion

			playerEffect.Emitters.Add (sq);

			foreach (AbstractEmitter e in playerEffect.Emitters)
			{
				// The texture is set on each emitter before Initialise, which prepares the emitter
				// from its settings.
				e.ParticleTexture = content.Load<Texture2D> (@"LensFlare");
				e.Initialise();
			}

			// Initialise the renderer
			this.myRenderer.LoadContent(content);

			_backgroundTexture = ScreenManager.Game.Content.Load<Texture2D>("Common/gradient1");
			sunbeam = ScreenManager.Game.Content.Load<Texture2D>("Common/sunbeam");
			rainbow = ScreenManager.Game.Content.Load<Texture2D>("Common/rainbow");

			Viewport viewport = ScreenManager.Viewport;
			// Uses the virtual size, so the gradient fills the virtual area and the Scale matrix
			// stretches it to the device.
			_viewport.Width = viewport.Width;
			_viewport.Height = viewport.Height;

		}

		public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen){
			// Passes false for coveredByOtherScreen so this screen is never treated as covered by
			// the menus above it.
			base.Update(gameTime, otherScreenHasFocus, false);
		}

		/// <summary>
		/// Draw background
		/// </summary>
		/// <param name="gameTime"></param>
		public override void Draw(GameTime gameTime)
		{
			// Immediate mode draws in call order, so the sunbeam lands on top of the gradient.
			ScreenManager.SpriteBatch.Begin(SpriteSortMode.Immediate, null, null, null, null,null, ScreenManager.Scale);
			Vector3 pos = new Vector3(512.0f, 768.0f, 0.0f);
			playerEffect.Trigger(ref pos);
			// Particles age at twice real time.
			float dt = (float)gameTime.ElapsedGameTime.TotalSeconds * 2.0f;
			playerEffect.Update(dt);
			// Adds 0.25 radians per second, so a full turn takes about 25 seconds.
			rotation += (float)gameTime.ElapsedGameTime.TotalSeconds / 4.0f;
			if (colorValue == 1) {
				//Red
				ScreenManager.SpriteBatch.Draw (_backgroundTexture, _viewport, Color.DarkRed);
				// The origin is the texture's centre, so the 1800 by 1800 sprite is centred on
				// (512, 768) and spins in place.
				ScreenManager.SpriteBatch.Draw (sunbeam, new Rectangle (512, 768, 1800, 1800), null, Color.White, rotation, new Vector2 (sunbeam.Width / 2, sunbeam.Height / 2), SpriteEffects.None, 0.0f);
			}
			if (colorValue == 2) {
				//Green
				ScreenManager.SpriteBatch.Draw (_backgroundTexture, _viewport, Color.Green);
				ScreenManager.SpriteBatch.Draw (sunbeam, new Rectangle (512, 768, 1800, 1800), null, Color.White, rotation, new Vector2 (sunbeam.Width / 2, sunbeam.Height / 2), SpriteEffects.None, 0.0f);
			}
			if (colorValue == 3) {
				//Blue
				ScreenManager.SpriteBatch.Draw (_backgroundTexture, _viewport, Color.DarkBlue);
				ScreenManager.SpriteBatch.Draw (sunbeam, new Rectangle (512, 768, 1800, 1800), null, Color.White, rotation, new Vector2 (sunbeam.Width / 2, sunbeam.Height / 2), SpriteEffects.None, 0.0f);
			}
			if (colorValue == 4) {
				//Purple
				ScreenManager.SpriteBatch.Draw (_backgroundTexture, _viewport, Color.Purple);
				ScreenManager.SpriteBatch.Draw (sunbeam, new Rectangle (512, 768, 1800, 1800), null, Color.White, rotation, new Vector2 (sunbeam.Width / 2, sunbeam.Height / 2), SpriteEffects.None, 0.0f);
			}
			if (colorValue == 5) {
				//Orange
				ScreenManager.SpriteBatch.Draw (_backgroundTexture, _viewport, new Color(185,35,0));
				ScreenManager.SpriteBatch.Draw (sunbeam, new Rectangle (512, 768, 1800, 1800), null, Color.White, rotation, new Vector2 (sunbeam.Width / 2, sunbeam.Height / 2), SpriteEffects.None, 0.0f);
			}
			if (colorValue == 6) {
				//Rainbow
				ScreenManager.SpriteBatch.Draw (_backgroundTexture, _viewport, Color.White);
				// The rainbow goes down first so the sunbeam overlays it.
				ScreenManager.SpriteBatch.Draw (rainbow, new Rectangle (512, 768, 1800, 1800), null, Color.White, rotation, new Vector2 (rainbow.Width / 2, rainbow.Height / 2), SpriteEffects.None, 0.0f);
				ScreenManager.SpriteBatch.Draw (sunbeam, new Rectangle (512, 768, 1800, 1800), null, Color.White, rotation, new Vector2 (sunbeam.Width / 2, sunbeam.Height / 2), SpriteEffects.None, 0.0f);
			}
			if (colorValue == 7) {
				//Pink
				ScreenManager.SpriteBatch.Draw (_backgroundTexture, _viewport, new Color(180,021,133));
				ScreenManager.SpriteBatch.Draw (sunbeam, new Rectangle (512, 768, 1800, 1800), null, Color.White, rotation, new Vector2 (sunbeam.Width / 2, sunbeam.Height / 2), SpriteEffects.None, 0.0f);
			}

			ScreenManager.SpriteBatch.End();

			// Rendered after End, through the renderer's own drawing with the same Scale transform
			// and identity matrices.
			if (particleOn) {
				Matrix identityMatrix = Matrix.Identity;
				Vector3 cameraPos = new Vector3 (0, 0, 0);
				this.myRenderer.Transformation = ScreenManager.Scale;
				myRenderer.RenderEffect (playerEffect, ref identityMatrix, ref identityMatrix, ref identityMatrix, ref cameraPos);
			}

			if (TransitionPosition > 0 || pauseAlpha > 0){
				// Example: TransitionAlpha 0.6 with pauseAlpha 0 gives Lerp(0.4, 1, 0) = 0.4
				// black; a pauseAlpha of 1 would move it halfway toward fully black.
				float alpha = MathHelper.Lerp(1f - TransitionAlpha, 1f, pauseAlpha / 2);
				ScreenManager.FadeBackBufferToBlack(alpha);
			}
		}

		#endregion
	}
}
