using Android.Content;
using Android.Widget;
using Com.Appodeal.Ads;
using Xamarin.InAppBilling;
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace Drawtopia
{
    class ChooseScreen : MenuScreen
    {
        #region Fields

        public Texture2D buyPremiumImg;
        public Texture2D watchAdvertImg;
        public Texture2D hud;
        Texture2D rainbowHud;
        Texture2D orImg;
        public Texture2D backImg;
        public Texture2D helpImg;
        public SpriteFont font;
        public int totalStars;
        public string totalString;

        MenuEntry buyPremium;
        MenuEntry watchAdvert;
        MenuEntry back;
        ProfilePanel profile;

        #endregion

        #region Initialization
        
        public ChooseScreen() : base("CHOOSE SCREEN")
        {
            // Flag that there is no need for an Update and Draw to occur for entering and exiting to the screen
            TransitionOnTime = TimeSpan.FromSeconds(0.0);
            TransitionOffTime = TimeSpan.FromSeconds(0.0);
            EnabledGestures = GestureType.Tap;

            buyPremium = new MenuEntry("Buy Premium");
            buyPremium.Selected += BuyPremiumSelected;
            MenuEntries.Add(buyPremium);

            watchAdvert = new MenuEntry("Watch Advert");
            watchAdvert.Selected += WatchAdvertSelected;
            MenuEntries.Add(watchAdvert);

            back = new MenuEntry("Back");
            back.Selected += BackSelected;
            MenuEntries.Add(back);

            totalStars = SaveComponent.level1Stars + SaveComponent.level2Stars + SaveComponent.level3Stars + SaveComponent.level4Stars + SaveComponent.level5Stars + SaveComponent.level6Stars + SaveComponent.level7Stars + SaveComponent.level8Stars + SaveComponent.level9Stars + SaveComponent.level10Stars + SaveComponent.level11Stars + SaveComponent.level12Stars + SaveComponent.level13Stars + SaveComponent.level14Stars + SaveComponent.level15Stars + SaveComponent.level16Stars + SaveComponent.level17Stars + SaveComponent.level18Stars + SaveComponent.level19Stars + SaveComponent.level20Stars + SaveComponent.level21Stars + SaveComponent.level22Stars + SaveComponent.level23Stars + SaveComponent.level24Stars + SaveComponent.level25Stars + SaveComponent.level26Stars + SaveComponent.level27Stars + SaveComponent.level28Stars + SaveComponent.level29Stars + SaveComponent.level30Stars + SaveComponent.level31Stars + SaveComponent.level32Stars + SaveComponent.level33Stars + SaveComponent.level34Stars + SaveComponent.level35Stars + SaveComponent.level36Stars + SaveComponent.level37Stars + SaveComponent.level38Stars + SaveComponent.level39Stars + SaveComponent.level40Stars + SaveComponent.level41Stars + SaveComponent.level42Stars + SaveComponent.level43Stars + SaveComponent.level44Stars + SaveComponent.level45Stars + SaveComponent.level46Stars + SaveComponent.level47Stars + SaveComponent.level48Stars + SaveComponent.level49Stars + SaveComponent.level50Stars + SaveComponent.level51Stars + SaveComponent.level52Stars + SaveComponent.level53Stars + SaveComponent.level54Stars + SaveComponent.level55Stars + SaveComponent.level56Stars + SaveComponent.level57Stars + SaveComponent.level58Stars + SaveComponent.level59Stars + SaveComponent.level60Stars + SaveComponent.level61Stars + SaveComponent.level62Stars + SaveComponent.level63Stars;

            if (SaveComponent.isCredited)
			{
                totalStars += 1;
			}
        }
        #endregion

        #region LoadContent

        public override void LoadContent()
        {
            ContentManager content = ScreenManager.Game.Content;

            profile = new ProfilePanel(ScreenManager.GraphicsDevice, FacebookHelper.activity, FacebookHelper.iCallBack);
            hud = content.Load<Texture2D>("hud");
            orImg = content.Load<Texture2D>("LevelSelect/OrImg");

            buyPremiumImg = content.Load<Texture2D>("LevelSelect/BuyPremium");
            buyPremium.Texture = buyPremiumImg;
            buyPremium.Position = new Vector2(153, 180);
            
            watchAdvertImg = content.Load<Texture2D>("LevelSelect/WatchAdvert");
            watchAdvert.Texture = watchAdvertImg;
            watchAdvert.Position = new Vector2(550, 180);

            profile.LoadContent();

            backImg = content.Load<Texture2D>("MainMenu/Back");
            back.Texture = backImg;
            back.Position = new Vector2(20, 682);

            helpImg = content.Load<Texture2D>("MainMenu/Help");

            font = content.Load<SpriteFont>("Fonts/bebas");
            
            totalString = totalStars.ToString("00");
        }
        #endregion

        #region OnItemSelected

        private void BuyPremiumSelected(object sender, PlayerIndexEventArgs e)
        {
            AudioManagerClass.MenuBeep();

            if (MainActivity.billingConnection != null && MainActivity.products != null)
            {
                foreach (Product p in MainActivity.products)
                {
                    if (p.ProductId == "premiumpack")
                    {
                        MainActivity.billingConnection.BillingHandler.BuyProduct(p);
                    }
                }
            }
            else
            {
                Toast.MakeText(global::Microsoft.Xna.Framework.Game.Activity, "BILLING & IAPS UNAVAILABLE:\nCheck your network connection", ToastLength.Short).Show();
            }
        }

        private void WatchAdvertSelected(object sender, PlayerIndexEventArgs e)
        {
            Appodeal.Show(MainActivity.adActivity, 1);

            ExitScreen();
            ScreenManager.AddScreen(new LevelSelectScreen(), PlayerIndex.One);

            if (BackgroundScreen.colorValue == 1)
            {
                try
                {
                    if (ScreenManager.helper.tracker != null)
                    {
                        ScreenManager.helper.tracker.SetScreenName("Red Level Select");
                        ScreenManager.helper.tracker.Send(new Android.Gms.Analytics.HitBuilders.ScreenViewBuilder().Build());
                    }
                }
                catch
                {

                }
            }
            if (BackgroundScreen.colorValue == 2)
            {
                try
                {
                    if (ScreenManager.helper.tracker != null)
                    {
                        ScreenManager.helper.tracker.SetScreenName("Green Level Select");
                        ScreenManager.helper.tracker.Send(new Android.Gms.Analytics.HitBuilders.ScreenViewBuilder().Build());
                    }
                }
                catch
                {

                }
            }
            if (BackgroundScreen.colorValue == 3)
            {
                try
                {
                    if (ScreenManager.helper.tracker != null)
                    {
                        ScreenManager.helper.tracker.SetScreenName("Blue Level Select");
                        ScreenManager.helper.tracker.Send(new Android.Gms.Analytics.HitBuilders.ScreenViewBuilder().Build());
                    }
                }
                catch
                {

                }
            }
            if (BackgroundScreen.colorValue == 4)
            {
                try
                {
                    if (ScreenManager.helper.tracker != null)
                    {
                        ScreenManager.helper.tracker.SetScreenName("Violet Level Select");
                        ScreenManager.helper.tracker.Send(new Android.Gms.Analytics.HitBuilders.ScreenViewBuilder().Build());
                    }
                }
                catch
                {

                }
            }
            if (BackgroundScreen.colorValue == 5)
            {
                try
                {
                    if (ScreenManager.helper.tracker != null)
                    {
                        ScreenManager.helper.tracker.SetScreenName("Orange Level Select");
                        ScreenManager.helper.tracker.Send(new Android.Gms.Analytics.HitBuilders.ScreenViewBuilder().Build());
                    }
                }
                catch
                {

                }
            }
            if (BackgroundScreen.colorValue == 6)
            {
                try
                {
                    if (ScreenManager.helper.tracker != null)
                    {
                        ScreenManager.helper.tracker.SetScreenName("Rainbow Level Select");
                        ScreenManager.helper.tracker.Send(new Android.Gms.Analytics.HitBuilders.ScreenViewBuilder().Build());
                    }
                }
                catch
                {

                }
            }
            if (BackgroundScreen.colorValue == 7)
            {
                try
                {
                    if (ScreenManager.helper.tracker != null)
                    {
                        ScreenManager.helper.tracker.SetScreenName("Pink Level Select");
                        ScreenManager.helper.tracker.Send(new Android.Gms.Analytics.HitBuilders.ScreenViewBuilder().Build());
                    }
                }
                catch
                {

                }
            }
        }

        private void BackSelected(object sender, PlayerIndexEventArgs e)
        {
            AudioManagerClass.MenuBeep();

            try
            {
                if (ScreenManager.helper.tracker != null)
                {
                    ScreenManager.helper.tracker.SetScreenName("Stage Select");
                    ScreenManager.helper.tracker.Send(new Android.Gms.Analytics.HitBuilders.ScreenViewBuilder().Build());
                }
            }
            catch
            {

            }

            ExitScreen();
        }

        protected override void OnCancel(PlayerIndex playerIndex)
        {
            try
            {
                if (ScreenManager.helper.tracker != null)
                {
                    ScreenManager.helper.tracker.SetScreenName("Stage Select");
                    ScreenManager.helper.tracker.Send(new Android.Gms.Analytics.HitBuilders.ScreenViewBuilder().Build());
                }
            }
            catch
            {

            }

            ExitScreen();
        }
        #endregion

        #region HandleInput

        /// <summary>
		/// Handle the input from the user
		/// </summary>
		/// <param name="input">Input state manager</param>
		public override void HandleInput(InputState input)
        {
            PlayerIndex playerIndex;

            // exit when pressing back button
            if (input.IsNewButtonPress(Buttons.Back, ControllingPlayer, out playerIndex))
            {
                OnCancel(playerIndex);
            }

            // iterate through the menuentries and check the positions to pass to the 
            // select entry method.
            foreach (MenuEntry menuEntry in MenuEntries)
            {
                Rectangle rect = new Rectangle((int)menuEntry.Position.X, (int)menuEntry.Position.Y, menuEntry.Texture.Width, menuEntry.Texture.Height);
                foreach (GestureSample gs in input.Gestures)
                {
                    if (gs.GestureType == GestureType.Tap)
                    {
                        Point p = new Point((int)gs.Position.X, (int)gs.Position.Y);

                        //selected
                        if (rect.Contains(p))
                        {
                            // select the entry
                            menuEntry.OnSelectEntry(playerIndex);
                            return;
                        }
                    }
                }
            }

            profile.HandleInput(input, ScreenManager);
        }
        #endregion

        #region Update
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

			if (MainActivity.iAPwasBought)
			{
				MainActivity.iAPwasBought = false;
                
				ExitScreen();
                ScreenManager.AddScreen(new LevelSelectScreen(), PlayerIndex.One);

                if (BackgroundScreen.colorValue == 1)
                {
                    try
                    {
                        if (ScreenManager.helper.tracker != null)
                        {
                            ScreenManager.helper.tracker.SetScreenName("Red Level Select");
                            ScreenManager.helper.tracker.Send(new Android.Gms.Analytics.HitBuilders.ScreenViewBuilder().Build());
                        }
                    }
                    catch
                    {

                    }
                }
                if (BackgroundScreen.colorValue == 2)
                {
                    try
                    {
                        if (ScreenManager.helper.tracker != null)
                        {
                            ScreenManager.helper.tracker.SetScreenName("Green Level Select");
                            ScreenManager.helper.tracker.Send(new Android.Gms.Analytics.HitBuilders.ScreenViewBuilder().Build());
                        }
                    }
                    catch
                    {

                    }
                }
                if (BackgroundScreen.colorValue == 3)
                {
                    try
                    {
                        if (ScreenManager.helper.tracker != null)
                        {
                            ScreenManager.helper.tracker.SetScreenName("Blue Level Select");
                            ScreenManager.helper.tracker.Send(new Android.Gms.Analytics.HitBuilders.ScreenViewBuilder().Build());
                        }
                    }
                    catch
                    {

                    }
                }
                if (BackgroundScreen.colorValue == 4)
                {
                    try
                    {
                        if (ScreenManager.helper.tracker != null)
                        {
                            ScreenManager.helper.tracker.SetScreenName("Violet Level Select");
                            ScreenManager.helper.tracker.Send(new Android.Gms.Analytics.HitBuilders.ScreenViewBuilder().Build());
                        }
                    }
                    catch
                    {

                    }
                }
                if (BackgroundScreen.colorValue == 5)
                {
                    try
                    {
                        if (ScreenManager.helper.tracker != null)
                        {
                            ScreenManager.helper.tracker.SetScreenName("Orange Level Select");
                            ScreenManager.helper.tracker.Send(new Android.Gms.Analytics.HitBuilders.ScreenViewBuilder().Build());
                        }
                    }
                    catch
                    {

                    }
                }
                if (BackgroundScreen.colorValue == 6)
                {
                    try
                    {
                        if (ScreenManager.helper.tracker != null)
                        {
                            ScreenManager.helper.tracker.SetScreenName("Rainbow Level Select");
                            ScreenManager.helper.tracker.Send(new Android.Gms.Analytics.HitBuilders.ScreenViewBuilder().Build());
                        }
                    }
                    catch
                    {

                    }
                }
                if (BackgroundScreen.colorValue == 7)
                {
                    try
                    {
                        if (ScreenManager.helper.tracker != null)
                        {
                            ScreenManager.helper.tracker.SetScreenName("Pink Level Select");
                            ScreenManager.helper.tracker.Send(new Android.Gms.Analytics.HitBuilders.ScreenViewBuilder().Build());
                        }
                    }
                    catch
                    {

                    }
                }
            }

			profile.Update(gameTime);
        }
        #endregion

        #region Draw

        /// <summary>
		/// Draw the choose screen
		/// </summary>
		/// <param name="gameTime">Game time</param>
		public override void Draw(GameTime gameTime)
        {
            //Start the drawing process.
            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Immediate, null, null, null, null, null, ScreenManager.Scale);

            if (BackgroundScreen.colorValue == 1)
            {
                ScreenManager.SpriteBatch.Draw(hud, new Rectangle(0, 568, hud.Width, hud.Height), Color.DarkRed);
            }
            if (BackgroundScreen.colorValue == 2)
            {
                ScreenManager.SpriteBatch.Draw(hud, new Rectangle(0, 568, hud.Width, hud.Height), Color.Green);
            }
            if (BackgroundScreen.colorValue == 3)
            {
                ScreenManager.SpriteBatch.Draw(hud, new Rectangle(0, 568, hud.Width, hud.Height), Color.DarkBlue);
            }
            if (BackgroundScreen.colorValue == 4)
            {
                ScreenManager.SpriteBatch.Draw(hud, new Rectangle(0, 568, hud.Width, hud.Height), Color.Purple);
            }
            if (BackgroundScreen.colorValue == 5)
            {
                ScreenManager.SpriteBatch.Draw(hud, new Rectangle(0, 568, hud.Width, hud.Height), new Color(185, 35, 0));
            }
            if (BackgroundScreen.colorValue == 6)
            {
                ScreenManager.SpriteBatch.Draw(hud, new Rectangle(0, 568, hud.Width, hud.Height), Color.DarkSlateBlue);
            }
            if (BackgroundScreen.colorValue == 7)
            {
                ScreenManager.SpriteBatch.Draw(hud, new Rectangle(0, 568, hud.Width, hud.Height), new Color(180, 21, 133));
            }

            ScreenManager.SpriteBatch.Draw(buyPremiumImg, new Vector2(buyPremium.Position.X, buyPremium.Position.Y), Color.White);
            ScreenManager.SpriteBatch.Draw(watchAdvertImg, new Vector2(watchAdvert.Position.X, watchAdvert.Position.Y), Color.White);

            ScreenManager.SpriteBatch.Draw(orImg, new Vector2(buyPremium.Position.X + buyPremiumImg.Width + 15, buyPremium.Position.Y + (buyPremiumImg.Height / 2) - (orImg.Height / 2)), Color.White);

            ScreenManager.SpriteBatch.Draw(backImg, back.Position, Color.White);
            ScreenManager.SpriteBatch.Draw(helpImg, new Vector2(830, 682), Color.White);

            if (totalStars < 100)
            {
                ScreenManager.SpriteBatch.DrawString(font, totalString, new Vector2(940, 690), Color.White, 0f, Vector2.Zero, .75f, SpriteEffects.None, 1);
            }
			else
			{
				ScreenManager.SpriteBatch.DrawString(font, totalString, new Vector2(933, 690), Color.White, 0f, Vector2.Zero, .75f, SpriteEffects.None, 1);
			}

            profile.Draw(ScreenManager.SpriteBatch);

            ScreenManager.SpriteBatch.End();
        }
        #endregion
    }
}
