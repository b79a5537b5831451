/*
 * Holds a perspective camera with fixed pitch and yaw that moves forward on each Update. The
 * constructor builds rotation, view, projection and frustum once. Update shifts camPosition along
 * the yaw-turned forward axis, then UpdateMatrices rebuilds rotation, view and frustum, reusing
 * the stored projection.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TestLevelAndMovement
{
    public class Camera
    {
        public Vector3 camPosition;
       
        public float velocity;
        


        public Matrix view;
        public Matrix projection;
        public float rotationSpeed;
        public Matrix rotation;
        public BoundingFrustum frustum;

        float yRotation;
        float xRotation;
        

        public Camera(Vector3 cameraPosition, float velocity, float rotationSpeed)
        {
            camPosition = cameraPosition;
            
            this.velocity = velocity;
            this.rotationSpeed = rotationSpeed;

            xRotation = MathHelper.ToRadians(-25);
            yRotation = MathHelper.ToRadians(-45);

            rotation = Matrix.CreateRotationX(xRotation) * Matrix.CreateRotationY(yRotation);

            Vector3 transformedReference =
                Vector3.Transform(new Vector3(0, 0, -1), rotation);

            view = Matrix.CreateLookAt(cameraPosition, Vector3.Zero + transformedReference, Vector3.Up);
            // Setup.gDevice must exist before a Camera is built, and the 13-degree field of view
            // gives a narrow view.
            projection = Matrix.CreatePerspectiveFieldOfView(MathHelper.ToRadians(13), Setup.gDevice.Viewport.AspectRatio, 0.1f, 1000);

            frustum = new BoundingFrustum(view * projection);
        }

        public void Update()
        {
            // With velocity 2 this gives (0,0,-1), which move turns by the -45 degree yaw into
            // about (0.707,0,-0.707).
            move(new Vector3(0,0,-0.5f) * velocity);

            UpdateMatrices();
        }

        public void UpdateMatrices()
        {
            rotation = Matrix.CreateRotationX(xRotation) * Matrix.CreateRotationY(yRotation);

            Vector3 transformedReference =
                Vector3.Transform(new Vector3(0, 0, -1), rotation);

            view = Matrix.CreateLookAt(camPosition, camPosition + transformedReference, Vector3.Up);
            // The frustum is rebuilt after each view change so it matches the current view.
            frustum = new BoundingFrustum(view * projection);
        }

        void move(Vector3 v)
        {
            // Only yaw is applied, so movement stays in the horizontal plane whatever the pitch.
            v = Vector3.Transform(v, Matrix.CreateRotationY(yRotation));
            camPosition += v;
        }

    }
}
