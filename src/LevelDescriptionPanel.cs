/*
 * Builds the panel of child controls for one level entry: a centred background image, then, for
 * stage numbers 1 to 7, a star icon with a star count. The background choice follows the global
 * rating flag, and the constructor writes the image's screen rectangle back into the LevelInfo it
 * receives. Stage 7 uses its own rated flag to show either a rating prompt image or a count out of
 * 9.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Drawtopia
{
    public class LevelDescriptionPanel : PanelControl
    {
        public LevelDescriptionPanel(ContentManager content, LevelInfo info, int totalStars)
        {
            if (!SaveComponent.isRated)
            {
                // The global SaveComponent.isRated flag picks Image here and Image2 in the else
                // branch, and both use the same layout.
                Texture2D tempLayoutTexture = content.Load<Texture2D>(info.Image);
                // The image is centred on 512,340 using integer halves, so a 600 by 400 texture
                // lands at 212,140.
                ImageControl backImage = new ImageControl(tempLayoutTexture, new Vector2(512 - tempLayoutTexture.Width / 2, 340 - tempLayoutTexture.Height / 2));
                // The panel's bounds are stored on the passed LevelInfo, so this constructor
                // changes its caller's data as a side effect.
                info.panelRect = new Rectangle((int)backImage.Position.X, (int)backImage.Position.Y, tempLayoutTexture.Width, tempLayoutTexture.Height);
                AddChild(backImage);
            }
            else
            {
                Texture2D tempLayoutTexture2 = content.Load<Texture2D>(info.Image2);
                ImageControl backImage = new ImageControl(tempLayoutTexture2, new Vector2(512 - tempLayoutTexture2.Width / 2, 340 - tempLayoutTexture2.Height / 2));
                info.panelRect = new Rectangle((int)backImage.Position.X, (int)backImage.Position.Y, tempLayoutTexture2.Width, tempLayoutTexture2.Height);
                AddChild(backImage);
            }
            // The font is loaded for every stage, even when no text control is added.
            SpriteFont font1 = content.Load<SpriteFont>("Fonts/bebas");
            
            // Stages 1 and 2 place the star and count at y 415, and stages 3 to 6 place them at y
            // 412. Any other stage number gets only the background.
            if (info.stageNo == 1)
            {
                Texture2D star = content.Load<Texture2D>("Common/star");
                ImageControl scoreImage = new ImageControl(star, new Vector2(415, 415));
                AddChild(scoreImage);

                // The count is padded to two digits, so 7 stars shows as 07/30, and values above
                // 99 print all their digits.
                string score = info.stageStars.ToString("00") + "/30";
                // The text sits 75 pixels right of the star icon's position.
                TextControl scoreinfo = new TextControl(score, font1, Color.White, new Vector2(415 + 75, 415));
                AddChild(scoreinfo);
            }

            if (info.stageNo == 2)
            {
                Texture2D star = content.Load<Texture2D>("Common/star");
                ImageControl scoreImage = new ImageControl(star, new Vector2(415, 415));
                AddChild(scoreImage);

                string score = info.stageStars.ToString("00") + "/30";
                TextControl scoreinfo = new TextControl(score, font1, Color.White, new Vector2(415 + 75, 415));
                AddChild(scoreinfo);
            }

            if (info.stageNo == 3)
            {
                Texture2D star = content.Load<Texture2D>("Common/star");
                ImageControl scoreImage = new ImageControl(star, new Vector2(415, 412));
                AddChild(scoreImage);

                string score = info.stageStars.ToString("00") + "/30";
                TextControl scoreinfo = new TextControl(score, font1, Color.White, new Vector2(415 + 75, 412));
                AddChild(scoreinfo);
            }

            if (info.stageNo == 4)
            {
                Texture2D star = content.Load<Texture2D>("Common/star");
                ImageControl scoreImage = new ImageControl(star, new Vector2(415, 412));
                AddChild(scoreImage);

                string score = info.stageStars.ToString("00") + "/30";
                TextControl scoreinfo = new TextControl(score, font1, Color.White, new Vector2(415 + 75, 412));
                AddChild(scoreinfo);
            }

            if (info.stageNo == 5)
            {
                Texture2D star = content.Load<Texture2D>("Common/star");
                ImageControl scoreImage = new ImageControl(star, new Vector2(415, 412));
                AddChild(scoreImage);

                string score = info.stageStars.ToString("00") + "/30";
                TextControl scoreinfo = new TextControl(score, font1, Color.White, new Vector2(415 + 75, 412));
                AddChild(scoreinfo);
            }

            if (info.stageNo == 6)
            {
                Texture2D star = content.Load<Texture2D>("Common/star");
                ImageControl scoreImage = new ImageControl(star, new Vector2(415, 412));
                AddChild(scoreImage);

                string score = info.stageStars.ToString("00") + "/30";
                TextControl scoreinfo = new TextControl(score, font1, Color.White, new Vector2(415 + 75, 412));
                AddChild(scoreinfo);
            }

            if (info.stageNo == 7)
            {
                // Stage 7 reads the per-level isRated, not the global flag used for the
                // background, so the two can differ.
                if (!info.isRated)
                {
                    Texture2D tempLayoutTexture = content.Load<Texture2D>(info.rateImage);
                    // The rating image is centred horizontally and its top edge is fixed at y 378.
                    ImageControl rimage = new ImageControl(tempLayoutTexture, new Vector2(512 - tempLayoutTexture.Width / 2, 378));
                    AddChild(rimage);
                }
                else
                {
                    Texture2D star = content.Load<Texture2D>("Common/star");
                    ImageControl scoreImage = new ImageControl(star, new Vector2(415, 412));
                    AddChild(scoreImage);

                    // This stage reports its count out of 09 instead of 30.
                    string score = info.stageStars.ToString("00") + "/09";
                    TextControl scoreinfo = new TextControl(score, font1, Color.White, new Vector2(415 + 75, 412));
                    AddChild(scoreinfo);
                }
            }

        }
    }
}
