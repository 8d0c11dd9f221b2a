using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

using FarseerPhysics.Dynamics;

namespace Drawtopia
{
    /// <summary>
    /// Plays one level: the player draws lines with ink while the simulation is stopped, then
    /// starts it so the ball rolls through the stars into the exit.
    /// </summary>
    public class GameplayScreen : GameScreen
    {
        #region Fields

        //HUD buttons, the same rectangles the screens on top of this one use
        Rectangle playRect = new Rectangle(30, 680, 70, 70);
        Rectangle undoRect = new Rectangle(125, 680, 70, 70);
        Rectangle pauseRect = new Rectangle(830, 682, 175, 70);

        //downward gravity of every level, in sim units per second squared
        static readonly Vector2 gravity = new Vector2(0, 20f);

        /// <summary>
        /// The index of the level being played (0 = level 1). Before LoadContent it holds the index
        /// of the level before it.
        /// </summary>
        public int levelIndex;

        public World world;
        public MyLevel level;
        public ProgressBar ink;

        public int starsCollected;

        //true while the simulation runs; lines are drawn only while it is stopped
        public bool isRunning;

        //finished strokes: their points in display units, the same points in sim units and their bodies
        public List<LineDrawing> lines = new List<LineDrawing>();
        public List<DotPoints> dots = new List<DotPoints>();
        public List<LinePhysics> linePhysics = new List<LinePhysics>();

        //the stroke being drawn, in display units
        LineDrawing currentLine = new LineDrawing();

        bool drawing;
        Vector2 pencilPosition;

        bool showTapScreen;

        //1, 1.5 or 2 for a small, medium or large room
        float roomScale = 1;

        #endregion

        #region Initialization

        public GameplayScreen(int levelIndex)
        {
            this.levelIndex = levelIndex;

            EnabledGestures = GestureType.Tap | GestureType.FreeDrag | GestureType.DragComplete;
        }

        public override void LoadContent()
        {
            ink = new ProgressBar();

            levelIndex++;
            StartLevel();
        }

        public override void UnloadContent()
        {
            level.Dispose();
        }

        /// <summary>
        /// Starts the level at levelIndex afresh: no lines and full ink.
        /// </summary>
        void StartLevel()
        {
            lines.Clear();
            dots.Clear();
            linePhysics.Clear();
            currentLine = new LineDrawing();
            drawing = false;

            LoadLevel();

            //the room size is known once the level is loaded
            ink.maximum = 50 + 50 * SaveComponent.roomSize;
            ink.value = ink.maximum;

            showTapScreen = levelIndex == 0;
        }

        /// <summary>
        /// Builds the level at levelIndex as it was at the start on a new physics world, and stops
        /// the simulation.
        /// </summary>
        void LoadLevel()
        {
            if (level != null)
            {
                level.Dispose();
            }

            world = new World(gravity);
            level = new MyLevel(ScreenManager.Game.Services, world, "Content/Levels/" + levelIndex + ".xml", levelIndex);

            roomScale = 1 + 0.5f * (SaveComponent.roomSize - 1);

            starsCollected = 0;
            isRunning = false;
        }

        /// <summary>
        /// Stops the simulation: the level is rebuilt as it was and the drawn lines with it.
        /// </summary>
        void Stop()
        {
            LoadLevel();

            for (int i = 0; i < dots.Count; i++)
            {
                linePhysics[i] = BuildLine(dots[i]);
            }
        }

        LinePhysics BuildLine(DotPoints dotPoints)
        {
            LinePhysics line = new LinePhysics(dotPoints.drawPoints[0], world);
            line.Update(dotPoints.drawPoints);

            return line;
        }

        #endregion

        #region Drawing lines

        //ink a stroke costs: 1 per 10 display units of its length
        static float InkOf(List<Vector2> points)
        {
            float length = 0;

            for (int i = 1; i < points.Count; i++)
            {
                length += Vector2.Distance(points[i - 1], points[i]);
            }

            return length / 10;
        }

        //adds a point (display units) to the current stroke while the ink lasts
        void AddPoint(Vector2 point)
        {
            List<Vector2> points = currentLine.drawPoints;

            float cost = 0;
            if (points.Count > 0)
            {
                cost = Vector2.Distance(points[points.Count - 1], point) / 10;
            }

            if (ink.value > 0 && cost <= ink.value)
            {
                points.Add(point);
                ink.value -= cost;
            }
        }

        //ends the current stroke and builds its bodies
        void EndLine()
        {
            if (currentLine.drawPoints.Count > 0)
            {
                DotPoints dotPoints = new DotPoints();
                foreach (Vector2 point in currentLine.drawPoints)
                {
                    dotPoints.drawPoints.Add(ConvertUnits.ToSimUnits(point));
                }

                lines.Add(currentLine);
                dots.Add(dotPoints);
                linePhysics.Add(BuildLine(dotPoints));
            }

            currentLine = new LineDrawing();
            drawing = false;
        }

        //removes the last stroke and gives its ink back
        void Undo()
        {
            if (linePhysics.Count > 0)
            {
                int last = linePhysics.Count - 1;

                linePhysics[last].UndoLine();
                ink.value += InkOf(lines[last].drawPoints);

                lines.RemoveAt(last);
                dots.RemoveAt(last);
                linePhysics.RemoveAt(last);
            }
        }

        #endregion

        #region Handle Input

        public override void HandleInput(InputState input)
        {
            PlayerIndex playerIndex;

            if (input.IsNewButtonPress(Buttons.Back, ControllingPlayer, out playerIndex))
            {
                ScreenManager.AddScreen(new PauseMenuScreen(levelIndex, false), ControllingPlayer);
                return;
            }

            foreach (GestureSample gesture in input.Gestures)
            {
                showTapScreen = false;

                Point touchPoint = new Point((int)gesture.Position.X, (int)gesture.Position.Y);

                if (gesture.GestureType == GestureType.Tap)
                {
                    if (playRect.Contains(touchPoint))
                    {
                        if (isRunning)
                        {
                            Stop();
                        }
                        else
                        {
                            isRunning = true;
                        }
                    }
                    else if (undoRect.Contains(touchPoint))
                    {
                        if (!isRunning)
                        {
                            Undo();
                        }
                    }
                    else if (pauseRect.Contains(touchPoint))
                    {
                        ScreenManager.AddScreen(new PauseMenuScreen(levelIndex, false), ControllingPlayer);
                        return;
                    }
                }

                if (gesture.GestureType == GestureType.FreeDrag && !isRunning)
                {
                    if (!playRect.Contains(touchPoint) && !undoRect.Contains(touchPoint) && !pauseRect.Contains(touchPoint))
                    {
                        //the screen shows the room scaled down, so the touch is scaled up into it
                        AddPoint(gesture.Position * roomScale);

                        drawing = true;
                        pencilPosition = gesture.Position;
                    }
                }

                if (gesture.GestureType == GestureType.DragComplete)
                {
                    EndLine();
                }
            }
        }

        #endregion

        #region Update

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // The screens on top of this one only cover part of it, so it stays drawn under them.
            base.Update(gameTime, otherScreenHasFocus, false);

            if (IsActive)
            {
                //set by the failed and level complete screens before they leave
                if (SaveComponent.replay)
                {
                    SaveComponent.replay = false;
                    StartLevel();
                }

                if (SaveComponent.loadNext)
                {
                    SaveComponent.loadNext = false;
                    levelIndex++;
                    StartLevel();
                }
            }

            foreach (SwitchTile s in level.switchTiles)
            {
                s.Update(IsActive && isRunning, gameTime);
            }

            if (IsActive && isRunning)
            {
                world.Step((float)gameTime.ElapsedGameTime.TotalSeconds);
                level.Update(gameTime);

                foreach (TextureTile t in level.textures)
                {
                    t.Update(gameTime);
                }

                foreach (PortalTile p in level.portalIns)
                {
                    p.Update(gameTime);
                }

                foreach (PortalTile p in level.portalOuts)
                {
                    p.Update(gameTime);
                }

                CheckBalls();
            }
        }

        /// <summary>
        /// Applies the level's rules to every ball still in play, with the tiles' bounding shapes in
        /// display units.
        /// </summary>
        void CheckBalls()
        {
            Rectangle room = new Rectangle(0, 0, (int)(1024 * roomScale), (int)(768 * roomScale));

            foreach (PlayerTile player in level.players)
            {
                if (!player.active)
                {
                    continue;
                }

                Circle ball = player.boundingCircle;

                //stars
                foreach (StarTile star in level.stars)
                {
                    if (!star.collected && ball.Intersects(star.boundingCircle))
                    {
                        star.collected = true;
                        starsCollected++;
                        AudioManagerClass.StarSound();
                    }
                }

                //exit: the ball leaves play and counts down endElapsed
                foreach (ExitTile exit in level.exits)
                {
                    if (player.active && ball.Intersects(exit.boundingBox))
                    {
                        player.active = false;
                        // It is no longer drawn, so its body stops taking part too.
                        player.body.Enabled = false;
                    }
                }

                if (!player.active)
                {
                    continue;
                }

                //spikes
                foreach (Rectangle spike in level.spikes)
                {
                    if (ball.Intersects(spike))
                    {
                        Fail("Spiked");
                        return;
                    }
                }

                foreach (Circle spike in level.spikeCircles)
                {
                    if (ball.Intersects(spike))
                    {
                        Fail("Spiked");
                        return;
                    }
                }

                //out of the room
                if (!room.Contains(ball.Center))
                {
                    Fail("Failed");
                    return;
                }

                //portals: a ball is sent once, and again only after it has left every portal
                bool touchesPortal = false;

                for (int i = 0; i < level.portalIns.Count; i++)
                {
                    if (ball.Intersects(level.portalIns[i].boundingCircle))
                    {
                        touchesPortal = true;

                        if (!player.isTeleporting)
                        {
                            player.isTeleporting = true;
                            player.body.Position = ConvertUnits.ToSimUnits(level.portalOuts[i].Position);
                            AudioManagerClass.PortalSound();
                        }
                    }
                }

                foreach (PortalTile portal in level.portalOuts)
                {
                    if (ball.Intersects(portal.boundingCircle))
                    {
                        touchesPortal = true;
                    }
                }

                if (!touchesPortal)
                {
                    player.isTeleporting = false;
                }

                //gravity
                foreach (GravityReverseTile g in level.gravitiesUp)
                {
                    if (ball.Intersects(g.boundingBox))
                    {
                        world.Gravity = -gravity;
                    }
                }

                foreach (GravityReverseTile g in level.gravitiesDown)
                {
                    if (ball.Intersects(g.boundingBox))
                    {
                        world.Gravity = gravity;
                    }
                }

                foreach (Rectangle end in level.gravUpEnds)
                {
                    if (ball.Intersects(end))
                    {
                        world.Gravity = gravity;
                    }
                }

                foreach (Rectangle end in level.gravDownEnds)
                {
                    if (ball.Intersects(end))
                    {
                        world.Gravity = gravity;
                    }
                }

                //switches: one switched on opens the ball's barriers (category 10 rectangles)
                foreach (SwitchTile s in level.switchTiles)
                {
                    Rectangle switchRect = new Rectangle((int)s.Position.X - 20, (int)s.Position.Y - 20, 40, 40);

                    if (!s.isOn && ball.Intersects(switchRect))
                    {
                        s.isOn = true;

                        foreach (RectangleTile tile in level.tiles)
                        {
                            if (tile.body.CollisionCategories == Category.Cat10)
                            {
                                tile.body.Enabled = false;
                            }
                        }
                    }
                }
            }

            //complete once every ball is through the exit and has counted down
            foreach (PlayerTile player in level.players)
            {
                if (player.active || player.endElapsed > 0)
                {
                    return;
                }
            }

            AudioManagerClass.CompletedSound();
            ScreenManager.AddScreen(new LevelCompleteScreen(levelIndex, starsCollected, ink), ControllingPlayer);
        }

        void Fail(string sound)
        {
            AudioManagerClass.PlaySound(sound);
            ScreenManager.AddScreen(new FailedScreen(levelIndex), ControllingPlayer);
        }

        #endregion

        #region Draw

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            //the room, scaled down to fit the screen
            spriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null,
                Matrix.CreateScale(1 / roomScale) * ScreenManager.Scale);

            level.BackgroundTexDraw(gameTime, spriteBatch);
            level.Draw(gameTime, spriteBatch, ScreenManager.LineBatch);

            foreach (LineDrawing line in lines)
            {
                DrawStroke(spriteBatch, line.drawPoints);
            }
            DrawStroke(spriteBatch, currentLine.drawPoints);

            level.StarDraw(gameTime, spriteBatch);
            level.PlayerDraw(gameTime, spriteBatch);

            spriteBatch.End();

            //the HUD, in screen units
            spriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, ScreenManager.Scale);

            spriteBatch.Draw(Assets.hud, new Rectangle(0, 768 - Assets.hud.Height, 1024, Assets.hud.Height), StageColor());

            if (isRunning)
            {
                spriteBatch.Draw(Assets.stop, playRect, Color.White);
            }
            else
            {
                spriteBatch.Draw(Assets.start, playRect, Color.White);
            }
            spriteBatch.Draw(Assets.undo, undoRect, Color.White);
            spriteBatch.Draw(Assets.pause, pauseRect, Color.White);

            //ink left
            spriteBatch.Draw(Assets.progressBar, new Vector2(220, 695), null, Color.White, 0, Vector2.Zero,
                new Vector2(ink.value / ink.maximum, 1), SpriteEffects.None, 0);

            for (int i = 0; i < starsCollected; i++)
            {
                spriteBatch.Draw(Assets.InGameStar, new Vector2(620 + i * 65, 685), Color.White);
            }

            if (drawing)
            {
                spriteBatch.Draw(Assets.pencil, new Vector2(pencilPosition.X, pencilPosition.Y - Assets.pencil.Height), Color.White);
            }

            if (showTapScreen)
            {
                spriteBatch.Draw(Assets.tapScreen, new Vector2(512 - Assets.tapScreen.Width / 2, 384 - Assets.tapScreen.Height / 2), Color.White);
            }

            spriteBatch.End();
        }

        static void DrawStroke(SpriteBatch spriteBatch, List<Vector2> points)
        {
            for (int i = 1; i < points.Count; i++)
            {
                spriteBatch.DrawLine(Assets.pencilLine, points[i - 1], points[i]);
            }
        }

        //the colour of the stage being played, as the pause and failed screens use it
        static Color StageColor()
        {
            switch (BackgroundScreen.colorValue)
            {
                case 1:
                    return Color.DarkRed;
                case 2:
                    return Color.Green;
                case 3:
                    return Color.DarkBlue;
                case 4:
                    return Color.Purple;
                case 5:
                    return new Color(185, 35, 0);
                case 6:
                    return Color.DarkSlateBlue;
                case 7:
                    return new Color(180, 21, 133);
            }

            return Color.White;
        }

        #endregion
    }
}
