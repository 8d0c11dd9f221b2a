/*
 * Keeps the save system's names and two counters as static members, so the empty constructor is
 * never needed to reach them. All file names share one prefix and sit beside a single container
 * name, and MaxUpdate and MaxDraw start at zero.
 */
namespace Drawtopia
{
    public class Global
    {
        public static int MaxUpdate;
        public static int MaxDraw;

        public Global()
        {

        }

        #region SaveFiles
        public static string fileName_options = "DrawtopiaPrem_Options";
        public static string fileName_levelLock = "DrawtopiaPrem_LevelLock";
        public static string fileName_stars = "DrawtopiaPrem_Stars";
        public static string fileName_achievements = "DrawtopiaPrem_Achievements"; 
        public static string fileName_scores = "DrawtopiaPrem_Scores";
        public static string fileName_fbshare = "DrawtopiaPrem_FBShare";
        public static string fileName_fbProfilePic = "DrawtopiaPrem_FBProfilePic";
        public static string fileName_fbProfileName = "DrawtopiaPrem_FBProfileName";
      
        public static string containerName = "DrawtopiaPrem_Save"; 
        #endregion
       
    }
}
