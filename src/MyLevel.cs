/*
 * Reads a Gleed2D level file, turns its layers into game tiles, Farseer physics bodies and joints,
 * and hit areas, then updates and draws them each frame. The constructor stores the world and a
 * new content manager, runs LoadTiles, and then calls LoadContent on the tile lists that need it.
 * LoadTiles picks what to build from each layer's exact name and adds every object to a typed
 * list; Update and the draw methods walk those lists. Drawing is split over four methods so the
 * caller can choose the layer order on screen. Dispose unloads the textures loaded through this
 * level's content manager.
 */
using System;
using System.Collections.Generic;


using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Gleed2D.InGame;

namespace Drawtopia
{
    /// <summary>
    /// Holds every object built from one level file. It is disposable because it owns a
    /// ContentManager whose loaded textures must be released when the level is left.
    /// </summary>
    public class MyLevel : IDisposable
    {
        Texture2D tex;
        Texture2D ropeTexture;

        /// <summary>
        /// Rooted at "Content". Background and spin textures are loaded through it in LoadTiles,
        /// and Dispose unloads everything it has loaded.
        /// </summary>
        ContentManager content;

        public ContentManager Content
        {
            get { return content; }
        }

        /// <summary>
        /// Farseer world shared with the tiles and joints; they are constructed with it, so their
        /// bodies live in it.
        /// </summary>
        public World world;

        /// <summary>
        /// Parsed level model, filled by LoadTiles and kept afterwards.
        /// </summary>
        Level level;

        /// <summary>
        /// Holds the PlayerTile built last. An Entity layer with several circle items gives several
        /// players, and only the list holds all of them.
        /// </summary>
        public PlayerTile player;
        public List<PlayerTile> players = new List<PlayerTile>();

        /// <summary>
        /// Each single-valued field holds the last item built of its kind; the lists below hold
        /// them all and are what other code loops over.
        /// </summary>
        public Rectangle spike;
        public Rectangle gravUpEnd;
        public Rectangle gravDownEnd;

        /// <summary>
        /// Spike and gravity-end areas are plain rectangles with no physics body, built from editor
        /// positions cut to whole pixels.
        /// </summary>
        public List<Rectangle> spikes = new List<Rectangle>();
        public List<Rectangle> gravUpEnds = new List<Rectangle>();
        public List<Rectangle> gravDownEnds = new List<Rectangle>();

        //circle spikes
        public Circle spikeCircle;
        /// <summary>
        /// Circular spike areas from circle items in the Spike layer, kept next to the rectangular
        /// spikes.
        /// </summary>
        public List<Circle> spikeCircles = new List<Circle>();

        //tiles
        public GravityReverseTile gravityReverseUp;
        /// <summary>
        /// As with the rectangles, each of these fields ends up holding only the most recent tile
        /// of its type, or null if the level has none.
        /// </summary>
        public GravityReverseTile gravityReverseDown;
        public PortalTile PortalIn;
        public PortalTile PortalOut;
        public ExitTile exit;
        public StarTile star;
        public RectangleTile tile;
        public CircleTile circleTile;
        PathTile pathTile;
        public TextureTile myTexture;
        RevoluteJointTile revoluteJointTile;
        BodyJointTile bodyJointTile;
        public SwitchTile switchTile;

        //tiles list
        public List<GravityReverseTile> gravitiesUp = new List<GravityReverseTile>();
        /// <summary>
        /// These lists are the real store of tiles. Update, the draw methods and the constructor's
        /// LoadContent calls all loop over them.
        /// </summary>
        public List<GravityReverseTile> gravitiesDown = new List<GravityReverseTile>();
        public List<PortalTile> portalIns = new List<PortalTile>();
        public List<PortalTile> portalOuts = new List<PortalTile>();
        public List<ExitTile> exits = new List<ExitTile>();
        public List<StarTile> stars = new List<StarTile>();
        public List<RectangleTile> tiles = new List<RectangleTile>();
        public List<CircleTile> circleTiles = new List<CircleTile>();
        List<PathTile> pathTiles = new List<PathTile>();
        public List<TextureTile> textures = new List<TextureTile>();
        List<RevoluteJointTile> revoluteJointTiles = new List<RevoluteJointTile>();
        List<BodyJointTile> bodyJointTiles = new List<BodyJointTile>();
        public List<SwitchTile> switchTiles = new List<SwitchTile>();

        /// <summary>
        /// True only when the level file has a layer named "Switch". The constructor resets it
        /// before loading.
        /// </summary>
        public bool switchLevel;

        public string levelPath;

        /// <summary>
        /// The order matters. content and world must be set before LoadTiles because it loads
        /// textures and builds physics objects with them. The LoadContent loops run only after
        /// every list is filled. Path tiles, joints and textures get no LoadContent call here,
        /// since textures arrive with their images already loaded.
        /// </summary>
        public MyLevel(System.IServiceProvider serviceProvider, World world, string levelPath, int levelindex)
        {
            switchLevel = false;

            this.levelPath = levelPath;

            // Created before LoadTiles, because the BackgroundTextures and Spin layers load images
            // through it.
            content = new ContentManager(serviceProvider, "Content");

            this.world = world;
            // levelindex is passed on, but tiles are chosen only by levelPath and layer names.
            LoadTiles(levelindex);

            for (int i = 0; i < stars.Count; i++)
            {
                stars[i].LoadContent();
            }

            for (int i = 0; i < players.Count; i++)
            {
                players[i].LoadContent();
            }

            for (int i = 0; i < circleTiles.Count; i++)
            {
                circleTiles[i].LoadContent();
            }

            for (int i = 0; i < exits.Count; i++)
            {
                exits[i].LoadContent();
            }

            for (int i = 0; i < tiles.Count; i++)
            {
                tiles[i].LoadContent();
            }

            for (int i = 0; i < portalIns.Count; i++)
            {
                portalIns[i].LoadContent();
            }

            for (int i = 0; i < portalOuts.Count; i++)
            {
                portalOuts[i].LoadContent();
            }

            for (int i = 0; i < gravitiesUp.Count; i++)
            {
                gravitiesUp[i].LoadContent();
            }

            for (int i = 0; i < gravitiesDown.Count; i++)
            {
                gravitiesDown[i].LoadContent();
            }

            foreach (var k in switchTiles)
            {
                k.LoadContent();
            }
        }

        /// <summary>
        /// Opens levelPath through TitleContainer, parses the XML and hands it to LevelLoader. It
        /// then walks the layers in file order and chooses what to build from each layer's name.
        /// Equals compares names exactly, so "spike" would not match "Spike", and any unknown layer
        /// is skipped.
        /// </summary>
        protected void LoadTiles(int levelindex)
        {
            // The stream is closed as soon as parsing ends; only the parsed level is kept.
            using (var stream = TitleContainer.OpenStream(levelPath))
            {
                var doc = System.Xml.Linq.XElement.Load(stream);

                level = LevelLoader.Load(doc);
            }

            // File order matters for joints. A joint looks up bodies by name only among the
            // rectangles and circles built so far, so its bodies must appear earlier in its
            // Collision layer or in an earlier one.
            foreach (Layer layer in level.Layers)
            {
                // In the Entity layer every texture item becomes an exit and every circle item
                // becomes a player; several of each are allowed.
                if (layer.Properties.Name.Equals("Entity"))   //Entity Layer: Player and Exit
                {
                    foreach (LayerItem Item in layer.Items)
                    {
                        if (Item.Properties is TextureItemProperties)
                        {
                            var texture = Item.Properties as TextureItemProperties;

                            //Exit
                            exit = new ExitTile(this, texture.Position);
                            exits.Add(exit);
                        }

                        if (Item.Properties is CircleItemProperties)  //Player
                        {
                            var circle = Item.Properties as CircleItemProperties;

                            // Players get the world, so they have a physics body, while exits are
                            // built from a position only.
                            player = new PlayerTile(this, circle.Position, world);
                            players.Add(player);
                        }
                    }
                }

                if (layer.Properties.Name.Equals("Collision"))   //Collision Layer  
                {
                    foreach (LayerItem Item in layer.Items)  //dynamic bodies are in here
                    {
                        // A rectangle's static flag, collision category, size, rotation, mass,
                        // friction and restitution all pass straight into the tile, which builds
                        // its body in world.
                        if (Item.Properties is RectangleItemProperties)   //load rectanglular tiles
                        {
                            var rectangle = Item.Properties as RectangleItemProperties;
                            {
                                tile = new RectangleTile(this, rectangle.Name, rectangle.IsStatic, rectangle.CollisionCat, rectangle.Width, rectangle.Height, rectangle.Position,
                                    rectangle.Rotation, rectangle.Mass, rectangle.Friction, rectangle.Restitution, world);

                                tiles.Add(tile);
                            }
                        }

                        if (Item.Properties is CircleItemProperties)     //circle tile
                        {
                            var Circle = Item.Properties as CircleItemProperties;

                            // Same as the rectangles, with a radius in place of width and height
                            // and no rotation.
                            circleTile = new CircleTile(this, Circle.Name, Circle.IsStatic, Circle.CollisionCat, Circle.Radius, Circle.Position, Circle.Mass, Circle.Friction, Circle.Restitution, world);

                            circleTiles.Add(circleTile);
                        }

                        if (Item.Properties is PathItemProperties)    //load path tile
                        {
                            var path = Item.Properties as PathItemProperties;

                            // Path items are read the same way here and in the Terrain layer; both
                            // go into pathTiles.
                            pathTile = new PathTile(path.LocalPoints, path.CollisionCat, path.Position, world);

                            pathTiles.Add(pathTile);
                        }

                        if (Item.Properties is RopeItemProperties)
                        {
                            Body body = null;

                            var ropeTile = Item.Properties as RopeItemProperties;

                            foreach (RectangleTile rect in tiles)
                            {
                                if (rect.name == ropeTile.BodyName)
                                {
                                    body = rect.body;
                                }
                            }

                            foreach (CircleTile circle in circleTiles)
                            {
                                if (circle.name == ropeTile.BodyName)
                                {
                                    body = circle.body;
                                }
                            }

                            
                        }

                        //load revolute joints
                        if (Item.Properties is RevoluteJointProperties)
                        {
                            // Rectangles are searched first and circles second, and the last match
                            // wins. A circle and a rectangle both named "door" give the circle's
                            // body. With no match bodyA stays null and is passed on as null.
                            Body bodyA = null;

                            var revoluteJoint = Item.Properties as RevoluteJointProperties;

                            foreach (RectangleTile rect in tiles)
                            {
                                if (rect.name == revoluteJoint.BodyA)
                                {
                                    bodyA = rect.body;
                                }
                            }

                            foreach (CircleTile circle in circleTiles)
                            {
                                if (circle.name == revoluteJoint.BodyA)
                                {
                                    bodyA = circle.body;
                                }
                            }

                            // Unlike the body joint below, this one names only one body; its pin
                            // position and limits come from the item.
                            revoluteJointTile = new RevoluteJointTile(bodyA, revoluteJoint.Position, revoluteJoint.PinPos, revoluteJoint.AngleLimit, revoluteJoint.UpperLimit,
                                revoluteJoint.LowerLimit, revoluteJoint.MotorEnabled, revoluteJoint.MotorSpeed, revoluteJoint.WaitTime, world);

                            revoluteJointTiles.Add(revoluteJointTile);
                        }

                        //load body joints
                        if (Item.Properties is BodyJointProperties)
                        {
                            // Both ends are resolved with the same last-match-wins search, each on
                            // its own. A missing name leaves that end null.
                            Body bodyA = null;
                            Body bodyB = null;

                            var bodyJoint = Item.Properties as BodyJointProperties;

                            foreach (RectangleTile rect in tiles)
                            {
                                if (rect.name == bodyJoint.BodyA)
                                {
                                    bodyA = rect.body;
                                }
                                if (rect.name == bodyJoint.BodyB)
                                {
                                    bodyB = rect.body;
                                }
                            }

                            foreach (CircleTile circle in circleTiles)
                            {
                                if (circle.name == bodyJoint.BodyA)
                                {
                                    bodyA = circle.body;
                                }
                                if (circle.name == bodyJoint.BodyB)
                                {
                                    bodyB = circle.body;
                                }
                            }

                            bodyJointTile = new BodyJointTile(bodyA, bodyB, bodyJoint.PinPosA, bodyJoint.PinPosB,
                                bodyJoint.MotorEnabled, bodyJoint.MotorSpeed, bodyJoint.AngleLimit,
                                bodyJoint.UpperLimit, bodyJoint.LowerLimit, world);

                            bodyJointTiles.Add(bodyJointTile);
                        }
                    }
                }

                // Terrain holds only level geometry; items of other kinds in this layer are
                // ignored.
                if (layer.Properties.Name.Equals("Terrain")) //load geometry
                {
                    foreach (LayerItem Item in layer.Items)
                    {
                        if (Item.Properties is PathItemProperties)
                        {
                            var path = Item.Properties as PathItemProperties;

                            pathTile = new PathTile(path.LocalPoints, path.CollisionCat, path.Position, world);
                            pathTiles.Add(pathTile);
                        }
                    }
                }

                if (layer.Properties.Name.Equals("BackgroundTextures"))  //load background textures
                {
                    foreach (LayerItem Item in layer.Items)
                    {
                        if (Item.Properties is TextureItemProperties)
                        {
                            var texture = Item.Properties as TextureItemProperties;

                            // Only the file name is kept and looked up under "Common/", so the
                            // editor's folder is ignored. "Textures/Rocks/boulder.png" becomes
                            // "Common/boulder". Two files with the same name in different folders
                            // load the same asset.
                            string path = "Common/" + System.IO.Path.GetFileNameWithoutExtension(texture.TexturePathRelativeToContentRoot);
                            Texture2D image = content.Load<Texture2D>(path);


                            // The false flag marks a still background; the Spin layer below passes
                            // true. Both kinds go into textures and are drawn by
                            // BackgroundTexDraw.
                            myTexture = new TextureTile(false, image, texture.Position, texture.Rotation, texture.Scale);

                            textures.Add(myTexture);
                        }
                    }
                }

                //stars
                if (layer.Properties.Name.Equals("Stars"))
                {
                    foreach (LayerItem Item in layer.Items)
                    {
                        if (Item.Properties is TextureItemProperties)
                        {
                            var texture = Item.Properties as TextureItemProperties;

                            // Stars start with only a position; the constructor loads their
                            // content and Update animates them.
                            star = new StarTile(this, texture.Position);
                            stars.Add(star);
                        }
                    }
                }

                //Spike rects
                if (layer.Properties.Name.Equals("Spike"))
                {
                    foreach (LayerItem Item in layer.Items)
                    {
                        if (Item.Properties is RectangleItemProperties)
                        {
                            var spikerect = Item.Properties as RectangleItemProperties;
                            {
                                // The editor position is used as the rectangle's top-left corner.
                                // The int casts cut off fractions toward zero, so an X of 10.7
                                // becomes 10 and -3.6 becomes -3.
                                spike = new Rectangle((int)spikerect.Position.X, (int)spikerect.Position.Y, (int)spikerect.Width, (int)spikerect.Height);
                                spikes.Add(spike);
                            }
                        }

                        //load spike circles
                        if (Item.Properties is CircleItemProperties)
                        {
                            var spikecircle = Item.Properties as CircleItemProperties;
                            {
                                // Centre and radius are kept as floats, unlike the rectangular
                                // spikes.
                                spikeCircle = new Circle(spikecircle.Position, spikecircle.Radius);
                                spikeCircles.Add(spikeCircle);
                            }
                        }
                    }
                }

                //gravity end rects
                if (layer.Properties.Name.Equals("GravUpEnd"))
                {
                    foreach (LayerItem Item in layer.Items)
                    {
                        if (Item.Properties is RectangleItemProperties)
                        {
                            var gravrect = Item.Properties as RectangleItemProperties;
                            {
                                // Same conversion as the spike rectangles: position as top-left
                                // corner, size cut to whole units.
                                gravUpEnd = new Rectangle((int)gravrect.Position.X, (int)gravrect.Position.Y, (int)gravrect.Width, (int)gravrect.Height);
                                gravUpEnds.Add(gravUpEnd);
                            }
                        }
                    }
                }

                if (layer.Properties.Name.Equals("GravDownEnd"))
                {
                    foreach (LayerItem Item in layer.Items)
                    {
                        if (Item.Properties is RectangleItemProperties)
                        {
                            var gravrect = Item.Properties as RectangleItemProperties;
                            {
                                // Kept apart from gravUpEnds so code elsewhere can tell the two
                                // directions apart.
                                gravDownEnd = new Rectangle((int)gravrect.Position.X, (int)gravrect.Position.Y, (int)gravrect.Width, (int)gravrect.Height);
                                gravDownEnds.Add(gravDownEnd);
                            }
                        }
                    }
                }

                //gravityReverse
                if (layer.Properties.Name.Equals("GravityUp"))
                {
                    foreach (LayerItem Item in layer.Items)
                    {
                        if (Item.Properties is TextureItemProperties)
                        {
                            var gravity = Item.Properties as TextureItemProperties;

                            // The bool gives the direction: true here for the GravityUp layer,
                            // false for GravityDown.
                            gravityReverseUp = new GravityReverseTile(this, gravity.Position, true);
                            gravitiesUp.Add(gravityReverseUp);
                        }
                    }
                }

                if (layer.Properties.Name.Equals("GravityDown"))
                {
                    foreach (LayerItem Item in layer.Items)
                    {
                        if (Item.Properties is TextureItemProperties)
                        {
                            var gravity = Item.Properties as TextureItemProperties;

                            gravityReverseDown = new GravityReverseTile(this, gravity.Position, false);
                            gravitiesDown.Add(gravityReverseDown);
                        }
                    }
                }

                //portalIn
                if (layer.Properties.Name.Equals("PortalIn"))
                {
                    foreach (LayerItem Item in layer.Items)
                    {
                        if (Item.Properties is TextureItemProperties)
                        {
                            var portal = Item.Properties as TextureItemProperties;

                            // Entry and exit portals go into separate lists. Nothing here pairs an
                            // entry with an exit.
                            PortalIn = new PortalTile(this, portal.Position);
                            portalIns.Add(PortalIn);
                        }
                    }
                }

                //portalOut
                if (layer.Properties.Name.Equals("PortalOut"))
                {
                    foreach (LayerItem Item in layer.Items)
                    {
                        if (Item.Properties is TextureItemProperties)
                        {
                            var portal = Item.Properties as TextureItemProperties;

                            PortalOut = new PortalTile(this, portal.Position);
                            portalOuts.Add(PortalOut);
                        }
                    }
                }

                //load spin texture
                if (layer.Properties.Name.Equals("Spin"))
                {
                    foreach (LayerItem Item in layer.Items)
                    {
                        if (Item.Properties is TextureItemProperties)
                        {
                            var texture = Item.Properties as TextureItemProperties;

                            string path = "Common/" + System.IO.Path.GetFileNameWithoutExtension(texture.TexturePathRelativeToContentRoot);
                            Texture2D image = content.Load<Texture2D>(path);

                            // Same loading as the background textures, but the true flag marks it
                            // as spinning.
                            myTexture = new TextureTile(true, image, texture.Position, texture.Rotation, texture.Scale);
                            textures.Add(myTexture);
                        }
                    }
                }

                if (layer.Properties.Name.Equals("Switch"))
                {
                    // Set as soon as the layer exists, even if it has no items.
                    switchLevel = true;

                    foreach (LayerItem Item in layer.Items)
                    {
                        if (Item.Properties is TextureItemProperties)
                        {
                            var texture = Item.Properties as TextureItemProperties;

                            switchTile = new SwitchTile(this, texture.Position);
                            switchTiles.Add(switchTile);
                        }
                    }
                }

                if (layer.Properties.Name.Equals("RoomSmall"))
                {
                    // roomSize is static and shared across levels. With several Room layers the
                    // last one in the file wins. With none, the value left by an earlier level
                    // stays.
                    SaveComponent.roomSize = 1;
                }
                if (layer.Properties.Name.Equals("RoomMed"))
                {
                    SaveComponent.roomSize = 2;
                }
                if (layer.Properties.Name.Equals("RoomLarge"))
                {
                    SaveComponent.roomSize = 3;
                }
            }
        }

        /// <summary>
        /// Only the content manager is unloaded. Bodies and joints created in world are not touched
        /// here.
        /// </summary>
        public void Dispose()
        {
            Content.Unload();
        }

        /// <summary>
        /// Only players, revolute joints and stars are updated here, in that order; other tiles are
        /// not advanced per frame by this level.
        /// </summary>
        public void Update(Microsoft.Xna.Framework.GameTime gameTime)
        {
            for (int i = 0; i < players.Count; i++)
            {
                players[i].Update(gameTime);
            }

            for (int i = 0; i < revoluteJointTiles.Count; i++)
            {
                revoluteJointTiles[i].Update(gameTime);
            }

            for (int i = 0; i < stars.Count; i++)
            {
                stars[i].Update(gameTime);
            }
        }

        //draw things first
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, LineBatch lineBatch)
        {
            // Rectangle and circle tiles are drawn first, then gravity tiles over them. Only the
            // gravity tiles receive gameTime.
            foreach (RectangleTile t in tiles)
            {
                t.Draw(spriteBatch);
            }

            foreach (CircleTile ct in circleTiles)
            {
                ct.Draw(spriteBatch);
            }

            foreach (GravityReverseTile g in gravitiesUp)
            {
                g.Draw(gameTime, spriteBatch);
            }

            foreach (GravityReverseTile g in gravitiesDown)
            {
                g.Draw(gameTime, spriteBatch);
            }
        }

        //draw later if player on top
        public void PlayerDraw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // Portals and switches are drawn before the players, so an active player appears over
            // them. Inactive players are not drawn at all.
            foreach (PortalTile pi in portalIns)
            {
                pi.Draw(gameTime, spriteBatch);
            }

            foreach (PortalTile po in portalOuts)
            {
                po.Draw(gameTime, spriteBatch);
            }

            foreach (SwitchTile s in switchTiles)
            {
                s.Draw(gameTime, spriteBatch);
            }

            foreach (PlayerTile p in players)
            {
                if (p.active)
                {
                    p.Draw(spriteBatch);
                }
            }
        }

        //draw later if Stars on top
        public void StarDraw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // Exits are drawn before stars, so stars show over them; collected stars are skipped.
            foreach (ExitTile e in exits)
            {
                e.Draw(gameTime, spriteBatch);
            }

            foreach (StarTile s in stars)
            {
                if (!s.collected)
                {
                    s.Draw(gameTime, spriteBatch);
                }
            }
        }

        public void BackgroundTexDraw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // Draws background and spin textures together in list order, which follows their order
            // in the level file.
            foreach (TextureTile t in textures)
            {
                t.Draw(spriteBatch);
            }
        }
    }
}
