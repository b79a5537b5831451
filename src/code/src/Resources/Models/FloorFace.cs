/*
 * Builds a floor tile as a flat list of triangle vertices. It has a 1×1 quad at height 0, a raised
 * quad at height 0.1 that samples only a middle region of the texture, and four side walls around
 * the edges. The walls span heights -0.1 to 0.1 and have outward normals. The constructor appends
 * 36 vertices, six per quad as two triangles, to the inherited vertexData list, then calls the
 * inherited SetUp.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace TestLevelAndMovement.Resources.Models
{
    public class FloorFace : MainDraw
    {
        public FloorFace()
        {
            
                // Each horizontal quad is two triangles sharing the diagonal from (x -0.5, z 0.5)
                // to (x 0.5, z -0.5), so both ends of that diagonal are added twice. This base
                // quad lies at y 0, faces up, and maps the full 0..1 texture range with v 0 at z
                // -0.5 and v 1 at z 0.5.
                vertexData.Add(new VertexPositionNormalTexture(
             new Vector3(-0.5f,-0, 0.5f), Vector3.Up, new Vector2(0, 1) ));

            vertexData.Add(new VertexPositionNormalTexture(
             new Vector3(-0.5f,-0, -0.5f), Vector3.Up, new Vector2(0, 0) )); ;

            vertexData.Add(new VertexPositionNormalTexture(
             new Vector3(0.5f, -0, -0.5f), Vector3.Up, new Vector2(1, 0)  ));

            vertexData.Add(new VertexPositionNormalTexture(
             new Vector3(0.5f,  -0, -0.5f), Vector3.Up, new Vector2(1, 0)  ));

            vertexData.Add(new VertexPositionNormalTexture(
             new Vector3(0.5f, -0, 0.5f), Vector3.Up, new Vector2(1, 1) ));

            vertexData.Add(new VertexPositionNormalTexture(
             new Vector3(-0.5f, -0, 0.5f), Vector3.Up, new Vector2(0, 1) ));
            //Teeth

            vertexData.Add(new VertexPositionNormalTexture(
            new Vector3(-0.5f, 0.1f, 0.5f), Vector3.Up, new Vector2(0.33f, 0.25f) ));

            // Texture coordinates here span only u 0.33–0.66 and v 0.25–0.5, so only that region
            // of the texture shows on top. v also runs the other way from the base quad: z 0.5
            // gives v 0.25 here but v 1 there, and z -0.5 gives v 0.5 here but v 0 there.
            vertexData.Add(new VertexPositionNormalTexture(
            new Vector3(-0.5f, 0.1f, -0.5f), Vector3.Up, new Vector2(0.33f, 0.5f) )); ;

            vertexData.Add(new VertexPositionNormalTexture(
            new Vector3(0.5f, 0.1f, -0.5f), Vector3.Up, new Vector2(0.66f, 0.5f)  ));

            vertexData.Add(new VertexPositionNormalTexture(
            new Vector3(0.5f, 0.1f, -0.5f), Vector3.Up, new Vector2(0.66f, 0.5f)  ));

            vertexData.Add(new VertexPositionNormalTexture(
            new Vector3(0.5f, 0.1f, 0.5f), Vector3.Up, new Vector2(0.66f, 0.25f) ));

            vertexData.Add(new VertexPositionNormalTexture(
            new Vector3(-0.5f, 0.1f, 0.5f), Vector3.Up, new Vector2(0.33f, 0.25f) ));


            // Wall on the z = 0.5 edge with normal +z. It reaches from y -0.1, which is 0.1 below
            // the base quad, up to the raised top at 0.1. Its u grows from 0 at x -0.5 to 1 at x
            // 0.5.
            vertexData.Add(new VertexPositionNormalTexture(
             new Vector3(-0.5f, -0.1f, 0.5f), new Vector3(0.0f, 0.0f, 1.0f), new Vector2(0, 1) ));

            vertexData.Add(new VertexPositionNormalTexture(
             new Vector3(-0.5f, 0.1f, 0.5f), new Vector3(0.0f, 0.0f, 1.0f), new Vector2(0, 0) )); ;

            vertexData.Add(new VertexPositionNormalTexture(
             new Vector3(0.5f, -0.1f, 0.5f), new Vector3(0.0f, 0.0f, 1.0f), new Vector2(1, 1) ));

            vertexData.Add(new VertexPositionNormalTexture(
             new Vector3(0.5f,  -0.1f, 0.5f), new Vector3(0.0f, 0.0f, 1.0f), new Vector2(1, 1) ));

            vertexData.Add(new VertexPositionNormalTexture(
             new Vector3(-0.5f, 0.1f, 0.5f), new Vector3(0.0f, 0.0f, 1.0f), new Vector2(0, 0) ));

            vertexData.Add(new VertexPositionNormalTexture(
             new Vector3(0.5f, 0.1f, 0.5f), new Vector3(0.0f, 0.0f, 1.0f), new Vector2(1, 0) ));
            //right face

            vertexData.Add(new VertexPositionNormalTexture(
             new Vector3(0.5f, -0.1f, 0.5f), new Vector3(1.0f, 0.0f, 0.0f), new Vector2(0, 1) ));

            vertexData.Add(new VertexPositionNormalTexture(
             new Vector3(0.5f,0.1f, 0.5f), new Vector3(1.0f, 0.0f, 0.0f), new Vector2(0, 0) ));

            // Every wall uses the full 0..1 texture range, with v 1 at y -0.1 and v 0 at y 0.1. On
            // this x = 0.5 wall, u goes from 0 at z 0.5 to 1 at z -0.5.
            vertexData.Add(new VertexPositionNormalTexture(
             new Vector3(0.5f, -0.1f, -0.5f), new Vector3(1.0f, 0.0f, 0.0f), new Vector2(1, 1) ));

            vertexData.Add(new VertexPositionNormalTexture(
             new Vector3(0.5f,  -0.1f, -0.5f), new Vector3(1.0f, 0.0f, 0.0f), new Vector2(1, 1) ));

            vertexData.Add(new VertexPositionNormalTexture(
             new Vector3(0.5f, 0.1f, 0.5f), new Vector3(1.0f, 0.0f, 0.0f), new Vector2(0, 0) ));

            vertexData.Add(new VertexPositionNormalTexture(
             new Vector3(0.5f, 0.1f, -0.5f), new Vector3(1.0f, 0.0f, 0.0f), new Vector2(1, 0) ));
            //left face
            vertexData.Add(new VertexPositionNormalTexture(
             new Vector3(-0.5f, 0.1f, 0.5f), new Vector3(-1.0f, 0.0f, 0.0f), new Vector2(1, 0) ));

            // On the x = -0.5 wall, u runs the opposite way to the x = 0.5 wall: 1 at z 0.5 and 0
            // at z -0.5.
            vertexData.Add(new VertexPositionNormalTexture(
             new Vector3(-0.5f,-0.1f, 0.5f), new Vector3(-1.0f, 0.0f, 0.0f), new Vector2(1, 1) ));

            vertexData.Add(new VertexPositionNormalTexture(
             new Vector3(-0.5f, -0.1f, -0.5f), new Vector3(-1.0f, 0.0f, 0.0f), new Vector2(0, 1) ));

            vertexData.Add(new VertexPositionNormalTexture(
             new Vector3(-0.5f,  -0.1f, -0.5f), new Vector3(-1.0f, 0.0f, 0.0f), new Vector2(0, 1) ));

            vertexData.Add(new VertexPositionNormalTexture(
             new Vector3(-0.5f, 0.1f, -0.5f), new Vector3(-1.0f, 0.0f, 0.0f), new Vector2(0, 0) ));

            vertexData.Add(new VertexPositionNormalTexture(
             new Vector3(-0.5f, 0.1f, 0.5f), new Vector3(-1.0f, 0.0f, 0.0f), new Vector2(1, 0) ));
            //front face

            vertexData.Add(new VertexPositionNormalTexture(
             new Vector3(-0.5f, 0.1f, -0.5f), new Vector3(0.0f, 0.0f, -1.0f), new Vector2(1, 0) ));

            // The normal points -z, outward from the z = -0.5 edge. u is 1 at x -0.5 and 0 at x
            // 0.5, mirroring the z = 0.5 wall.
            vertexData.Add(new VertexPositionNormalTexture(
             new Vector3(-0.5f,  -0.1f, -0.5f), new Vector3(0.0f, 0.0f, -1.0f), new Vector2(1, 1) ));

            vertexData.Add(new VertexPositionNormalTexture(
             new Vector3(0.5f, -0.1f, -0.5f), new Vector3(0.0f, 0.0f, -1.0f), new Vector2(0, 1) ));

            vertexData.Add(new VertexPositionNormalTexture(
             new Vector3(0.5f,  -0.1f, -0.5f), new Vector3(0.0f, 0.0f, -1.0f), new Vector2(0, 1) ));

            vertexData.Add(new VertexPositionNormalTexture(
             new Vector3(0.5f, 0.1f, -0.5f), new Vector3(0.0f, 0.0f, -1.0f), new Vector2(0, 0) ));

            vertexData.Add(new VertexPositionNormalTexture(
             new Vector3(-0.5f,  0.1f, -0.5f), new Vector3(0.0f, 0.0f, -1.0f), new Vector2(1, 0) ));



            // Runs only after all 36 vertices are in vertexData.
            SetUp();
        }
    }
}
