// Stand-in for the FBX importer that cannot run here: reads a skinned glTF 2.0 model with SharpGLTF
// into the content pipeline's NodeContent (meshes, the skin's joints as bones, the animations by name).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content.Pipeline;
using Microsoft.Xna.Framework.Content.Pipeline.Graphics;
using SharpGLTF.Schema2;
using AnimationChannel = Microsoft.Xna.Framework.Content.Pipeline.Graphics.AnimationChannel;

namespace SkinnedModelPipeline
{
    [ContentImporter(".gltf", ".glb", DisplayName = "glTF Importer", DefaultProcessor = "SkinnedModelProcessor")]
    public class GltfImporter : ContentImporter<NodeContent>
    {
        const float SamplesPerSecond = 30;

        public override NodeContent Import(string filename, ContentImporterContext context)
        {
            var identity = new ContentIdentity(filename, nameof(GltfImporter));
            ModelRoot gltf = ModelRoot.Load(filename);
            var root = new NodeContent { Name = Path.GetFileNameWithoutExtension(filename), Identity = identity };

            foreach (Node node in gltf.LogicalNodes.Where(n => n.Mesh != null))
                root.Children.Add(ImportMesh(node, identity));

            foreach (Skin skin in gltf.LogicalSkins)
            {
                var joints = skin.Joints.ToList();
                foreach (Node joint in joints.Where(j => !joints.Contains(j.VisualParent)))
                {
                    BoneContent bone = ImportBone(joint, joints);
                    foreach (Animation animation in gltf.LogicalAnimations)
                        bone.Animations.Add(animation.Name, ImportAnimation(animation, joints, identity));
                    root.Children.Add(bone);
                }
            }
            return root;
        }

        static MeshContent ImportMesh(Node node, ContentIdentity identity)
        {
            var mesh = new MeshContent { Name = node.Name ?? node.Mesh.Name, Identity = identity, Transform = ToXna(node.LocalMatrix) };
            foreach (MeshPrimitive primitive in node.Mesh.Primitives)
            {
                int first = mesh.Positions.Count;
                var positions = primitive.GetVertexAccessor("POSITION").AsVector3Array();
                foreach (var p in positions)
                    mesh.Positions.Add(new Vector3(p.X, p.Y, p.Z));

                var geometry = new GeometryContent { Material = ImportMaterial(primitive.Material, identity) };
                mesh.Geometry.Add(geometry);
                geometry.Vertices.AddRange(Enumerable.Range(first, positions.Count));
                // glTF's front faces wind counter-clockwise, MonoGame's clockwise
                foreach (var (a, b, c) in primitive.GetTriangleIndices())
                    geometry.Indices.AddRange(new[] { a, c, b });

                var normals = primitive.GetVertexAccessor("NORMAL")?.AsVector3Array();
                if (normals != null)
                    geometry.Vertices.Channels.Add(VertexChannelNames.Normal(0), normals.Select(n => new Vector3(n.X, n.Y, n.Z)));
                var uvs = primitive.GetVertexAccessor("TEXCOORD_0")?.AsVector2Array();
                if (uvs != null)
                    geometry.Vertices.Channels.Add(VertexChannelNames.TextureCoordinate(0), uvs.Select(t => new Vector2(t.X, t.Y)));

                var joints = primitive.GetVertexAccessor("JOINTS_0")?.AsVector4Array();
                var weights = primitive.GetVertexAccessor("WEIGHTS_0")?.AsVector4Array();
                if (joints != null && weights != null && node.Skin != null)
                    geometry.Vertices.Channels.Add(VertexChannelNames.Weights(0),
                        joints.Zip(weights, (j, w) => BoneWeights(node.Skin, j, w)));
            }
            return mesh;
        }

        static BoneWeightCollection BoneWeights(Skin skin, System.Numerics.Vector4 joints, System.Numerics.Vector4 weights)
        {
            var collection = new BoneWeightCollection();
            float[] j = { joints.X, joints.Y, joints.Z, joints.W };
            float[] w = { weights.X, weights.Y, weights.Z, weights.W };
            for (int i = 0; i < 4; i++)
                if (w[i] > 0)
                    collection.Add(new BoneWeight(skin.GetJoint((int)j[i]).Joint.Name, w[i]));
            return collection;
        }

        static MaterialContent ImportMaterial(Material material, ContentIdentity identity)
        {
            var result = new BasicMaterialContent { Identity = identity };
            MaterialChannel? baseColor = material?.FindChannel("BaseColor");
            if (baseColor == null)
                return result;
            var color = baseColor.Value.Color;
            result.DiffuseColor = new Vector3(color.X, color.Y, color.Z);
            result.Alpha = color.W;
            string image = baseColor.Value.Texture?.PrimaryImage?.Content.SourcePath;
            if (image != null)
                result.Texture = new ExternalReference<TextureContent>(image);
            return result;
        }

        static BoneContent ImportBone(Node node, List<Node> joints)
        {
            var bone = new BoneContent { Name = node.Name, Transform = ToXna(node.LocalMatrix) };
            foreach (Node child in node.VisualChildren.Where(joints.Contains))
                bone.Children.Add(ImportBone(child, joints));
            return bone;
        }

        static AnimationContent ImportAnimation(Animation animation, List<Node> joints, ContentIdentity identity)
        {
            var content = new AnimationContent { Name = animation.Name, Identity = identity, Duration = TimeSpan.FromSeconds(animation.Duration) };
            int samples = (int)Math.Ceiling(animation.Duration * SamplesPerSecond);
            foreach (Node joint in joints)
            {
                var channel = new AnimationChannel();
                for (int i = 0; i <= samples; i++)
                {
                    float time = Math.Min(i / SamplesPerSecond, animation.Duration);
                    channel.Add(new AnimationKeyframe(TimeSpan.FromSeconds(time), ToXna(joint.GetLocalTransform(animation, time).Matrix)));
                }
                content.Channels.Add(joint.Name, channel);
            }
            return content;
        }

        static Matrix ToXna(System.Numerics.Matrix4x4 m) => new Matrix(
            m.M11, m.M12, m.M13, m.M14, m.M21, m.M22, m.M23, m.M24,
            m.M31, m.M32, m.M33, m.M34, m.M41, m.M42, m.M43, m.M44);
    }
}
