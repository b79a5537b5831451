/*
 * Draws vertexData as a lit, textured triangle list through GameScreen's shared effect and camera.
 * SetUp copies the vertices into a write-only GPU buffer; it must run after vertexData is filled
 * and before Draw. Until Floor.InitDone is set, each Draw call also records the platform's
 * transformed box in one of Floor's lists, so drawing the level builds its collision and winning
 * areas.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using TestLevelAndMovement.ScreenManager;
using TestLevelAndMovement.World;
using Microsoft.Xna.Framework.Content;
namespace TestLevelAndMovement.Resources.Models
{
    public class MainDraw
    {

        public VertexBuffer vertexBuffer;
        public List<VertexPositionNormalTexture> vertexData = new List<VertexPositionNormalTexture>();

        public void SetUp() // Called in LoadContent not in Constructor
        {
            // The buffer size is fixed at the current list count, so vertices added to vertexData
            // afterwards are not drawn.
            vertexBuffer = new VertexBuffer(Setup.gDevice, typeof(VertexPositionNormalTexture), vertexData.Count, BufferUsage.WriteOnly);
            vertexBuffer.SetData(vertexData.ToArray());

        }
        /// <summary>
        /// this runs in draw -> every platform called this method 
        /// plattformID 0 ^= normal platform
        /// plattformid 1 = winning platform
        /// solid ^= drawn in full red
        /// 
        /// </summary>

        public void Draw(Matrix world, string color, float colorValue, int plattformID =  0, string solid = "")
        {

        // Each call while InitDone is false appends one box. The box is the unit square from -0.5
        // to 0.5 in x and z, 0.1 high, with both corners moved by world. ID 1 goes to the winning
        // list and every other ID goes to the collision list.
        if(!Floor.InitDone)
            {
                if(plattformID != 1)
                {
                    Floor.collosionRects.Add(new BoundingBox(Vector3.Transform(new Vector3(-0.5f, 0.00f, -0.5f), world), Vector3.Transform(new Vector3(0.5f, 0.1f, 0.5f), world)));
                } else
                {
                    Floor.gameWinningPlattform.Add(new BoundingBox(Vector3.Transform(new Vector3(-0.5f, 0.00f, -0.5f), world), Vector3.Transform(new Vector3(0.5f, 0.1f, 0.5f), world)));

                }
            }
            GameScreen.effect.View = GameScreen.camera.view;
            GameScreen.effect.Projection = GameScreen.camera.projection;
            GameScreen.effect.World = world;
            GameScreen.effect.TextureEnabled = true;
            GameScreen.effect.LightingEnabled = true;

            // Any non-empty solid overrides color and colorValue.
            if (solid != "")
            {
                GameScreen.effect.Texture = Setup.content.Load<Texture2D>("Image/PlatformRed");
                GameScreen.effect.DirectionalLight0.DiffuseColor = new Vector3(1.0f, 0.0f, 0.0f);//Red
            }
            else
            {
                // colorValue scales the light's red or green channel. For yellow, red and green
                // both get cos(0.7·colorValue)−0.2, so colorValue 0 gives 0.8. An unknown color
                // leaves the texture and light from the previous draw on the shared effect.
                switch (color)
                {
                    case "red":
                        GameScreen.effect.Texture = Setup.content.Load<Texture2D>("Image/PlatformRed");
                        GameScreen.effect.DirectionalLight0.DiffuseColor = new Vector3(colorValue, 0.0f, 0.0f);//Red
                        break;
                    case "yellow":
                        GameScreen.effect.Texture = Setup.content.Load<Texture2D>("Image/PlatformYellow");
                        GameScreen.effect.DirectionalLight0.DiffuseColor = new Vector3(
                            ((float)Math.Cos(0.7 * colorValue) - 0.2f),
                            ((float)Math.Cos(0.7 * colorValue) - 0.2f),
                            0.0f
                            );//Light Yellow
                        break;
                    case "green":
                        GameScreen.effect.Texture = Setup.content.Load<Texture2D>("Image/PlatformGreen");
                        GameScreen.effect.DirectionalLight0.DiffuseColor = new Vector3(0.0f, colorValue, 0.0f);//Green
                        break;
                    case "background":
                        GameScreen.effect.Texture = Setup.content.Load<Texture2D>("Image/background");
                        GameScreen.effect.DirectionalLight0.DiffuseColor = new Vector3(0.0f, 0.0f, 0.5f);//dark Blue
                        break;
                    default:
                        break;
                }
            }

            GameScreen.effect.DirectionalLight0.Direction = new Vector3(0, -1, 0);
            GameScreen.effect.CurrentTechnique.Passes[0].Apply();
            Setup.gDevice.SetVertexBuffer(vertexBuffer);
            // Each triangle takes three vertices, so any vertices left over after dividing by
            // three are not drawn.
            Setup.gDevice.DrawPrimitives(PrimitiveType.TriangleList, 0, vertexBuffer.VertexCount / 3);
        }
        /// <summary>
        /// A shared FloorFace instance, created with MainDraw's static fields.
        /// </summary>
        public static MainDraw floor = new FloorFace();
    }
}
