#region File Description

using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using Android.Gms.Analytics;
using Android.Gms.Analytics.HitBuilders;

#endregion

namespace Drawtopia
{
    class LevelSelectScreen : MenuScreen
    {
        public Texture2D level1Img;
        public Texture2D level2Img;
        public Texture2D level3Img;
        public Texture2D level4Img;
        public Texture2D level5Img;
        public Texture2D level6Img;
        public Texture2D level7Img;
        public Texture2D level8Img;
        public Texture2D level9Img;
        public Texture2D level10Img;

        public Texture2D rainbow1;
        public Texture2D rainbow2;
        public Texture2D rainbow3;
        public Texture2D rainbow2Lock;
        public Texture2D rainbow3Lock;

        public Texture2D oneStarBig;
        public Texture2D twoStarBig;
        public Texture2D threeStarBig;

        public Texture2D hud;
        Texture2D rainbowHud;
        public Texture2D backImg;
        public Texture2D helpImg;
        public Texture2D oneStar;
        public Texture2D twoStar;
        public Texture2D threeStar;
        public Texture2D levelLocked;

        public SpriteFont font;

        public int totalStars;
        public string totalString;
        MenuEntry level1;
        MenuEntry level2;
        MenuEntry level3;
        MenuEntry level4;
        MenuEntry level5;
        MenuEntry level6;
        MenuEntry level7;
        MenuEntry level8;
        MenuEntry level9;
        MenuEntry level10;

        MenuEntry back;

        MenuEntry Rainbow1;
        MenuEntry Rainbow2;
        MenuEntry Rainbow3;

        SpriteFont scoreFont;

        ProfilePanel profile;

        string scoreString1;
        string scoreString2;
        string scoreString3;
        string scoreString4;
        string scoreString5;
        string scoreString6;
        string scoreString7;
        string scoreString8;
        string scoreString9;
        string scoreString10;

        Vector2 scoreSize1;
        Vector2 scoreSize2;
        Vector2 scoreSize3;
        Vector2 scoreSize4;
        Vector2 scoreSize5;
        Vector2 scoreSize6;
        Vector2 scoreSize7;
        Vector2 scoreSize8;
        Vector2 scoreSize9;
        Vector2 scoreSize10;

        Color scoreColor;


        public LevelSelectScreen()
            : base("LEVEL SELECT")
        {
            TransitionOnTime = TimeSpan.FromSeconds(0.0);
            TransitionOffTime = TimeSpan.FromSeconds(0.0);

            EnabledGestures = GestureType.Tap;

            if (BackgroundScreen.colorValue != 6)
            {

                level1 = new MenuEntry("Level 1");
                level1.Selected += Level1Selected;
                MenuEntries.Add(level1);

                level2 = new MenuEntry("Level 2");
                level2.Selected += Level2Selected;
                MenuEntries.Add(level2);

                level3 = new MenuEntry("Level 3");
                level3.Selected += Level3Selected;
                MenuEntries.Add(level3);

                level4 = new MenuEntry("Level 4");
                level4.Selected += Level4Selected;
                MenuEntries.Add(level4);

                level5 = new MenuEntry("Level 5");
                level5.Selected += Level5Selected;
                MenuEntries.Add(level5);

                level6 = new MenuEntry("Level 6");
                level6.Selected += Level6Selected;
                MenuEntries.Add(level6);

                level7 = new MenuEntry("Level 7");
                level7.Selected += Level7Selected;
                MenuEntries.Add(level7);

                level8 = new MenuEntry("Level 8");
                level8.Selected += Level8Selected;
                MenuEntries.Add(level8);

                level9 = new MenuEntry("Level 9");
                level9.Selected += Level9Selected;
                MenuEntries.Add(level9);

                level10 = new MenuEntry("Level 10");
                level10.Selected += Level10Selected;
                MenuEntries.Add(level10);
            }

            else
            {
                Rainbow1 = new MenuEntry("Rainbow 1");
                Rainbow1.Selected += Rainbow1Selected;
                MenuEntries.Add(Rainbow1);

                Rainbow2 = new MenuEntry("Rainbow 2");
                Rainbow2.Selected += Rainbow2Selected;
                MenuEntries.Add(Rainbow2);

                Rainbow3 = new MenuEntry("Rainbow 3");
                Rainbow3.Selected += Rainbow3Selected;
                MenuEntries.Add(Rainbow3);

            }
            back = new MenuEntry("Back");
            back.Selected += BackSelected;
            MenuEntries.Add(back);

            totalStars = SaveComponent.level1Stars + SaveComponent.level2Stars  +SaveComponent.level3Stars
                  + SaveComponent.level4Stars + SaveComponent.level5Stars + SaveComponent.level6Stars + SaveComponent.level7Stars  + SaveComponent.level8Stars
                 + SaveComponent.level9Stars + SaveComponent.level10Stars + SaveComponent.level11Stars + SaveComponent.level12Stars + SaveComponent.level13Stars
                  + SaveComponent.level14Stars  + SaveComponent.level15Stars + SaveComponent.level16Stars  + SaveComponent.level17Stars + SaveComponent.level18Stars
                 + SaveComponent.level19Stars + SaveComponent.level20Stars + SaveComponent.level21Stars + SaveComponent.level22Stars + SaveComponent.level23Stars
                 + SaveComponent.level24Stars + SaveComponent.level25Stars + SaveComponent.level26Stars + SaveComponent.level27Stars + SaveComponent.level28Stars
                 + SaveComponent.level29Stars + SaveComponent.level30Stars + SaveComponent.level31Stars + SaveComponent.level32Stars + SaveComponent.level33Stars
                 + SaveComponent.level34Stars + SaveComponent.level35Stars + SaveComponent.level36Stars + SaveComponent.level37Stars + SaveComponent.level38Stars
                 + SaveComponent.level39Stars + SaveComponent.level40Stars + SaveComponent.level41Stars + SaveComponent.level42Stars  + SaveComponent.level43Stars
                + SaveComponent.level44Stars + SaveComponent.level45Stars + SaveComponent.level46Stars + SaveComponent.level47Stars+ SaveComponent.level48Stars
                 + SaveComponent.level49Stars + SaveComponent.level50Stars + SaveComponent.level51Stars + SaveComponent.level52Stars  + SaveComponent.level53Stars
                 + SaveComponent.level54Stars + SaveComponent.level55Stars + SaveComponent.level56Stars+ SaveComponent.level57Stars  + SaveComponent.level58Stars
                 + SaveComponent.level59Stars + SaveComponent.level60Stars + SaveComponent.level61Stars + SaveComponent.level62Stars  + SaveComponent.level63Stars;


            if (SaveComponent.isCredited)
            {
                totalStars = totalStars + 1;

            }
        }


        public override void LoadContent()
        {
            ContentManager content = ScreenManager.Game.Content;

            profile = new ProfilePanel(ScreenManager.GraphicsDevice, FacebookHelper.activity, FacebookHelper.iCallBack);

            if (BackgroundScreen.colorValue != 6)
            {
                hud = content.Load<Texture2D>("hud");

                levelLocked = content.Load<Texture2D>("LevelSelect/locked");

               
                //Stars
                oneStar = content.Load<Texture2D>("LevelSelect/1star");
                twoStar = content.Load<Texture2D>("LevelSelect/2star");
                threeStar = content.Load<Texture2D>("LevelSelect/3star");

                //LEVEL1
                level1Img = content.Load<Texture2D>("LevelSelect/Level1");
                level1.Texture = level1Img;
                level1.Position = new Vector2(115f, 160f);

                //LEVEL2
                level2Img = content.Load<Texture2D>("LevelSelect/Level2");
                level2.Texture = level2Img;
                level2.Position = new Vector2(285f, 160f);

                //LEVEL3
                level3Img = content.Load<Texture2D>("LevelSelect/Level3");
                level3.Texture = level3Img;
                level3.Position = new Vector2(455f, 160f);

                //LEVEL4
                level4Img = content.Load<Texture2D>("LevelSelect/Level4");
                level4.Texture = level4Img;
                level4.Position = new Vector2(625f, 160f);

                //LEVEL5
                level5Img = content.Load<Texture2D>("LevelSelect/Level5");
                level5.Texture = level5Img;
                level5.Position = new Vector2(795f, 160f);

                //LEVEL6
                level6Img = content.Load<Texture2D>("LevelSelect/Level6");
                level6.Texture = level6Img;
                level6.Position = new Vector2(115f, 380f);

                //LEVEL7
                level7Img = content.Load<Texture2D>("LevelSelect/Level7");
                level7.Texture = level7Img;
                level7.Position = new Vector2(285f, 380f);

                //LEVEL8
                level8Img = content.Load<Texture2D>("LevelSelect/Level8");
                level8.Texture = level8Img;
                level8.Position = new Vector2(455f, 380f);

                //LEVEL9
                level9Img = content.Load<Texture2D>("LevelSelect/Level9");
                level9.Texture = level9Img;
                level9.Position = new Vector2(625f, 380f);

                //LEVEL10
                level10Img = content.Load<Texture2D>("LevelSelect/Level10");
                level10.Texture = level10Img;
                level10.Position = new Vector2(795f, 380f);

            }

            if (BackgroundScreen.colorValue == 6)
            {
                hud = content.Load<Texture2D>("hud");

                //Stars
                oneStarBig = content.Load<Texture2D>("LevelSelect/1starBig");
                twoStarBig = content.Load<Texture2D>("LevelSelect/2starBig");
                threeStarBig = content.Load<Texture2D>("LevelSelect/3starBig");

                //Rainbow2
                rainbow2Lock = content.Load<Texture2D>("LevelSelect/Rainbow2Lock");
                rainbow3Lock = content.Load<Texture2D>("LevelSelect/Rainbow3Lock");

                //RAINBOW1
                rainbow1 = content.Load<Texture2D>("LevelSelect/Rainbow1");
                Rainbow1.Texture = rainbow1;
                Rainbow1.Position = new Vector2(80.0f, 190.0f);

                //RAINBOW2
               
                    rainbow2 = content.Load<Texture2D>("LevelSelect/Rainbow2");
                    Rainbow2.Texture = rainbow2;
                    Rainbow2.Position = new Vector2(380.0f, 190.0f);
               

                    //RAINBOW3
                    rainbow3 = content.Load<Texture2D>("LevelSelect/Rainbow3");
                    Rainbow3.Texture = rainbow3;
                    Rainbow3.Position = new Vector2(680.0f, 190.0f);
               

            }




            profile.LoadContent();

            backImg = content.Load<Texture2D>("MainMenu/Back");
            back.Texture = backImg;
            back.Position = new Vector2(20.0f, 682f);

            helpImg = content.Load<Texture2D>("MainMenu/Help");

            scoreFont = Assets.nameFont;
            font = content.Load<SpriteFont>("Fonts/bebas");

            totalString = totalStars.ToString("00");



            if (BackgroundScreen.colorValue == 1)
            {
                scoreString1 = SaveComponent.level1Score.ToString();
                scoreString2 = SaveComponent.level2Score.ToString();
                scoreString3 = SaveComponent.level3Score.ToString();
                scoreString4 = SaveComponent.level4Score.ToString();
                scoreString5 = SaveComponent.level5Score.ToString();
                scoreString6 = SaveComponent.level6Score.ToString();
                scoreString7 = SaveComponent.level7Score.ToString();
                scoreString8 = SaveComponent.level8Score.ToString();
                scoreString9 = SaveComponent.level9Score.ToString();
                scoreString10 = SaveComponent.level10Score.ToString();
                scoreColor = Color.DarkRed;
            }

            else if (BackgroundScreen.colorValue == 2)
            {
                scoreString1 = SaveComponent.level11Score.ToString();
                scoreString2 = SaveComponent.level12Score.ToString();
                scoreString3 = SaveComponent.level13Score.ToString();
                scoreString4 = SaveComponent.level14Score.ToString();
                scoreString5 = SaveComponent.level15Score.ToString();
                scoreString6 = SaveComponent.level16Score.ToString();
                scoreString7 = SaveComponent.level17Score.ToString();
                scoreString8 = SaveComponent.level18Score.ToString();
                scoreString9 = SaveComponent.level19Score.ToString();
                scoreString10 = SaveComponent.level20Score.ToString();
                scoreColor = Color.Green;
            }

            else if (BackgroundScreen.colorValue == 3)
            {
                scoreString1 = SaveComponent.level21Score.ToString();
                scoreString2 = SaveComponent.level22Score.ToString();
                scoreString3 = SaveComponent.level23Score.ToString();
                scoreString4 = SaveComponent.level24Score.ToString();
                scoreString5 = SaveComponent.level25Score.ToString();
                scoreString6 = SaveComponent.level26Score.ToString();
                scoreString7 = SaveComponent.level27Score.ToString();
                scoreString8 = SaveComponent.level28Score.ToString();
                scoreString9 = SaveComponent.level29Score.ToString();
                scoreString10 = SaveComponent.level30Score.ToString();
                scoreColor = Color.DarkBlue;
            }

            else if (BackgroundScreen.colorValue == 4)
            {
                scoreString1 = SaveComponent.level31Score.ToString();
                scoreString2 = SaveComponent.level32Score.ToString();
                scoreString3 = SaveComponent.level33Score.ToString();
                scoreString4 = SaveComponent.level34Score.ToString();
                scoreString5 = SaveComponent.level35Score.ToString();
                scoreString6 = SaveComponent.level36Score.ToString();
                scoreString7 = SaveComponent.level37Score.ToString();
                scoreString8 = SaveComponent.level38Score.ToString();
                scoreString9 = SaveComponent.level39Score.ToString();
                scoreString10 = SaveComponent.level40Score.ToString();
                scoreColor = Color.Purple;
            }

            else if (BackgroundScreen.colorValue == 5)
            {
                scoreString1 = SaveComponent.level44Score.ToString();
                scoreString2 = SaveComponent.level45Score.ToString();
                scoreString3 = SaveComponent.level46Score.ToString();
                scoreString4 = SaveComponent.level47Score.ToString();
                scoreString5 = SaveComponent.level48Score.ToString();
                scoreString6 = SaveComponent.level49Score.ToString();
                scoreString7 = SaveComponent.level50Score.ToString();
                scoreString8 = SaveComponent.level51Score.ToString();
                scoreString9 = SaveComponent.level52Score.ToString();
                scoreString10 = SaveComponent.level53Score.ToString();
                scoreColor = new Color(185, 35, 0);
            }

            else if (BackgroundScreen.colorValue == 6)
            {
                scoreString1 = SaveComponent.level41Score.ToString();
                scoreString2 = SaveComponent.level42Score.ToString();
                scoreString3 = SaveComponent.level43Score.ToString();
                scoreColor = Color.DarkSlateBlue;
            }
            else if (BackgroundScreen.colorValue == 7)
            {
                scoreString1 = SaveComponent.level54Score.ToString();
                scoreString2 = SaveComponent.level55Score.ToString();
                scoreString3 = SaveComponent.level56Score.ToString();
                scoreString4 = SaveComponent.level57Score.ToString();
                scoreString5 = SaveComponent.level58Score.ToString();
                scoreString6 = SaveComponent.level59Score.ToString();
                scoreString7 = SaveComponent.level60Score.ToString();
                scoreString8 = SaveComponent.level61Score.ToString();
                scoreString9 = SaveComponent.level62Score.ToString();
                scoreString10 = SaveComponent.level63Score.ToString();
                scoreColor = new Color(180, 21, 133);
            }

            if (BackgroundScreen.colorValue != 6)
            {
                scoreSize1 = scoreFont.MeasureString(scoreString1);
                scoreSize2 = scoreFont.MeasureString(scoreString2);
                scoreSize3 = scoreFont.MeasureString(scoreString3);
                scoreSize4 = scoreFont.MeasureString(scoreString4);
                scoreSize5 = scoreFont.MeasureString(scoreString5);
                scoreSize6 = scoreFont.MeasureString(scoreString6);
                scoreSize7 = scoreFont.MeasureString(scoreString7);
                scoreSize8 = scoreFont.MeasureString(scoreString8);
                scoreSize9 = scoreFont.MeasureString(scoreString9);
                scoreSize10 = scoreFont.MeasureString(scoreString10);
            }

        }

        /// <summary>
        /// Event handler for when the first level entry is selected.
        /// </summary>
        void Level1Selected(object sender, PlayerIndexEventArgs e)
        {
            if(BackgroundScreen.colorValue==1){
                AudioManagerClass.MenuBeep();
                ScreenChanged(1);
                LoadingScreen.Load( ScreenManager, true, PlayerIndex.One,
                                 new GameplayScreen(-1));
            }
            if(BackgroundScreen.colorValue==2){
                AudioManagerClass.MenuBeep();
                ScreenChanged(11);
                LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                 new GameplayScreen(9));
            }

            if(BackgroundScreen.colorValue==3){
                AudioManagerClass.MenuBeep();
                ScreenChanged(21);
                LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                 new GameplayScreen(19));
            }

            if (BackgroundScreen.colorValue == 4)
            {
                AudioManagerClass.MenuBeep();
                ScreenChanged(31);
                LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                   new GameplayScreen(29));
            }

            if (BackgroundScreen.colorValue == 5)
            {
                AudioManagerClass.MenuBeep();
                ScreenChanged(41);
                LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                   new GameplayScreen(42));
            }

            if (BackgroundScreen.colorValue == 7)
            {
                AudioManagerClass.MenuBeep();
                ScreenChanged(51);
                LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                   new GameplayScreen(52));
            }

        }
        void Level2Selected(object sender, PlayerIndexEventArgs e)
        {
            if(BackgroundScreen.colorValue==1){
                AudioManagerClass.MenuBeep();
                ScreenChanged(2);
                LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                 new GameplayScreen(0));
            }

            if(BackgroundScreen.colorValue==2){
                AudioManagerClass.MenuBeep();
                ScreenChanged(12);
                LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                 new GameplayScreen(10));
            }

            if(BackgroundScreen.colorValue==3){
                AudioManagerClass.MenuBeep();
                ScreenChanged(22);
                LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                 new GameplayScreen(20));
            }

            if (BackgroundScreen.colorValue == 4)
            {
                AudioManagerClass.MenuBeep();
                ScreenChanged(32);
                LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                 new GameplayScreen(30));
            }

            if (BackgroundScreen.colorValue == 5)
            {
                AudioManagerClass.MenuBeep();
                ScreenChanged(42);
                LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                 new GameplayScreen(43));
            }

            if (BackgroundScreen.colorValue == 7)
            {
                AudioManagerClass.MenuBeep();
                ScreenChanged(52);
                LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                 new GameplayScreen(53));
            }
        }
        void Level3Selected(object sender, PlayerIndexEventArgs e)
        {

            if(BackgroundScreen.colorValue==1){
                AudioManagerClass.MenuBeep();
                ScreenChanged(3);
                LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                 new GameplayScreen(1));
            }

            if(BackgroundScreen.colorValue==2){
                AudioManagerClass.MenuBeep();
                ScreenChanged(13);
                LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                 new GameplayScreen(11));
            }

            if(BackgroundScreen.colorValue==3){
                AudioManagerClass.MenuBeep();
                ScreenChanged(23);
                LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                 new GameplayScreen(21));
            }

            if (BackgroundScreen.colorValue == 4)
            {
                AudioManagerClass.MenuBeep();
                ScreenChanged(33);
                LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                 new GameplayScreen(31));
            }

            if (BackgroundScreen.colorValue == 5)
            {
                AudioManagerClass.MenuBeep();
                ScreenChanged(43);
                LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                 new GameplayScreen(44));
            }

            if (BackgroundScreen.colorValue == 7)
            {
                AudioManagerClass.MenuBeep();
                ScreenChanged(53);
                LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                 new GameplayScreen(54));
            }
        }
        void Level4Selected(object sender, PlayerIndexEventArgs e)
        {
            if(BackgroundScreen.colorValue==1){
                AudioManagerClass.MenuBeep();
                if (!SaveComponent.level4Locked)
                {
                    ScreenChanged(4);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(2));
                }
            }
            if(BackgroundScreen.colorValue==2){
                AudioManagerClass.MenuBeep();
                if(!SaveComponent.level14Locked){
                    ScreenChanged(14);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(12));
                }
            }
            if(BackgroundScreen.colorValue==3){
                AudioManagerClass.MenuBeep();
                if(!SaveComponent.level24Locked){
                    ScreenChanged(24);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(22));
                }
            }
            if (BackgroundScreen.colorValue == 4)
            {
                AudioManagerClass.MenuBeep();
                if (!SaveComponent.level34Locked)
                {
                    ScreenChanged(34);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(32));
                }
            }
            if (BackgroundScreen.colorValue == 5)
            {
                AudioManagerClass.MenuBeep();
                if (!SaveComponent.level47Locked)
                {
                    ScreenChanged(44);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(45));
                }
            }
            if (BackgroundScreen.colorValue == 7)
            {
                AudioManagerClass.MenuBeep();
                if (!SaveComponent.level57Locked)
                {
                    ScreenChanged(54);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(55));
                }
            }
        }
        void Level5Selected(object sender, PlayerIndexEventArgs e)
        {
            if(BackgroundScreen.colorValue==1){
                AudioManagerClass.MenuBeep();
                if(!SaveComponent.level5Locked){
                    ScreenChanged(5);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(3));
                }
            }
            if(BackgroundScreen.colorValue==2){
                AudioManagerClass.MenuBeep();
                if(!SaveComponent.level15Locked){
                    ScreenChanged(15);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(13));
                }
            }
            if(BackgroundScreen.colorValue==3){
                AudioManagerClass.MenuBeep();
                if(!SaveComponent.level25Locked){
                    ScreenChanged(25);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(23));
                }
            }
            if (BackgroundScreen.colorValue == 4)
            {
                AudioManagerClass.MenuBeep();
                if (!SaveComponent.level35Locked)
                {
                    ScreenChanged(35);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(33));
                }
            }
            if (BackgroundScreen.colorValue == 5)
            {
                AudioManagerClass.MenuBeep();
                if (!SaveComponent.level48Locked)
                {
                    ScreenChanged(45);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(46));
                }
            }
            if (BackgroundScreen.colorValue == 7)
            {
                AudioManagerClass.MenuBeep();
                if (!SaveComponent.level58Locked)
                {
                    ScreenChanged(55);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(56));
                }
            }
        }
        void Level6Selected(object sender, PlayerIndexEventArgs e)
        {
            if(BackgroundScreen.colorValue==1){
                AudioManagerClass.MenuBeep();
                if(!SaveComponent.level6Locked){
                    ScreenChanged(6);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(4));
                }
            }
            if(BackgroundScreen.colorValue==2){
                AudioManagerClass.MenuBeep();
                if(!SaveComponent.level16Locked){
                    ScreenChanged(16);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(14));
                }
            }
            if(BackgroundScreen.colorValue==3){
                AudioManagerClass.MenuBeep();
                if(!SaveComponent.level26Locked){
                    ScreenChanged(26);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(24));
                }
            }
            if (BackgroundScreen.colorValue == 4)
            {
                AudioManagerClass.MenuBeep();
                if (!SaveComponent.level36Locked)
                {
                    ScreenChanged(36);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(34));
                }
            }
            if (BackgroundScreen.colorValue == 5)
            {
                AudioManagerClass.MenuBeep();
                if (!SaveComponent.level49Locked)
                {
                    ScreenChanged(46);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(47));
                }
            }
            if (BackgroundScreen.colorValue == 7)
            {
                AudioManagerClass.MenuBeep();
                if (!SaveComponent.level59Locked)
                {
                    ScreenChanged(56);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(57));
                }
            }
        }
        void Level7Selected(object sender, PlayerIndexEventArgs e)
        {
            if(BackgroundScreen.colorValue==1){
                AudioManagerClass.MenuBeep();
                if(!SaveComponent.level7Locked){
                    ScreenChanged(7);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(5));
                }
            }
            if(BackgroundScreen.colorValue==2){
                AudioManagerClass.MenuBeep();
                if(!SaveComponent.level17Locked){
                    ScreenChanged(17);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(15));
                }
            }
            if(BackgroundScreen.colorValue==3){
                AudioManagerClass.MenuBeep();
                if(!SaveComponent.level27Locked){
                    ScreenChanged(27);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(25));
                }
            }
            if (BackgroundScreen.colorValue == 4)
            {
                AudioManagerClass.MenuBeep();
                if (!SaveComponent.level37Locked)
                {
                    ScreenChanged(37);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(35));
                }
            }
            if (BackgroundScreen.colorValue == 5)
            {
                AudioManagerClass.MenuBeep();
                if (!SaveComponent.level50Locked)
                {
                    ScreenChanged(47);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(48));
                }
            }
            if (BackgroundScreen.colorValue == 7)
            {
                AudioManagerClass.MenuBeep();
                if (!SaveComponent.level60Locked)
                {
                    ScreenChanged(57);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(58));
                }
            }
        }
        void Level8Selected(object sender, PlayerIndexEventArgs e)
        {
            if(BackgroundScreen.colorValue==1){
                AudioManagerClass.MenuBeep();
                if(!SaveComponent.level8Locked){
                    ScreenChanged(8);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(6));
                }
            }
            if(BackgroundScreen.colorValue==2){
                AudioManagerClass.MenuBeep();
                if(!SaveComponent.level18Locked){
                    ScreenChanged(18);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(16));
                }
            }
            if(BackgroundScreen.colorValue==3){
                AudioManagerClass.MenuBeep();
                if(!SaveComponent.level28Locked){
                    ScreenChanged(28);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(26));
                }
            }
            if (BackgroundScreen.colorValue == 4)
            {
                AudioManagerClass.MenuBeep();
                if (!SaveComponent.level38Locked)
                {
                    ScreenChanged(38);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(36));
                }
            }
            if (BackgroundScreen.colorValue == 5)
            {
                AudioManagerClass.MenuBeep();
                if (!SaveComponent.level51Locked)
                {
                    ScreenChanged(48);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(49));
                }
            }
            if (BackgroundScreen.colorValue == 7)
            {
                AudioManagerClass.MenuBeep();
                if (!SaveComponent.level61Locked)
                {
                    ScreenChanged(58);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(59));
                }
            }
        }
        void Level9Selected(object sender, PlayerIndexEventArgs e)
        {
            if(BackgroundScreen.colorValue==1){
                AudioManagerClass.MenuBeep();
                if(!SaveComponent.level9Locked){
                    ScreenChanged(9);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(7));
                }
            }
            if(BackgroundScreen.colorValue==2){
                AudioManagerClass.MenuBeep();
                if(!SaveComponent.level19Locked){
                    ScreenChanged(19);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(17));
                }
            }
            if(BackgroundScreen.colorValue==3){
                AudioManagerClass.MenuBeep();
                if(!SaveComponent.level29Locked){
                    ScreenChanged(29);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(27));
                }
            }
            if (BackgroundScreen.colorValue == 4)
            {
                AudioManagerClass.MenuBeep();
                if (!SaveComponent.level39Locked)
                {
                    ScreenChanged(39);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(37));
                }
            }
            if (BackgroundScreen.colorValue == 5)
            {
                AudioManagerClass.MenuBeep();
                if (!SaveComponent.level52Locked)
                {
                    ScreenChanged(49);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(50));
                }
            }
            if (BackgroundScreen.colorValue == 7)
            {
                AudioManagerClass.MenuBeep();
                if (!SaveComponent.level62Locked)
                {
                    ScreenChanged(59);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(60));
                }
            }
        }
        void Level10Selected(object sender, PlayerIndexEventArgs e)
        {
            if(BackgroundScreen.colorValue==1){
                AudioManagerClass.MenuBeep();
                if(!SaveComponent.level10Locked){
                    ScreenChanged(10);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(8));
                }
            }
            if(BackgroundScreen.colorValue==2){
                AudioManagerClass.MenuBeep();
                if(!SaveComponent.level20Locked){
                    ScreenChanged(20);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(18));
                }
            }
            if(BackgroundScreen.colorValue==3){
                AudioManagerClass.MenuBeep();
                if(!SaveComponent.level30Locked){
                    ScreenChanged(30);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(28));
                }
            }
            if (BackgroundScreen.colorValue == 4)
            {
                AudioManagerClass.MenuBeep();
                if (!SaveComponent.level40Locked)
                {
                    ScreenChanged(40);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(38));
                }
            }
            if (BackgroundScreen.colorValue == 5)
            {
                AudioManagerClass.MenuBeep();
                if (!SaveComponent.level53Locked)
                {
                    ScreenChanged(50);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(51));
                }
            }
            if (BackgroundScreen.colorValue == 7)
            {
                AudioManagerClass.MenuBeep();
                if (!SaveComponent.level63Locked)
                {
                    ScreenChanged(60);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                     new GameplayScreen(61));
                }
            }
        }
        void Rainbow1Selected(object sender, PlayerIndexEventArgs e)
        {
            if (BackgroundScreen.colorValue == 6)
            {
                AudioManagerClass.MenuBeep();
                ScreenChanged(61);
                LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                 new GameplayScreen(39));
            }
        }

        void Rainbow2Selected(object sender, PlayerIndexEventArgs e)
        {
            if (BackgroundScreen.colorValue == 6)
            {
                AudioManagerClass.MenuBeep();
                if (SaveComponent.isCredited)
                {
                    ScreenChanged(62);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                   new GameplayScreen(40));
                }
            }
        }
        void Rainbow3Selected(object sender, PlayerIndexEventArgs e)
        {
            if (BackgroundScreen.colorValue == 6)
            {
                AudioManagerClass.MenuBeep();
                if (totalStars >= 187)
                {
                    ScreenChanged(63);
                    LoadingScreen.Load(ScreenManager, true, PlayerIndex.One,
                                   new GameplayScreen(41));
                }
            }
        }
     
        void BackSelected(object sender, PlayerIndexEventArgs e)
        {
            AudioManagerClass.MenuBeep();
            try
            {
                if (this.ScreenManager.helper.tracker != null)
                {
                    this.ScreenManager.helper.tracker.SetScreenName("Stage Select");
                    this.ScreenManager.helper.tracker.Send(new ScreenViewBuilder().Build());
                }
            }
            catch
            {
                //tracker threw exception during data sending - likely no internet connection
            }
            ExitScreen();
        }

          /// <summary>
        /// When the user cancels the menu, report the screen view and leave this screen.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            try
            {
                if (this.ScreenManager.helper.tracker != null)
                {
                    this.ScreenManager.helper.tracker.SetScreenName("Stage Select");
                    this.ScreenManager.helper.tracker.Send(new ScreenViewBuilder().Build());
                }
            }
            catch
            {
                //tracker threw exception during data sending - likely no internet connection
            }
            ExitScreen();
        }
        /// <summary>
        /// Responds to user input, changing the selected entry and accepting
        /// or cancelling the menu.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            PlayerIndex playerIndex;

            // We pass in our ControllingPlayer, which may either be null (to
            // accept input from any player) or a specific index. If we pass a null
            // controlling player, the InputState helper returns to us which player
            // actually provided the input. We pass that through to our Selected and
            // Cancelled events, so they can tell which player triggered them.
            if (input.IsNewButtonPress(Buttons.Back,
                                       ControllingPlayer,
                                       out playerIndex))
            {
                OnCancel(playerIndex);
            }

            foreach (var entry in MenuEntries)
            {
                var rect = new Rectangle(
                                (int)entry.Position.X,
                                    (int)entry.Position.Y,
                                    entry.Texture.Width,
                                    entry.Texture.Height);

                foreach (var gesture in input.Gestures)
                {
                    if (gesture.GestureType != GestureType.Tap)
                        continue;

                    var point = new Point((int)gesture.Position.X, (int)gesture.Position.Y);
                    if (rect.Contains(point))
                    {
                        entry.OnSelectEntry(playerIndex);
                        return;
                    }
                }
            }
            profile.HandleInput(input, ScreenManager);
        }

        //Profile panels update
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            profile.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {

            this.ScreenManager.SpriteBatch.Begin(SpriteSortMode.BackToFront,null,null,null,null,null,this.ScreenManager.Scale);

            if (BackgroundScreen.colorValue == 1)
            {
                DrawStage1(this.ScreenManager.SpriteBatch);
            }

            if (BackgroundScreen.colorValue == 2)
            {
                DrawStage2(this.ScreenManager.SpriteBatch);
            }

            if (BackgroundScreen.colorValue == 3)
            {
                DrawStage3(this.ScreenManager.SpriteBatch);
            }

            if (BackgroundScreen.colorValue == 4)
            {
                DrawStage4(this.ScreenManager.SpriteBatch);
            }

            if (BackgroundScreen.colorValue == 5)
            {
                DrawStage5(this.ScreenManager.SpriteBatch);
            }

            if (BackgroundScreen.colorValue == 7)
            {
                DrawStage7(this.ScreenManager.SpriteBatch);
            }

            if (BackgroundScreen.colorValue == 6)
            {
                DrawStage6(this.ScreenManager.SpriteBatch);
            }

           
            this.ScreenManager.SpriteBatch.Draw(backImg, back.Position, Color.White);
            this.ScreenManager.SpriteBatch.Draw(helpImg, new Vector2(830f,682f), Color.White);
            
            if (totalStars < 100)
            {
                this.ScreenManager.SpriteBatch.DrawString(font, totalString, new Vector2(940f, 690f), Color.White, 0f, Vector2.Zero, 0.75f, SpriteEffects.None, 1f);
            }

            else
            {
                this.ScreenManager.SpriteBatch.DrawString(font, totalString, new Vector2(933f, 690f), Color.White, 0f, Vector2.Zero, 0.75f, SpriteEffects.None, 1f);
            }

            if (BackgroundScreen.colorValue != 6)
            {

                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString1, new Vector2(level1.Position.X + (level1Img.Width / 2) - scoreSize1.X / 2 + 2f, level1.Position.Y + 77), scoreColor);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString2, new Vector2(level2.Position.X + (level2Img.Width / 2) - scoreSize2.X / 2 + 2f, level2.Position.Y + 77), scoreColor);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString3, new Vector2(level3.Position.X + (level3Img.Width / 2) - scoreSize3.X / 2 + 2f, level3.Position.Y + 77), scoreColor);
            }
            //Handles profile panel drawing
            profile.Draw(this.ScreenManager.SpriteBatch);

            this.ScreenManager.SpriteBatch.End();
        }

        public void DrawStage1(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(hud, new Rectangle(0, 568, hud.Width, hud.Height), Color.DarkRed);

            spriteBatch.Draw(level1Img, new Vector2(level1.Position.X, level1.Position.Y), Color.White);
            spriteBatch.Draw(level2Img, new Vector2(level2.Position.X, level2.Position.Y), Color.White);
            spriteBatch.Draw(level3Img, new Vector2(level3.Position.X, level3.Position.Y), Color.White);

            if (SaveComponent.level4Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level4.Position.X, level4.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level4Img, new Vector2(level4.Position.X, level4.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString4, new Vector2(level4.Position.X + (level4Img.Width / 2) - scoreSize4.X / 2 + 2f, level4.Position.Y + 77), scoreColor);
            }
            if (SaveComponent.level5Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level5.Position.X, level5.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level5Img, new Vector2(level5.Position.X, level5.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString5, new Vector2(level5.Position.X + (level5Img.Width / 2) - scoreSize5.X / 2 + 2f, level5.Position.Y + 77), scoreColor);
            }

            if (SaveComponent.level6Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level6.Position.X, level6.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level6Img, new Vector2(level6.Position.X, level6.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString6, new Vector2(level6.Position.X + (level6Img.Width / 2) - scoreSize6.X / 2 + 2f, level6.Position.Y + 77), scoreColor);
            }

            if (SaveComponent.level7Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level7.Position.X, level7.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level7Img, new Vector2(level7.Position.X, level7.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString7, new Vector2(level7.Position.X + (level7Img.Width / 2) - scoreSize7.X / 2 + 2f, level7.Position.Y + 77), scoreColor);
            }

            if (SaveComponent.level8Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level8.Position.X, level8.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level8Img, new Vector2(level8.Position.X, level8.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString8, new Vector2(level8.Position.X + (level8Img.Width / 2) - scoreSize8.X / 2 + 2f, level8.Position.Y + 77), scoreColor);
            }

            if (SaveComponent.level9Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level9.Position.X, level9.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level9Img, new Vector2(level9.Position.X, level9.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString9, new Vector2(level9.Position.X + (level9Img.Width / 2) - scoreSize9.X / 2 + 2f, level9.Position.Y + 77), scoreColor);
            }

            if (SaveComponent.level10Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level10.Position.X, level10.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level10Img, new Vector2(level10.Position.X, level10.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString10, new Vector2(level10.Position.X + (level10Img.Width / 2) - scoreSize10.X / 2 + 2f, level10.Position.Y + 77), scoreColor);
            }


            if (SaveComponent.level1Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level1.Position.X, level1.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level1Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level1.Position.X, level1.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level1Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level1.Position.X, level1.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level2Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level2.Position.X, level2.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level2Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level2.Position.X, level2.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level2Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level2.Position.X, level2.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level3Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level3.Position.X, level3.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level3Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level3.Position.X, level3.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level3Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level3.Position.X, level3.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level4Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level4.Position.X, level4.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level4Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level4.Position.X, level4.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level4Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level4.Position.X, level4.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level5Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level5.Position.X, level5.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level5Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level5.Position.X, level5.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level5Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level5.Position.X, level5.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level6Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level6.Position.X, level6.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level6Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level6.Position.X, level6.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level6Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level6.Position.X, level6.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level7Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level7.Position.X, level7.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level7Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level7.Position.X, level7.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level7Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level7.Position.X, level7.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level8Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level8.Position.X, level8.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level8Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level8.Position.X, level8.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level8Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level8.Position.X, level8.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level9Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level9.Position.X, level9.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level9Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level9.Position.X, level9.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level9Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level9.Position.X, level9.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level10Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level10.Position.X, level10.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level10Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level10.Position.X, level10.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level10Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level10.Position.X, level10.Position.Y + 117), Color.White);
            }
        
        }

        public void DrawStage2(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(hud, new Rectangle(0, 568, hud.Width, hud.Height), Color.Green);

            spriteBatch.Draw(level1Img, new Vector2(level1.Position.X, level1.Position.Y), Color.White);
            spriteBatch.Draw(level2Img, new Vector2(level2.Position.X, level2.Position.Y), Color.White);
            spriteBatch.Draw(level3Img, new Vector2(level3.Position.X, level3.Position.Y), Color.White);

            if (SaveComponent.level14Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level4.Position.X, level4.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level4Img, new Vector2(level4.Position.X, level4.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString4, new Vector2(level4.Position.X + (level4Img.Width / 2) - scoreSize4.X / 2 + 2f, level4.Position.Y + 77), scoreColor);
            }
            if (SaveComponent.level15Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level5.Position.X, level5.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level5Img, new Vector2(level5.Position.X, level5.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString5, new Vector2(level5.Position.X + (level5Img.Width / 2) - scoreSize5.X / 2 + 2f, level5.Position.Y + 77), scoreColor);
            }

            if (SaveComponent.level16Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level6.Position.X, level6.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level6Img, new Vector2(level6.Position.X, level6.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString6, new Vector2(level6.Position.X + (level6Img.Width / 2) - scoreSize6.X / 2 + 2f, level6.Position.Y + 77), scoreColor);
            }

            if (SaveComponent.level17Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level7.Position.X, level7.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level7Img, new Vector2(level7.Position.X, level7.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString7, new Vector2(level7.Position.X + (level7Img.Width / 2) - scoreSize7.X / 2 + 2f, level7.Position.Y + 77), scoreColor);
            }

            if (SaveComponent.level18Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level8.Position.X, level8.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level8Img, new Vector2(level8.Position.X, level8.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString8, new Vector2(level8.Position.X + (level8Img.Width / 2) - scoreSize8.X / 2 + 2f, level8.Position.Y + 77), scoreColor);
            }

            if (SaveComponent.level19Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level9.Position.X, level9.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level9Img, new Vector2(level9.Position.X, level9.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString9, new Vector2(level9.Position.X + (level9Img.Width / 2) - scoreSize9.X / 2 + 2f, level9.Position.Y + 77), scoreColor);
            }

            if (SaveComponent.level20Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level10.Position.X, level10.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level10Img, new Vector2(level10.Position.X, level10.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString10, new Vector2(level10.Position.X + (level10Img.Width / 2) - scoreSize10.X / 2 + 2f, level10.Position.Y + 77), scoreColor);
            }


            if (SaveComponent.level11Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level1.Position.X, level1.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level11Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level1.Position.X, level1.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level11Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level1.Position.X, level1.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level12Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level2.Position.X, level2.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level12Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level2.Position.X, level2.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level12Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level2.Position.X, level2.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level13Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level3.Position.X, level3.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level13Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level3.Position.X, level3.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level13Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level3.Position.X, level3.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level14Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level4.Position.X, level4.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level14Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level4.Position.X, level4.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level14Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level4.Position.X, level4.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level15Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level5.Position.X, level5.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level15Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level5.Position.X, level5.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level15Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level5.Position.X, level5.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level16Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level6.Position.X, level6.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level16Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level6.Position.X, level6.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level16Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level6.Position.X, level6.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level17Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level7.Position.X, level7.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level17Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level7.Position.X, level7.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level17Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level7.Position.X, level7.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level18Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level8.Position.X, level8.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level18Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level8.Position.X, level8.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level18Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level8.Position.X, level8.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level19Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level9.Position.X, level9.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level19Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level9.Position.X, level9.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level19Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level9.Position.X, level9.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level20Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level10.Position.X, level10.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level20Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level10.Position.X, level10.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level20Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level10.Position.X, level10.Position.Y + 117), Color.White);
            }

        }

        public void DrawStage3(SpriteBatch spriteBatch)
        {
            this.ScreenManager.SpriteBatch.Draw(hud, new Rectangle(0, 568, hud.Width, hud.Height), Color.DarkBlue);

            spriteBatch.Draw(level1Img, new Vector2(level1.Position.X, level1.Position.Y), Color.White);
            spriteBatch.Draw(level2Img, new Vector2(level2.Position.X, level2.Position.Y), Color.White);
            spriteBatch.Draw(level3Img, new Vector2(level3.Position.X, level3.Position.Y), Color.White);

            if (SaveComponent.level24Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level4.Position.X, level4.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level4Img, new Vector2(level4.Position.X, level4.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString4, new Vector2(level4.Position.X + (level4Img.Width / 2) - scoreSize4.X / 2 + 2f, level4.Position.Y + 77), scoreColor);
            }
            if (SaveComponent.level25Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level5.Position.X, level5.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level5Img, new Vector2(level5.Position.X, level5.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString5, new Vector2(level5.Position.X + (level5Img.Width / 2) - scoreSize5.X / 2 + 2f, level5.Position.Y + 77), scoreColor);
            }

            if (SaveComponent.level26Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level6.Position.X, level6.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level6Img, new Vector2(level6.Position.X, level6.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString6, new Vector2(level6.Position.X + (level6Img.Width / 2) - scoreSize6.X / 2 + 2f, level6.Position.Y + 77), scoreColor);
            }

            if (SaveComponent.level27Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level7.Position.X, level7.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level7Img, new Vector2(level7.Position.X, level7.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString7, new Vector2(level7.Position.X + (level7Img.Width / 2) - scoreSize7.X / 2 + 2f, level7.Position.Y + 77), scoreColor);
            }

            if (SaveComponent.level28Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level8.Position.X, level8.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level8Img, new Vector2(level8.Position.X, level8.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString8, new Vector2(level8.Position.X + (level8Img.Width / 2) - scoreSize8.X / 2 + 2f, level8.Position.Y + 77), scoreColor);
            }

            if (SaveComponent.level29Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level9.Position.X, level9.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level9Img, new Vector2(level9.Position.X, level9.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString9, new Vector2(level9.Position.X + (level9Img.Width / 2) - scoreSize9.X / 2 + 2f, level9.Position.Y + 77), scoreColor);
            }

            if (SaveComponent.level30Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level10.Position.X, level10.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level10Img, new Vector2(level10.Position.X, level10.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString10, new Vector2(level10.Position.X + (level10Img.Width / 2) - scoreSize10.X / 2 + 2f, level10.Position.Y + 77), scoreColor);
            }
            

            if (SaveComponent.level21Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level1.Position.X, level1.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level21Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level1.Position.X, level1.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level21Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level1.Position.X, level1.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level22Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level2.Position.X, level2.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level22Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level2.Position.X, level2.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level22Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level2.Position.X, level2.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level23Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level3.Position.X, level3.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level23Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level3.Position.X, level3.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level23Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level3.Position.X, level3.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level24Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level4.Position.X, level4.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level24Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level4.Position.X, level4.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level24Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level4.Position.X, level4.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level25Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level5.Position.X, level5.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level25Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level5.Position.X, level5.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level25Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level5.Position.X, level5.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level26Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level6.Position.X, level6.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level26Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level6.Position.X, level6.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level26Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level6.Position.X, level6.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level27Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level7.Position.X, level7.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level27Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level7.Position.X, level7.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level27Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level7.Position.X, level7.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level28Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level8.Position.X, level8.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level28Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level8.Position.X, level8.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level28Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level8.Position.X, level8.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level29Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level9.Position.X, level9.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level29Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level9.Position.X, level9.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level29Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level9.Position.X, level9.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level30Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level10.Position.X, level10.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level30Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level10.Position.X, level10.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level30Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level10.Position.X, level10.Position.Y + 117), Color.White);
            }
        }

        public void DrawStage4(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(hud, new Rectangle(0, 568, hud.Width, hud.Height), Color.Purple);

            spriteBatch.Draw(level1Img, new Vector2(level1.Position.X, level1.Position.Y), Color.White);
            spriteBatch.Draw(level2Img, new Vector2(level2.Position.X, level2.Position.Y), Color.White);
            spriteBatch.Draw(level3Img, new Vector2(level3.Position.X, level3.Position.Y), Color.White);

            if (SaveComponent.level34Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level4.Position.X, level4.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level4Img, new Vector2(level4.Position.X, level4.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString4, new Vector2(level4.Position.X + (level4Img.Width / 2) - scoreSize4.X / 2 + 2f, level4.Position.Y + 77), scoreColor);
            }
            if (SaveComponent.level35Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level5.Position.X, level5.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level5Img, new Vector2(level5.Position.X, level5.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString5, new Vector2(level5.Position.X + (level5Img.Width / 2) - scoreSize5.X / 2 + 2f, level5.Position.Y + 77), scoreColor);
            }

            if (SaveComponent.level36Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level6.Position.X, level6.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level6Img, new Vector2(level6.Position.X, level6.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString6, new Vector2(level6.Position.X + (level6Img.Width / 2) - scoreSize6.X / 2 + 2f, level6.Position.Y + 77), scoreColor);
            }

            if (SaveComponent.level37Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level7.Position.X, level7.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level7Img, new Vector2(level7.Position.X, level7.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString7, new Vector2(level7.Position.X + (level7Img.Width / 2) - scoreSize7.X / 2 + 2f, level7.Position.Y + 77), scoreColor);
            }

            if (SaveComponent.level38Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level8.Position.X, level8.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level8Img, new Vector2(level8.Position.X, level8.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString8, new Vector2(level8.Position.X + (level8Img.Width / 2) - scoreSize8.X / 2 + 2f, level8.Position.Y + 77), scoreColor);
            }

            if (SaveComponent.level39Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level9.Position.X, level9.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level9Img, new Vector2(level9.Position.X, level9.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString9, new Vector2(level9.Position.X + (level9Img.Width / 2) - scoreSize9.X / 2 + 2f, level9.Position.Y + 77), scoreColor);
            }

            if (SaveComponent.level40Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level10.Position.X, level10.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level10Img, new Vector2(level10.Position.X, level10.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString10, new Vector2(level10.Position.X + (level10Img.Width / 2) - scoreSize10.X / 2 + 2f, level10.Position.Y + 77), scoreColor);
            }


            if (SaveComponent.level31Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level1.Position.X, level1.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level31Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level1.Position.X, level1.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level31Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level1.Position.X, level1.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level32Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level2.Position.X, level2.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level32Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level2.Position.X, level2.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level32Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level2.Position.X, level2.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level33Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level3.Position.X, level3.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level33Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level3.Position.X, level3.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level33Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level3.Position.X, level3.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level34Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level4.Position.X, level4.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level34Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level4.Position.X, level4.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level34Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level4.Position.X, level4.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level35Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level5.Position.X, level5.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level35Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level5.Position.X, level5.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level35Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level5.Position.X, level5.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level36Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level6.Position.X, level6.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level36Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level6.Position.X, level6.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level36Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level6.Position.X, level6.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level37Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level7.Position.X, level7.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level37Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level7.Position.X, level7.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level37Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level7.Position.X, level7.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level38Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level8.Position.X, level8.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level38Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level8.Position.X, level8.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level38Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level8.Position.X, level8.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level39Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level9.Position.X, level9.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level39Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level9.Position.X, level9.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level39Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level9.Position.X, level9.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level40Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level10.Position.X, level10.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level40Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level10.Position.X, level10.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level40Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level10.Position.X, level10.Position.Y + 117), Color.White);
            }
        }

        public void DrawStage6(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(hud, new Rectangle(0, 568, hud.Width, hud.Height), Color.DarkSlateBlue);

            spriteBatch.Draw(rainbow1, new Vector2(Rainbow1.Position.X, Rainbow1.Position.Y), Color.White);
            if (!SaveComponent.isCredited)
            {
                spriteBatch.Draw(rainbow2Lock, new Vector2(Rainbow2.Position.X, Rainbow2.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(rainbow2, new Vector2(Rainbow2.Position.X, Rainbow2.Position.Y), Color.White);
            }

            if (totalStars >= 187)
            {
                spriteBatch.Draw(rainbow3, new Vector2(Rainbow3.Position.X, Rainbow3.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(rainbow3Lock, new Vector2(Rainbow3.Position.X, Rainbow3.Position.Y), Color.White);
            }



            if (SaveComponent.level41Stars == 1)
            {
                spriteBatch.Draw(oneStarBig, new Vector2(Rainbow1.Position.X, Rainbow1.Position.Y + 267), Color.White);
            }

            if (SaveComponent.level41Stars == 2)
            {
                spriteBatch.Draw(twoStarBig, new Vector2(Rainbow1.Position.X, Rainbow1.Position.Y + 267), Color.White);
            }

            if (SaveComponent.level41Stars == 3)
            {
                spriteBatch.Draw(threeStarBig, new Vector2(Rainbow1.Position.X, Rainbow1.Position.Y + 267), Color.White);
            }

            if (SaveComponent.level42Stars == 1)
            {
                spriteBatch.Draw(oneStarBig, new Vector2(Rainbow2.Position.X, Rainbow2.Position.Y + 267), Color.White);
            }

            if (SaveComponent.level42Stars == 2)
            {
                spriteBatch.Draw(twoStarBig, new Vector2(Rainbow2.Position.X, Rainbow2.Position.Y + 267), Color.White);
            }

            if (SaveComponent.level42Stars == 3)
            {
                spriteBatch.Draw(threeStarBig, new Vector2(Rainbow2.Position.X, Rainbow2.Position.Y + 267), Color.White);
            }

            if (SaveComponent.level43Stars == 1)
            {
                spriteBatch.Draw(oneStarBig, new Vector2(Rainbow3.Position.X, Rainbow3.Position.Y + 267), Color.White);
            }

            if (SaveComponent.level43Stars == 2)
            {
                spriteBatch.Draw(twoStarBig, new Vector2(Rainbow3.Position.X, Rainbow3.Position.Y + 267), Color.White);
            }

            if (SaveComponent.level43Stars == 3)
            {
                spriteBatch.Draw(threeStarBig, new Vector2(Rainbow3.Position.X, Rainbow3.Position.Y + 267), Color.White);
            }
        }

        public void DrawStage5(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(hud, new Rectangle(0, 568, hud.Width, hud.Height), new Color(185,35,0));

            spriteBatch.Draw(level1Img, new Vector2(level1.Position.X, level1.Position.Y), Color.White);
            spriteBatch.Draw(level2Img, new Vector2(level2.Position.X, level2.Position.Y), Color.White);
            spriteBatch.Draw(level3Img, new Vector2(level3.Position.X, level3.Position.Y), Color.White);

            if (SaveComponent.level47Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level4.Position.X, level4.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level4Img, new Vector2(level4.Position.X, level4.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString4, new Vector2(level4.Position.X + (level4Img.Width / 2) - scoreSize4.X / 2 + 2f, level4.Position.Y + 77), scoreColor);
            }
            if (SaveComponent.level48Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level5.Position.X, level5.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level5Img, new Vector2(level5.Position.X, level5.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString5, new Vector2(level5.Position.X + (level5Img.Width / 2) - scoreSize5.X / 2 + 2f, level5.Position.Y + 77), scoreColor);
            }

            if (SaveComponent.level49Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level6.Position.X, level6.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level6Img, new Vector2(level6.Position.X, level6.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString6, new Vector2(level6.Position.X + (level6Img.Width / 2) - scoreSize6.X / 2 + 2f, level6.Position.Y + 77), scoreColor);
            }

            if (SaveComponent.level50Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level7.Position.X, level7.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level7Img, new Vector2(level7.Position.X, level7.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString7, new Vector2(level7.Position.X + (level7Img.Width / 2) - scoreSize7.X / 2 + 2f, level7.Position.Y + 77), scoreColor);
            }

            if (SaveComponent.level51Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level8.Position.X, level8.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level8Img, new Vector2(level8.Position.X, level8.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString8, new Vector2(level8.Position.X + (level8Img.Width / 2) - scoreSize8.X / 2 + 2f, level8.Position.Y + 77), scoreColor);
            }

            if (SaveComponent.level52Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level9.Position.X, level9.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level9Img, new Vector2(level9.Position.X, level9.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString9, new Vector2(level9.Position.X + (level9Img.Width / 2) - scoreSize9.X / 2 + 2f, level9.Position.Y + 77), scoreColor);
            }

            if (SaveComponent.level53Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level10.Position.X, level10.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level10Img, new Vector2(level10.Position.X, level10.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString10, new Vector2(level10.Position.X + (level10Img.Width / 2) - scoreSize10.X / 2 + 2f, level10.Position.Y + 77), scoreColor);
            }


            if (SaveComponent.level44Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level1.Position.X, level1.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level44Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level1.Position.X, level1.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level44Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level1.Position.X, level1.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level45Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level2.Position.X, level2.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level45Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level2.Position.X, level2.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level45Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level2.Position.X, level2.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level46Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level3.Position.X, level3.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level46Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level3.Position.X, level3.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level46Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level3.Position.X, level3.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level47Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level4.Position.X, level4.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level47Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level4.Position.X, level4.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level47Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level4.Position.X, level4.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level48Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level5.Position.X, level5.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level48Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level5.Position.X, level5.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level48Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level5.Position.X, level5.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level49Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level6.Position.X, level6.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level49Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level6.Position.X, level6.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level49Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level6.Position.X, level6.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level50Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level7.Position.X, level7.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level50Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level7.Position.X, level7.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level50Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level7.Position.X, level7.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level51Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level8.Position.X, level8.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level51Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level8.Position.X, level8.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level51Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level8.Position.X, level8.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level52Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level9.Position.X, level9.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level52Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level9.Position.X, level9.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level52Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level9.Position.X, level9.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level53Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level10.Position.X, level10.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level53Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level10.Position.X, level10.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level53Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level10.Position.X, level10.Position.Y + 117), Color.White);
            }
        }


        public void DrawStage7(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(hud, new Rectangle(0, 568, hud.Width, hud.Height), new Color(180, 21, 133));

            spriteBatch.Draw(level1Img, new Vector2(level1.Position.X, level1.Position.Y), Color.White);
            spriteBatch.Draw(level2Img, new Vector2(level2.Position.X, level2.Position.Y), Color.White);
            spriteBatch.Draw(level3Img, new Vector2(level3.Position.X, level3.Position.Y), Color.White);

            if (SaveComponent.level57Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level4.Position.X, level4.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level4Img, new Vector2(level4.Position.X, level4.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString4, new Vector2(level4.Position.X + (level4Img.Width / 2) - scoreSize4.X / 2 + 2f, level4.Position.Y + 77), scoreColor);
            }
            if (SaveComponent.level58Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level5.Position.X, level5.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level5Img, new Vector2(level5.Position.X, level5.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString5, new Vector2(level5.Position.X + (level5Img.Width / 2) - scoreSize5.X / 2 + 2f, level5.Position.Y + 77), scoreColor);
            }

            if (SaveComponent.level59Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level6.Position.X, level6.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level6Img, new Vector2(level6.Position.X, level6.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString6, new Vector2(level6.Position.X + (level6Img.Width / 2) - scoreSize6.X / 2 + 2f, level6.Position.Y + 77), scoreColor);
            }

            if (SaveComponent.level60Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level7.Position.X, level7.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level7Img, new Vector2(level7.Position.X, level7.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString7, new Vector2(level7.Position.X + (level7Img.Width / 2) - scoreSize7.X / 2 + 2f, level7.Position.Y + 77), scoreColor);
            }

            if (SaveComponent.level61Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level8.Position.X, level8.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level8Img, new Vector2(level8.Position.X, level8.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString8, new Vector2(level8.Position.X + (level8Img.Width / 2) - scoreSize8.X / 2 + 2f, level8.Position.Y + 77), scoreColor);
            }

            if (SaveComponent.level62Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level9.Position.X, level9.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level9Img, new Vector2(level9.Position.X, level9.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString9, new Vector2(level9.Position.X + (level9Img.Width / 2) - scoreSize9.X / 2 + 2f, level9.Position.Y + 77), scoreColor);
            }

            if (SaveComponent.level63Locked)
            {
                spriteBatch.Draw(levelLocked, new Vector2(level10.Position.X, level10.Position.Y), Color.White);
            }

            else
            {
                spriteBatch.Draw(level10Img, new Vector2(level10.Position.X, level10.Position.Y), Color.White);
                this.ScreenManager.SpriteBatch.DrawString(scoreFont, scoreString10, new Vector2(level10.Position.X + (level10Img.Width / 2) - scoreSize10.X / 2 + 2f, level10.Position.Y + 77), scoreColor);
            }


            if (SaveComponent.level54Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level1.Position.X, level1.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level54Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level1.Position.X, level1.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level54Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level1.Position.X, level1.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level55Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level2.Position.X, level2.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level55Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level2.Position.X, level2.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level55Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level2.Position.X, level2.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level56Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level3.Position.X, level3.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level56Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level3.Position.X, level3.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level56Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level3.Position.X, level3.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level57Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level4.Position.X, level4.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level57Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level4.Position.X, level4.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level57Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level4.Position.X, level4.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level58Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level5.Position.X, level5.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level58Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level5.Position.X, level5.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level58Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level5.Position.X, level5.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level59Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level6.Position.X, level6.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level59Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level6.Position.X, level6.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level59Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level6.Position.X, level6.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level60Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level7.Position.X, level7.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level60Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level7.Position.X, level7.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level60Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level7.Position.X, level7.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level61Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level8.Position.X, level8.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level61Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level8.Position.X, level8.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level61Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level8.Position.X, level8.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level62Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level9.Position.X, level9.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level62Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level9.Position.X, level9.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level62Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level9.Position.X, level9.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level63Stars == 1)
            {
                spriteBatch.Draw(oneStar, new Vector2(level10.Position.X, level10.Position.Y + 117), Color.White);
            }



            if (SaveComponent.level63Stars == 2)
            {
                spriteBatch.Draw(twoStar, new Vector2(level10.Position.X, level10.Position.Y + 117), Color.White);
            }

            if (SaveComponent.level63Stars == 3)
            {
                spriteBatch.Draw(threeStar, new Vector2(level10.Position.X, level10.Position.Y + 117), Color.White);
            }
        }

        public void ScreenChanged(float level)
        {
            try
            {
                if (this.ScreenManager.helper.tracker != null)
                {
                    this.ScreenManager.helper.tracker.SetScreenName("Gameplay Screen: Level " + level.ToString());
                    this.ScreenManager.helper.tracker.Send(new ScreenViewBuilder().Build());
                }
            }
            catch
            {
                //tracker threw exception during data sending - likely no internet connection
            }
        }


    }
}
