using System;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Global = Drawtopia.Global;

namespace Drawtopia
{
	/// <summary>
	/// This is a game component that implements IUpdateable.
	/// </summary>
	public class SaveComponent : GameComponent
	{
		// Keep track of whether the SaveComponent has been initialized yet.
		bool isInitialized;
		
		#region Private values
		
		// The preferences data. This is an in-memory copy of
		// what is stored in the local application data files.
		public static bool loadNext;
		public static bool replay;
		public static int roomSize;
		public static int lastColor;
		public static bool isRated;
		
		// social
		public static bool sharedAStatus;
		public static Texture2D profile_pic;
		public static string user_name;
		
		// level lock states
		public static int level1Stars;
		public static int level2Stars;
		public static int level3Stars;
		public static int level4Stars;
		public static int level5Stars;
		public static int level6Stars;
		public static int level7Stars;
		public static int level8Stars;
		public static int level9Stars;
		public static int level10Stars;
		public static int level11Stars;
		public static int level12Stars;
		public static int level13Stars;
		public static int level14Stars;
		public static int level15Stars;
		public static int level16Stars;
		public static int level17Stars;
		public static int level18Stars;
		public static int level19Stars;
		public static int level20Stars;
		public static int level21Stars;
		public static int level22Stars;
		public static int level23Stars;
		public static int level24Stars;
		public static int level25Stars;
		public static int level26Stars;
		public static int level27Stars;
		public static int level28Stars;
		public static int level29Stars;
		public static int level30Stars;
		public static int level31Stars;
		public static int level32Stars;
		public static int level33Stars;
		public static int level34Stars;
		public static int level35Stars;
		public static int level36Stars;
		public static int level37Stars;
		public static int level38Stars;
		public static int level39Stars;
		public static int level40Stars;
		public static int level41Stars;
		public static int level42Stars;
		public static int level43Stars;
		public static int level44Stars;
		public static int level45Stars;
		public static int level46Stars;
		public static int level47Stars;
		public static int level48Stars;
		public static int level49Stars;
		public static int level50Stars;
		public static int level51Stars;
		public static int level52Stars;
		public static int level53Stars;
		public static int level54Stars;
		public static int level55Stars;
		public static int level56Stars;
		public static int level57Stars;
		public static int level58Stars;
		public static int level59Stars;
		public static int level60Stars;
		public static int level61Stars;
		public static int level62Stars;
		public static int level63Stars;
		public static bool level4Locked;
		public static bool level5Locked;
		public static bool level6Locked;
		public static bool level7Locked;
		public static bool level8Locked;
		public static bool level9Locked;
		public static bool level10Locked;
		public static bool level14Locked;
		public static bool level15Locked;
		public static bool level16Locked;
		public static bool level17Locked;
		public static bool level18Locked;
		public static bool level19Locked;
		public static bool level20Locked;
		public static bool level24Locked;
		public static bool level25Locked;
		public static bool level26Locked;
		public static bool level27Locked;
		public static bool level28Locked;
		public static bool level29Locked;
		public static bool level30Locked;
		public static bool level34Locked;
		public static bool level35Locked;
		public static bool level36Locked;
		public static bool level37Locked;
		public static bool level38Locked;
		public static bool level39Locked;
		public static bool level40Locked;
		public static bool level47Locked;
		public static bool level48Locked;
		public static bool level49Locked;
		public static bool level50Locked;
		public static bool level51Locked;
		public static bool level52Locked;
		public static bool level53Locked;
		public static bool level57Locked;
		public static bool level58Locked;
		public static bool level59Locked;
		public static bool level60Locked;
		public static bool level61Locked;
		public static bool level62Locked;
		public static bool level63Locked;
		public static bool loginCancelled;
		
		// achievements
		public static bool isCredited;
		public static bool thisiseasy;
		public static bool menageatrois;
		public static bool learnedtodraw;
		public static bool redallstar;
		public static bool tookahit;
		public static bool greenallstar;
		public static bool hadupsanddowns;
		public static bool blueallstar;
		public static bool wentinandout;
		public static bool violetallstar;
		public static bool switcheditup;
		public static bool orangeallstar;
		public static bool ballscontrolled;
		public static bool pinkallstar;
		public static bool overtherainbow;
		
		// scores
		public static int level1Score;
		public static int level2Score;
		public static int level3Score;
		public static int level4Score;
		public static int level5Score;
		public static int level6Score;
		public static int level7Score;
		public static int level8Score;
		public static int level9Score;
		public static int level10Score;
		public static int level11Score;
		public static int level12Score;
		public static int level13Score;
		public static int level14Score;
		public static int level15Score;
		public static int level16Score;
		public static int level17Score;
		public static int level18Score;
		public static int level19Score;
		public static int level20Score;
		public static int level21Score;
		public static int level22Score;
		public static int level23Score;
		public static int level24Score;
		public static int level25Score;
		public static int level26Score;
		public static int level27Score;
		public static int level28Score;
		public static int level29Score;
		public static int level30Score;
		public static int level31Score;
		public static int level32Score;
		public static int level33Score;
		public static int level34Score;
		public static int level35Score;
		public static int level36Score;
		public static int level37Score;
		public static int level38Score;
		public static int level39Score;
		public static int level40Score;
		public static int level41Score;
		public static int level42Score;
		public static int level43Score;
		public static int level44Score;
		public static int level45Score;
		public static int level46Score;
		public static int level47Score;
		public static int level48Score;
		public static int level49Score;
		public static int level50Score;
		public static int level51Score;
		public static int level52Score;
		public static int level53Score;
		public static int level54Score;
		public static int level55Score;
		public static int level56Score;
		public static int level57Score;
		public static int level58Score;
		public static int level59Score;
		public static int level60Score;
		public static int level61Score;
		public static int level62Score;
		public static int level63Score;

		#endregion
		
		static SaveComponent saveComponent = null;

		
		#region Initialization
				
		/// <summary>
		/// Constructor.
		/// </summary>
		SaveComponent(Game game)
			: base(game)
		{
			// No initialization to do.
		}
		
		
		/// <summary>
		/// Accesses the singleton instance of the SaveComponent.
		/// </summary>
		public static SaveComponent Instance
		{
			get 
			{
				return saveComponent;
			}
		}
		
		
		/// <summary>
		/// Determines whether the SaveComponent has
		/// finished loading and is accessible.
		/// </summary>
		public static bool IsInitialized
		{
			get 
			{
				return saveComponent.isInitialized;
			}
		}
		
		
		/// <summary>
		/// Determines whether the user has earned the all star stickers on stage 1.
		/// </summary>
		public static bool Stage1HasAllStars
		{
			get 
			{
				if ( SaveComponent.level1Stars == 3 && 
					 SaveComponent.level2Stars == 3 && 
					 SaveComponent.level3Stars == 3 && 
					 SaveComponent.level4Stars == 3 && 
					 SaveComponent.level5Stars == 3 && 
					 SaveComponent.level6Stars == 3 && 
					 SaveComponent.level7Stars == 3 && 
					 SaveComponent.level8Stars == 3 && 
					 SaveComponent.level9Stars == 3 &&
					 SaveComponent.level10Stars == 3 ) 
				{
					return true;
				}
				
				return false;
			}
		}
		
		
		/// <summary>
		/// Determines whether the user has earned the all star stickers on stage 2.
		/// </summary>
		public static bool Stage2HasAllStars
		{
			get 
			{
				if ( level11Stars == 3 && 
					 level12Stars == 3 && 
					 level13Stars == 3 && 
					 level14Stars == 3 && 
					 level15Stars == 3 && 
					 level16Stars == 3 && 
					 level17Stars == 3 && 
					 level18Stars == 3 && 
					 level19Stars == 3 &&
					 level20Stars == 3 ) 
				{
					return true;
				}
				
				return false;
			}
		}
		
		
		/// <summary>
		/// Determines whether the user has earned the all star stickers on stage 3.
		/// </summary>
		public static bool Stage3HasAllStars
		{
			get 
			{
				if ( level21Stars == 3 && 
					 level22Stars == 3 && 
					 level23Stars == 3 && 
					 level24Stars == 3 && 
					 level25Stars == 3 && 
					 level26Stars == 3 && 
					 level27Stars == 3 && 
					 level28Stars == 3 && 
					 level29Stars == 3 &&
					 level30Stars == 3 ) 
				{
					return true;
				}
				
				return false;
			}
		}
		
		
		/// <summary>
		/// Determines whether the user has earned the all star stickers on stage 4.
		/// </summary>
		public static bool Stage4HasAllStars
		{
			get 
			{
				if ( level31Stars == 3 && 
					 level32Stars == 3 && 
					 level33Stars == 3 && 
					 level34Stars == 3 && 
					 level35Stars == 3 && 
					 level36Stars == 3 && 
					 level37Stars == 3 && 
					 level38Stars == 3 && 
					 level39Stars == 3 &&
					 level40Stars == 3) 
				{
					return true;
				}
				
				return false;
			}
		}
		
		
		/// <summary>
		/// Determines whether the user has earned the all star stickers on stage 5.
		/// </summary>
		public static bool Stage5HasAllStars
		{
			get 
			{
				if ( SaveComponent.level44Stars == 3 && 
					 SaveComponent.level45Stars == 3 && 
					 SaveComponent.level46Stars == 3 && 
					 SaveComponent.level47Stars == 3 && 
					 SaveComponent.level48Stars == 3 && 
					 SaveComponent.level49Stars == 3 && 
					 SaveComponent.level50Stars == 3 && 
					 SaveComponent.level51Stars == 3 && 
					 SaveComponent.level52Stars == 3 &&
					 SaveComponent.level53Stars == 3) 
				{
					return true;
				}
				
				return false;
			}
		}
		
		
		/// <summary>
		/// Determines whether the user has earned the all star stickers on stage 6.
		/// </summary>
		public static bool Stage7HasAllStars
		{
			get 
			{
				if ( SaveComponent.level54Stars == 3 && 
					 SaveComponent.level55Stars == 3 && 
					 SaveComponent.level56Stars == 3 && 
					 SaveComponent.level57Stars == 3 && 
					 SaveComponent.level58Stars == 3 && 
					 SaveComponent.level59Stars == 3 && 
					 SaveComponent.level60Stars == 3 && 
					 SaveComponent.level61Stars == 3 && 
					 SaveComponent.level62Stars == 3 &&
					 SaveComponent.level63Stars == 3) 
				{
					return true;
				}
				
				return false;
			}
		}
		
		
		/// <summary>
		/// Initializes the singleton instance and loads the saved data.
		/// </summary>
		/// <param name="game">The parent Game object.</param>
		public static void Initialize(Game game)
		{
			// Create the SaveComponent instance.
			saveComponent = new SaveComponent(game);
			
			// Register the SaveComponent so Update() is called
			// automatically every frame.
			game.Components.Add(saveComponent);
			
			FirstLoad();
		}
		
		
		private static void FirstLoad()
		{
			loadNext = false;
			replay = false;
			roomSize = 1;
			lastColor = 1;
			isRated = false;
			
			// social
			sharedAStatus = false;
			
			// level lock states
			level4Locked = true;
			level5Locked = true;
			level6Locked = true;
			level7Locked = true;
			level8Locked = true;
			level9Locked = true;
			level10Locked = true;
			level1Stars = 0;
			level2Stars = 0;
			level3Stars = 0;
			level4Stars = 0;
			level5Stars = 0;
			level6Stars = 0;
			level7Stars = 0;
			level8Stars = 0;
			level9Stars = 0;
			level10Stars = 0;
			
			// & stage 2
			level14Locked = true;
			level15Locked = true;
			level16Locked = true;
			level17Locked = true;
			level18Locked = true;
			level19Locked = true;
			level20Locked = true;
			level11Stars = 0;
			level12Stars = 0;
			level13Stars = 0;
			level14Stars = 0;
			level15Stars = 0;
			level16Stars = 0;
			level17Stars = 0;
			level18Stars = 0;
			level19Stars = 0;
			level20Stars = 0;

			// & stage 3
			level24Locked = true;
			level25Locked = true;
			level26Locked = true;
			level27Locked = true;
			level28Locked = true;
			level29Locked = true;
			level30Locked = true;
			level21Stars = 0;
			level22Stars = 0;
			level23Stars = 0;
			level24Stars = 0;
			level25Stars = 0;
			level26Stars = 0;
			level27Stars = 0;
			level28Stars = 0;
			level29Stars = 0;
			level30Stars = 0;
			
			// & stage 4
			level34Locked = true;
			level35Locked = true;
			level36Locked = true;
			level37Locked = true;
			level38Locked = true;
			level39Locked = true;
			level40Locked = true;
			level31Stars = 0;
			level32Stars = 0;
			level33Stars = 0;
			level34Stars = 0;
			level35Stars = 0;
			level36Stars = 0;
			level37Stars = 0;
			level38Stars = 0;
			level39Stars = 0;
			level40Stars = 0;
			
			// & stage 5
			level41Stars = 0;
			level42Stars = 0;
			level43Stars = 0;
			level44Stars = 0;
			level45Stars = 0;
			level46Stars = 0;
			level47Stars = 0;
			level48Stars = 0;
			level49Stars = 0;
			level50Stars = 0;
			level51Stars = 0;
			level52Stars = 0;
			level53Stars = 0;
			
			// & stage 6
			level54Stars = 0;
			level55Stars = 0;
			level56Stars = 0;
			level57Stars = 0;
			level58Stars = 0;
			level59Stars = 0;
			level60Stars = 0;
			level61Stars = 0;
			level62Stars = 0;
			level63Stars = 0;
			level47Locked = true;
			level48Locked = true;
			level49Locked = true;
			level50Locked = true;
			level51Locked = true;
			level52Locked = true;
			level53Locked = true;
			level57Locked = true;
			level58Locked = true;
			level59Locked = true;
			level60Locked = true;
			level61Locked = true;
			level62Locked = true;
			level63Locked = true;
			
			// scores
			level1Score = 0;
			level2Score = 0;
			level3Score = 0;
			level4Score = 0;
			level5Score = 0;
			level6Score = 0;
			level7Score = 0;
			level8Score = 0;
			level9Score = 0;
			level10Score = 0;
			
			level11Score = 0;
			level12Score = 0;
			level13Score = 0;
			level14Score = 0;
			level15Score = 0;
			level16Score = 0;
			level17Score = 0;
			level18Score = 0;
			level19Score = 0;
			level20Score = 0;

			level21Score = 0;
			level22Score = 0;
			level23Score = 0;
			level24Score = 0;
			level25Score = 0;
			level26Score = 0;
			level27Score = 0;
			level28Score = 0;
			level29Score = 0;
			level30Score = 0;
			
			level31Score = 0;
			level32Score = 0;
			level33Score = 0;
			level34Score = 0;
			level35Score = 0;
			level36Score = 0;
			level37Score = 0;
			level38Score = 0;
			level39Score = 0;
			level40Score = 0;
			
			level41Score = 0;
			level42Score = 0;
			level43Score = 0;
			level44Score = 0;
			level45Score = 0;
			level46Score = 0;
			level47Score = 0;
			level48Score = 0;
			level49Score = 0;
			level50Score = 0;
			
			level51Score = 0;
			level52Score = 0;
			level53Score = 0;
			level54Score = 0;
			level55Score = 0;
			level56Score = 0;
			level57Score = 0;
			level58Score = 0;
			level59Score = 0;
			level60Score = 0;
			
			level61Score = 0;
			level62Score = 0;
			level63Score = 0;
			
			// get the folder path
			string dirPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			string filePath;
			
			// read the level lock file
			filePath = Path.Combine(
				dirPath,
				Global.fileName_levelLock);
			
			if (File.Exists(filePath))
			{
				using (StreamReader reader = new StreamReader(filePath))
				{
					// level lock states
					level4Locked = bool.Parse(reader.ReadLine());
					level5Locked = bool.Parse(reader.ReadLine());
					level6Locked = bool.Parse(reader.ReadLine());
					level7Locked = bool.Parse(reader.ReadLine());
					level8Locked = bool.Parse(reader.ReadLine());
					level9Locked = bool.Parse(reader.ReadLine());
					level10Locked = bool.Parse(reader.ReadLine());
					level14Locked = bool.Parse(reader.ReadLine());
					level15Locked = bool.Parse(reader.ReadLine());
					level16Locked = bool.Parse(reader.ReadLine());
					level17Locked = bool.Parse(reader.ReadLine());
					level18Locked = bool.Parse(reader.ReadLine());
					level19Locked = bool.Parse(reader.ReadLine());
					level20Locked = bool.Parse(reader.ReadLine());
					level24Locked = bool.Parse(reader.ReadLine());
					level25Locked = bool.Parse(reader.ReadLine());
					level26Locked = bool.Parse(reader.ReadLine());
					level27Locked = bool.Parse(reader.ReadLine());
					level28Locked = bool.Parse(reader.ReadLine());
					level29Locked = bool.Parse(reader.ReadLine());
					level30Locked = bool.Parse(reader.ReadLine());
					level34Locked = bool.Parse(reader.ReadLine());
					level35Locked = bool.Parse(reader.ReadLine());
					level36Locked = bool.Parse(reader.ReadLine());
					level37Locked = bool.Parse(reader.ReadLine());
					level38Locked = bool.Parse(reader.ReadLine());
					level39Locked = bool.Parse(reader.ReadLine());
					level40Locked = bool.Parse(reader.ReadLine());
					level47Locked = bool.Parse(reader.ReadLine());
					level48Locked = bool.Parse(reader.ReadLine());
					level49Locked = bool.Parse(reader.ReadLine());
					level50Locked = bool.Parse(reader.ReadLine());
					level51Locked = bool.Parse(reader.ReadLine());
					level52Locked = bool.Parse(reader.ReadLine());
					level53Locked = bool.Parse(reader.ReadLine());
					level57Locked = bool.Parse(reader.ReadLine());
					level58Locked = bool.Parse(reader.ReadLine());
					level59Locked = bool.Parse(reader.ReadLine());
					level60Locked = bool.Parse(reader.ReadLine());
					level61Locked = bool.Parse(reader.ReadLine());
					level62Locked = bool.Parse(reader.ReadLine());
					level63Locked = bool.Parse(reader.ReadLine());
				}
			}
			
			// read the stars file
			filePath = Path.Combine(
				dirPath,
				Global.fileName_stars);
			
			if (File.Exists(filePath))
			{
				using (StreamReader reader = new StreamReader(filePath))
				{
					// Read each piece of data from disk.
					level1Stars = int.Parse(reader.ReadLine());
					level2Stars = int.Parse(reader.ReadLine());
					level3Stars = int.Parse(reader.ReadLine());
					level4Stars = int.Parse(reader.ReadLine());
					level5Stars = int.Parse(reader.ReadLine());
					level6Stars = int.Parse(reader.ReadLine());
					level7Stars = int.Parse(reader.ReadLine());
					level8Stars = int.Parse(reader.ReadLine());
					level9Stars = int.Parse(reader.ReadLine());
					level10Stars = int.Parse(reader.ReadLine());
					
					level11Stars = int.Parse(reader.ReadLine());
					level12Stars = int.Parse(reader.ReadLine());
					level13Stars = int.Parse(reader.ReadLine());
					level14Stars = int.Parse(reader.ReadLine());
					level15Stars = int.Parse(reader.ReadLine());
					level16Stars = int.Parse(reader.ReadLine());
					level17Stars = int.Parse(reader.ReadLine());
					level18Stars = int.Parse(reader.ReadLine());
					level19Stars = int.Parse(reader.ReadLine());
					level20Stars = int.Parse(reader.ReadLine());

					level21Stars = int.Parse(reader.ReadLine());
					level22Stars = int.Parse(reader.ReadLine());
					level23Stars = int.Parse(reader.ReadLine());
					level24Stars = int.Parse(reader.ReadLine());
					level25Stars = int.Parse(reader.ReadLine());
					level26Stars = int.Parse(reader.ReadLine());
					level27Stars = int.Parse(reader.ReadLine());
					level28Stars = int.Parse(reader.ReadLine());
					level29Stars = int.Parse(reader.ReadLine());
					level30Stars = int.Parse(reader.ReadLine());
					
					level31Stars = int.Parse(reader.ReadLine());
					level32Stars = int.Parse(reader.ReadLine());
					level33Stars = int.Parse(reader.ReadLine());
					level34Stars = int.Parse(reader.ReadLine());
					level35Stars = int.Parse(reader.ReadLine());
					level36Stars = int.Parse(reader.ReadLine());
					level37Stars = int.Parse(reader.ReadLine());
					level38Stars = int.Parse(reader.ReadLine());
					level39Stars = int.Parse(reader.ReadLine());
					level40Stars = int.Parse(reader.ReadLine());
					
					level41Stars = int.Parse(reader.ReadLine());
					level42Stars = int.Parse(reader.ReadLine());
					level43Stars = int.Parse(reader.ReadLine());
					level44Stars = int.Parse(reader.ReadLine());
					level45Stars = int.Parse(reader.ReadLine());
					level46Stars = int.Parse(reader.ReadLine());
					level47Stars = int.Parse(reader.ReadLine());
					level48Stars = int.Parse(reader.ReadLine());
					level49Stars = int.Parse(reader.ReadLine());
					level50Stars = int.Parse(reader.ReadLine());
					
					level51Stars = int.Parse(reader.ReadLine());
					level52Stars = int.Parse(reader.ReadLine());
					level53Stars = int.Parse(reader.ReadLine());
					level54Stars = int.Parse(reader.ReadLine());
					level55Stars = int.Parse(reader.ReadLine());
					level56Stars = int.Parse(reader.ReadLine());
					level57Stars = int.Parse(reader.ReadLine());
					level58Stars = int.Parse(reader.ReadLine());
					level59Stars = int.Parse(reader.ReadLine());
					level60Stars = int.Parse(reader.ReadLine());
					
					level61Stars = int.Parse(reader.ReadLine());
					level62Stars = int.Parse(reader.ReadLine());
					level63Stars = int.Parse(reader.ReadLine());
				}
			}
			
			// read the options file
			filePath = Path.Combine(
				dirPath,
				Global.fileName_options);
			
			if (File.Exists(filePath))
			{
				using (StreamReader reader = new StreamReader(filePath))
				{
					// Read each piece of data from disk.
					AudioManagerClass.bgMusic = bool.Parse(reader.ReadLine());
					AudioManagerClass.sfx = bool.Parse(reader.ReadLine());
					lastColor = int.Parse(reader.ReadLine());
					isRated = bool.Parse(reader.ReadLine());
					loginCancelled = bool.Parse(reader.ReadLine());
				}
			}
			
			// read the achievements file
			filePath = Path.Combine(
				dirPath,
				Global.fileName_achievements);
			
			if (File.Exists(filePath))
			{
				using (StreamReader reader = new StreamReader(filePath))
				{
					// Read each piece of data from disk.
					isCredited = bool.Parse(reader.ReadLine());
					thisiseasy = bool.Parse(reader.ReadLine());
					menageatrois = bool.Parse(reader.ReadLine());
					learnedtodraw = bool.Parse(reader.ReadLine());
					redallstar = bool.Parse(reader.ReadLine());
					tookahit = bool.Parse(reader.ReadLine());
					greenallstar = bool.Parse(reader.ReadLine());
					hadupsanddowns = bool.Parse(reader.ReadLine());
					blueallstar = bool.Parse(reader.ReadLine());
					wentinandout = bool.Parse(reader.ReadLine());
					violetallstar = bool.Parse(reader.ReadLine());
					switcheditup = bool.Parse(reader.ReadLine());
					orangeallstar = bool.Parse(reader.ReadLine());
					ballscontrolled = bool.Parse(reader.ReadLine());
					pinkallstar = bool.Parse(reader.ReadLine());
					overtherainbow = bool.Parse(reader.ReadLine());
				}
			}
			
			// read the scores file
			filePath = Path.Combine(
				dirPath,
				Global.fileName_scores);
			
			if (File.Exists(filePath))
			{
				using (StreamReader reader = new StreamReader(filePath))
				{
					// Read each piece of data from disk.
					level1Score = int.Parse(reader.ReadLine());
					level2Score = int.Parse(reader.ReadLine());
					level3Score = int.Parse(reader.ReadLine());
					level4Score = int.Parse(reader.ReadLine());
					level5Score = int.Parse(reader.ReadLine());
					level6Score = int.Parse(reader.ReadLine());
					level7Score = int.Parse(reader.ReadLine());
					level8Score = int.Parse(reader.ReadLine());
					level9Score = int.Parse(reader.ReadLine());
					level10Score = int.Parse(reader.ReadLine());
					
					level11Score = int.Parse(reader.ReadLine());
					level12Score = int.Parse(reader.ReadLine());
					level13Score = int.Parse(reader.ReadLine());
					level14Score = int.Parse(reader.ReadLine());
					level15Score = int.Parse(reader.ReadLine());
					level16Score = int.Parse(reader.ReadLine());
					level17Score = int.Parse(reader.ReadLine());
					level18Score = int.Parse(reader.ReadLine());
					level19Score = int.Parse(reader.ReadLine());
					level20Score = int.Parse(reader.ReadLine());

					level21Score = int.Parse(reader.ReadLine());
					level22Score = int.Parse(reader.ReadLine());
					level23Score = int.Parse(reader.ReadLine());
					level24Score = int.Parse(reader.ReadLine());
					level25Score = int.Parse(reader.ReadLine());
					level26Score = int.Parse(reader.ReadLine());
					level27Score = int.Parse(reader.ReadLine());
					level28Score = int.Parse(reader.ReadLine());
					level29Score = int.Parse(reader.ReadLine());
					level30Score = int.Parse(reader.ReadLine());
					
					level31Score = int.Parse(reader.ReadLine());
					level32Score = int.Parse(reader.ReadLine());
					level33Score = int.Parse(reader.ReadLine());
					level34Score = int.Parse(reader.ReadLine());
					level35Score = int.Parse(reader.ReadLine());
					level36Score = int.Parse(reader.ReadLine());
					level37Score = int.Parse(reader.ReadLine());
					level38Score = int.Parse(reader.ReadLine());
					level39Score = int.Parse(reader.ReadLine());
					level40Score = int.Parse(reader.ReadLine());
					
					level41Score = int.Parse(reader.ReadLine());
					level42Score = int.Parse(reader.ReadLine());
					level43Score = int.Parse(reader.ReadLine());
					level44Score = int.Parse(reader.ReadLine());
					level45Score = int.Parse(reader.ReadLine());
					level46Score = int.Parse(reader.ReadLine());
					level47Score = int.Parse(reader.ReadLine());
					level48Score = int.Parse(reader.ReadLine());
					level49Score = int.Parse(reader.ReadLine());
					level50Score = int.Parse(reader.ReadLine());
					
					level51Score = int.Parse(reader.ReadLine());
					level52Score = int.Parse(reader.ReadLine());
					level53Score = int.Parse(reader.ReadLine());
					level54Score = int.Parse(reader.ReadLine());
					level55Score = int.Parse(reader.ReadLine());
					level56Score = int.Parse(reader.ReadLine());
					level57Score = int.Parse(reader.ReadLine());
					level58Score = int.Parse(reader.ReadLine());
					level59Score = int.Parse(reader.ReadLine());
					level60Score = int.Parse(reader.ReadLine());
					
					level61Score = int.Parse(reader.ReadLine());
					level62Score = int.Parse(reader.ReadLine());
					level63Score = int.Parse(reader.ReadLine());
				}
			}
			
			// read the fb share file
			filePath = Path.Combine(
				dirPath,
				Global.fileName_fbshare);
			
			if (File.Exists(filePath))
			{
				using (StreamReader reader = new StreamReader(filePath))
				{
					// Read each piece of data from disk.
					sharedAStatus = bool.Parse(reader.ReadLine());
				}
			}
			
			// read the fb profile name file
			filePath = Path.Combine(
				dirPath,
				Global.fileName_fbProfileName);
			
			if (File.Exists(filePath))
			{
				using (StreamReader reader = new StreamReader(filePath))
				{
					// Read each piece of data from disk.
					user_name = reader.ReadLine();
				}
			}
			

			// Preferences are now loaded and good to go
			saveComponent.isInitialized = true;
		}

		
		/// <summary>
		/// Saves locked status.
		/// </summary>
		public static void SaveLockedStatus()
		{
			// get the folder path
			string dirPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			
			// write level lock file
			string filePath = Path.Combine(
				dirPath,
				Global.fileName_levelLock);
			
			using (StreamWriter writer = new StreamWriter(filePath))
			{
				writer.WriteLine(level4Locked);
				writer.WriteLine(level5Locked);
				writer.WriteLine(level6Locked);
				writer.WriteLine(level7Locked);
				writer.WriteLine(level8Locked);
				writer.WriteLine(level9Locked);
				writer.WriteLine(level10Locked);
				writer.WriteLine(level14Locked);
				writer.WriteLine(level15Locked);
				writer.WriteLine(level16Locked);
				writer.WriteLine(level17Locked);
				writer.WriteLine(level18Locked);
				writer.WriteLine(level19Locked);
				writer.WriteLine(level20Locked);
				writer.WriteLine(level24Locked);
				writer.WriteLine(level25Locked);
				writer.WriteLine(level26Locked);
				writer.WriteLine(level27Locked);
				writer.WriteLine(level28Locked);
				writer.WriteLine(level29Locked);
				writer.WriteLine(level30Locked);
				writer.WriteLine(level34Locked);
				writer.WriteLine(level35Locked);
				writer.WriteLine(level36Locked);
				writer.WriteLine(level37Locked);
				writer.WriteLine(level38Locked);
				writer.WriteLine(level39Locked);
				writer.WriteLine(level40Locked);
				writer.WriteLine(level47Locked);
				writer.WriteLine(level48Locked);
				writer.WriteLine(level49Locked);
				writer.WriteLine(level50Locked);
				writer.WriteLine(level51Locked);
				writer.WriteLine(level52Locked);
				writer.WriteLine(level53Locked);
				writer.WriteLine(level57Locked);
				writer.WriteLine(level58Locked);
				writer.WriteLine(level59Locked);
				writer.WriteLine(level60Locked);
				writer.WriteLine(level61Locked);
				writer.WriteLine(level62Locked);
				writer.WriteLine(level63Locked);
			}
		}
		
		
		/// <summary>
		/// Saves stars.
		/// </summary>
		public static void SaveStars()
		{
			// get the folder path
			string dirPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			
			// write stars file
			string filePath = Path.Combine(
				dirPath,
				Global.fileName_stars);
			
			using (StreamWriter writer = new StreamWriter(filePath))
			{
				writer.WriteLine(level1Stars);
				writer.WriteLine(level2Stars);
				writer.WriteLine(level3Stars);
				writer.WriteLine(level4Stars);
				writer.WriteLine(level5Stars);
				writer.WriteLine(level6Stars);
				writer.WriteLine(level7Stars);
				writer.WriteLine(level8Stars);
				writer.WriteLine(level9Stars);
				writer.WriteLine(level10Stars);
				
				writer.WriteLine(level11Stars);
				writer.WriteLine(level12Stars);
				writer.WriteLine(level13Stars);
				writer.WriteLine(level14Stars);
				writer.WriteLine(level15Stars);
				writer.WriteLine(level16Stars);
				writer.WriteLine(level17Stars);
				writer.WriteLine(level18Stars);
				writer.WriteLine(level19Stars);
				writer.WriteLine(level20Stars);

				writer.WriteLine(level21Stars);
				writer.WriteLine(level22Stars);
				writer.WriteLine(level23Stars);
				writer.WriteLine(level24Stars);
				writer.WriteLine(level25Stars);
				writer.WriteLine(level26Stars);
				writer.WriteLine(level27Stars);
				writer.WriteLine(level28Stars);
				writer.WriteLine(level29Stars);
				writer.WriteLine(level30Stars);
				
				writer.WriteLine(level31Stars);
				writer.WriteLine(level32Stars);
				writer.WriteLine(level33Stars);
				writer.WriteLine(level34Stars);
				writer.WriteLine(level35Stars);
				writer.WriteLine(level36Stars);
				writer.WriteLine(level37Stars);
				writer.WriteLine(level38Stars);
				writer.WriteLine(level39Stars);
				writer.WriteLine(level40Stars);
				
				writer.WriteLine(level41Stars);
				writer.WriteLine(level42Stars);
				writer.WriteLine(level43Stars);
				writer.WriteLine(level44Stars);
				writer.WriteLine(level45Stars);
				writer.WriteLine(level46Stars);
				writer.WriteLine(level47Stars);
				writer.WriteLine(level48Stars);
				writer.WriteLine(level49Stars);
				writer.WriteLine(level50Stars);
				
				writer.WriteLine(level51Stars);
				writer.WriteLine(level52Stars);
				writer.WriteLine(level53Stars);
				writer.WriteLine(level54Stars);
				writer.WriteLine(level55Stars);
				writer.WriteLine(level56Stars);
				writer.WriteLine(level57Stars);
				writer.WriteLine(level58Stars);
				writer.WriteLine(level59Stars);
				writer.WriteLine(level60Stars);
				
				writer.WriteLine(level61Stars);
				writer.WriteLine(level62Stars);
				writer.WriteLine(level63Stars);
			}
		}
		
		
		/// <summary>
		/// Saves score.
		/// </summary>
		public static void SaveScores()
		{
			// get the folder path
			string dirPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			
			// write scores file
			string filePath = Path.Combine(
				dirPath,
				Global.fileName_scores);
			
			using (StreamWriter writer = new StreamWriter(filePath))
			{
				writer.WriteLine(level1Score);
				writer.WriteLine(level2Score);
				writer.WriteLine(level3Score);
				writer.WriteLine(level4Score);
				writer.WriteLine(level5Score);
				writer.WriteLine(level6Score);
				writer.WriteLine(level7Score);
				writer.WriteLine(level8Score);
				writer.WriteLine(level9Score);
				writer.WriteLine(level10Score);
				
				writer.WriteLine(level11Score);
				writer.WriteLine(level12Score);
				writer.WriteLine(level13Score);
				writer.WriteLine(level14Score);
				writer.WriteLine(level15Score);
				writer.WriteLine(level16Score);
				writer.WriteLine(level17Score);
				writer.WriteLine(level18Score);
				writer.WriteLine(level19Score);
				writer.WriteLine(level20Score);

				writer.WriteLine(level21Score);
				writer.WriteLine(level22Score);
				writer.WriteLine(level23Score);
				writer.WriteLine(level24Score);
				writer.WriteLine(level25Score);
				writer.WriteLine(level26Score);
				writer.WriteLine(level27Score);
				writer.WriteLine(level28Score);
				writer.WriteLine(level29Score);
				writer.WriteLine(level30Score);
				
				writer.WriteLine(level31Score);
				writer.WriteLine(level32Score);
				writer.WriteLine(level33Score);
				writer.WriteLine(level34Score);
				writer.WriteLine(level35Score);
				writer.WriteLine(level36Score);
				writer.WriteLine(level37Score);
				writer.WriteLine(level38Score);
				writer.WriteLine(level39Score);
				writer.WriteLine(level40Score);
				
				writer.WriteLine(level41Score);
				writer.WriteLine(level42Score);
				writer.WriteLine(level43Score);
				writer.WriteLine(level44Score);
				writer.WriteLine(level45Score);
				writer.WriteLine(level46Score);
				writer.WriteLine(level47Score);
				writer.WriteLine(level48Score);
				writer.WriteLine(level49Score);
				writer.WriteLine(level50Score);

				writer.WriteLine(level51Score);
				writer.WriteLine(level52Score);
				writer.WriteLine(level53Score);
				writer.WriteLine(level54Score);
				writer.WriteLine(level55Score);
				writer.WriteLine(level56Score);
				writer.WriteLine(level57Score);
				writer.WriteLine(level58Score);
				writer.WriteLine(level59Score);
				writer.WriteLine(level60Score);
				
				writer.WriteLine(level61Score);
				writer.WriteLine(level62Score);
				writer.WriteLine(level63Score);
			}
		}
		
		
		/// <summary>
		/// Gets the score.
		/// </summary>
		/// <returns>The score.</returns>
		public static int GetScore()
		{
			int score = level1Score + level2Score + level3Score + level4Score + level5Score + level6Score + level7Score + level8Score + level9Score + level10Score +
				level11Score + level12Score + level13Score + level14Score + level15Score + level16Score + level17Score + level18Score + level19Score + level20Score +
					level21Score + level22Score + level23Score + level24Score + level25Score + level26Score + level27Score + level28Score + level29Score + level30Score + 
						level31Score + level32Score + level33Score + level34Score + level35Score + level36Score + level37Score + level38Score + level39Score + level40Score + 
							level41Score + level42Score + level43Score + level44Score + level45Score + level46Score + level47Score + level48Score + level49Score + level50Score + 
								level51Score + level52Score + level53Score + level54Score + level55Score + level56Score + level57Score + level58Score + level59Score + level60Score +
									level61Score + level62Score + level63Score;
			
			return score;
		}
		
		
		/// <summary>
		/// Saves options.
		/// </summary>
		public static void SaveOptions()
		{
			// get the folder path
			string dirPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			
			// write options file
			string filePath = Path.Combine(
				dirPath,
				Global.fileName_options);
			
			using (StreamWriter writer = new StreamWriter(filePath))
			{
				writer.WriteLine(AudioManagerClass.bgMusic);
				writer.WriteLine(AudioManagerClass.sfx);
				writer.WriteLine(lastColor);
				writer.WriteLine(isRated);
				writer.WriteLine(loginCancelled);
			}
		}
		
		
		/// <summary>
		/// Saves fb share.
		/// </summary>
		public static void SaveShare()
		{
			// get the folder path
			string dirPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			
			// write share file
			string filePath = Path.Combine(
				dirPath,
				Global.fileName_fbshare);
			
			using (StreamWriter writer = new StreamWriter(filePath))
			{
				writer.WriteLine(sharedAStatus);
			}
		}


		/// <summary>
		/// Saves the name of the fb profile.
		/// </summary>
		public static void SaveProfileName()
		{
			// get the folder path
			string dirPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			string path = Path.Combine(
				dirPath,
				Global.fileName_fbProfileName);
			
			using (StreamWriter writer = new StreamWriter(path))
			{
				writer.WriteLine(user_name);
			}
		}


		// set user profile pic 
		public static void SaveProfilePic(Texture2D texture)
		{
			string dirPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			string filePath = Path.Combine(dirPath, Global.fileName_fbProfilePic);
			
			int width = texture.Width;
			int height = texture.Height;
			Color[] imageData = new Color[width * height];
			texture.GetData<Color>(imageData, 0, imageData.Length);
			
			using (BinaryWriter writer = new BinaryWriter(File.Open(filePath, FileMode.Create)))
			{
				writer.Write(width);
				writer.Write(height);
				writer.Write(imageData.Length);
				
				for (int i = 0; i < imageData.Length; i++)
				{
					writer.Write(imageData[i].R);
					writer.Write(imageData[i].G);
					writer.Write(imageData[i].B);
					writer.Write(imageData[i].A);				
				}
			}
		}


		// load user profile pic 
		public static void LoadProfilePic(GraphicsDevice graphics)
		{
			string dirPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			string filePath = Path.Combine(dirPath, Global.fileName_fbProfilePic);
			
			if (File.Exists(filePath))
			{
				using (BinaryReader reader = new BinaryReader(File.Open(filePath, FileMode.Open)))
				{
					int width = reader.ReadInt32();
					int height = reader.ReadInt32();
					int arraySize = reader.ReadInt32();
					Color[] imageData = new Color[arraySize];
					
					for (int i = 0; i < imageData.Length; i++)
					{
						byte R = reader.ReadByte();
						byte G = reader.ReadByte();
						byte B = reader.ReadByte();
						byte A = reader.ReadByte();
						imageData[i] = new Color(R, G, B, A);				
					}
					
					Texture2D texture = new Texture2D(graphics, width, height);
					texture.SetData<Color>(imageData, 0, imageData.Length);
					
					profile_pic = texture;
				}
			}
		}
		
		
		/// <summary>
		/// Saves achievements.
		/// </summary>
		public static void SaveAchievements()
		{
			// get the folder path
			string dirPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			
			// write achievements file
			string filePath = Path.Combine(
				dirPath,
				Global.fileName_achievements);
			
			using (StreamWriter writer = new StreamWriter(filePath))
			{
				writer.WriteLine(isCredited);
				writer.WriteLine(thisiseasy);
				writer.WriteLine(menageatrois);
				writer.WriteLine(learnedtodraw);
				writer.WriteLine(redallstar);
				writer.WriteLine(tookahit);
				writer.WriteLine(greenallstar);
				writer.WriteLine(hadupsanddowns);
				writer.WriteLine(blueallstar);
				writer.WriteLine(wentinandout);
				writer.WriteLine(violetallstar);
				writer.WriteLine(switcheditup);
				writer.WriteLine(orangeallstar);
				writer.WriteLine(ballscontrolled);
				writer.WriteLine(pinkallstar);
				writer.WriteLine(overtherainbow);
			}
		}
		
		
		#endregion
	}
}
