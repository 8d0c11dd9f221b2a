/*
 * Plain public-field record for one level entry: two image names, a panel rectangle, stage
 * numbers, a star count, a rated flag and a default rate image.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Drawtopia
{
    public class LevelInfo
    {
        public string Image;
        public string Image2;

        public Rectangle panelRect;

        public int stage;
        public int stageNo;

        public int stageStars;

        public bool isRated;

        public string rateImage = "LevelSelect/RateUnlock";
        public LevelInfo()
        {

        }
    }

}
