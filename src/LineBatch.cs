using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Drawtopia
{
    /// <summary>
    /// Draws batches of coloured lines with a BasicEffect. Lines are given in
    /// virtual screen coordinates between Begin and End; a full buffer is
    /// drawn and emptied on the way.
    /// </summary>
    public class LineBatch
    {
        #region Fields

        GraphicsDevice device;
        BasicEffect basicEffect;
        VertexPositionColor[] vertices;
        int vertexCount;

        #endregion

        #region Initialization

        /// <summary>
        /// Creates a batch that holds up to bufferSize lines between two draws.
        /// </summary>
        public LineBatch(GraphicsDevice graphicsDevice, int bufferSize)
        {
            device = graphicsDevice;
            vertices = new VertexPositionColor[bufferSize * 2];

            basicEffect = new BasicEffect(graphicsDevice);
            basicEffect.VertexColorEnabled = true;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Starts a batch. transformMatrix maps the lines' coordinates to the
        /// back buffer (e.g. ScreenManager.Scale), as for SpriteBatch.Begin.
        /// </summary>
        public void Begin(Matrix transformMatrix)
        {
            Viewport viewport = device.Viewport;
            basicEffect.World = transformMatrix;
            basicEffect.View = Matrix.Identity;
            basicEffect.Projection = Matrix.CreateOrthographicOffCenter(0, viewport.Width, viewport.Height, 0, 0, 1);
        }

        /// <summary>
        /// Adds a line from start to end.
        /// </summary>
        public void DrawLine(Vector2 start, Vector2 end, Color color)
        {
            if (vertexCount == vertices.Length)
            {
                Flush();
            }

            vertices[vertexCount++] = new VertexPositionColor(new Vector3(start, 0f), color);
            vertices[vertexCount++] = new VertexPositionColor(new Vector3(end, 0f), color);
        }

        /// <summary>
        /// Draws the lines added since Begin.
        /// </summary>
        public void End()
        {
            Flush();
        }

        #endregion

        #region Private Methods

        void Flush()
        {
            if (vertexCount == 0)
            {
                return;
            }

            foreach (EffectPass pass in basicEffect.CurrentTechnique.Passes)
            {
                pass.Apply();
                device.DrawUserPrimitives(PrimitiveType.LineList, vertices, 0, vertexCount / 2);
            }

            vertexCount = 0;
        }

        #endregion
    }
}
