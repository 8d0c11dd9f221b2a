/*
 * Holds the game's shared textures and fonts as static fields, so any screen can draw them without
 * keeping its own ContentManager. Load fills them all in one pass from asset names relative to the
 * content root. It has to run before any field is read, or drawing code gets null. The game class
 * calls it from LoadContent, once the graphics device exists. Fonts come from assets under Fonts/,
 * and everything else is a Texture2D.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework;
using System.Xml.Linq;

namespace Drawtopia
{
    public static class Assets
    {

        

        public static Texture2D starTexture;
        public static Texture2D exitTexture;
        public static Texture2D portalTexture;
        public static Texture2D gravityUpTexture;
        public static Texture2D gravityDownTexture;

        public static Texture2D InGameStar;
        public static Texture2D achievements;

        public static Texture2D profileHud;
        public static Texture2D leaderboardButton;
        public static Texture2D loginSmall;
        public static Texture2D profileBackground;
        public static Texture2D leaderboardText;

        public static Texture2D CommonInGameStar;

        public static Texture2D progressBar;

        public static Texture2D hud;
        public static Texture2D rainbowHud;

        public static Texture2D start;
        public static Texture2D stop;
        public static Texture2D undo;
        public static Texture2D pause;

        public static Texture2D pencil;
        public static Texture2D pencilLine;

        public static Texture2D tapScreen;

        public static SpriteFont bebas, gameFont;

        public static Texture2D PurchaseTexture;

        public static Texture2D shareButton;
        public static Texture2D shareHud;
        public static Texture2D shareAStatus1;

        public static SpriteFont nameFont;
        
        
        /// <summary>
        /// Map from an int key to an XElement, created empty when the class is first used; Load
        /// leaves it untouched.
        /// </summary>
        public static Dictionary<int, XElement> LevelListaXML = new Dictionary<int, XElement>();
     
        public static void Load(ContentManager content)
        {
            // Each call names an asset by its path without extension; if an asset is missing, the
            // call throws and every field after it stays unassigned.
            starTexture = content.Load<Texture2D>("Common/star");
            exitTexture = content.Load<Texture2D>("Common/exit");
            portalTexture = content.Load<Texture2D>("Common/portal");
            gravityUpTexture = content.Load<Texture2D>("Common/gravityup");
            gravityDownTexture = content.Load<Texture2D>("Common/gravitydown");
            // InGameStar and CommonInGameStar load the same asset name, and a ContentManager
            // caches by name, so the second call hands back the texture already loaded.
            InGameStar = content.Load<Texture2D>("Common/InGameStar");
            CommonInGameStar = content.Load<Texture2D>("Common/InGameStar");

            progressBar = content.Load<Texture2D>("MainMenu/ProgBar");
            
            achievements = content.Load<Texture2D>("MainMenu/Achievements");
            
            bebas = content.Load<SpriteFont>("Fonts/bebasSmall");
            hud = content.Load<Texture2D>("hud");

            start = content.Load<Texture2D>("MainMenu/Start");
            stop = content.Load<Texture2D>("MainMenu/Stop");
            undo = content.Load<Texture2D>("MainMenu/Undo");
            // The pause field is filled from the MainMenu/Exit asset, so whatever draws the pause
            // button shows that image.
            pause = content.Load<Texture2D>("MainMenu/Exit");
            
            pencil = content.Load<Texture2D>("Pencil");
            pencilLine = content.Load<Texture2D>("PencilLine");

            tapScreen = content.Load<Texture2D>("LevelSelect/TapScreen");

        
            profileHud = content.Load<Texture2D>("ProfileHud");

            leaderboardButton = content.Load<Texture2D>("LeaderboardButton");
            loginSmall = content.Load<Texture2D>("LoginSmall");
            profileBackground = content.Load<Texture2D>("ProfileBg");
            leaderboardText = content.Load<Texture2D>("LeaderboardText");

            nameFont = content.Load<SpriteFont>("Fonts/bebasNames");

            shareButton = content.Load<Texture2D>("Common/ShareButton");
            shareHud = content.Load<Texture2D>("Common/ShareHud");
            shareAStatus1 = content.Load<Texture2D>("Common/ShareAStatus1");
           
        }
   }
}
