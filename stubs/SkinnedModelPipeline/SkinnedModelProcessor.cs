// Stand-in for MGSkinnedModel's content processor: ModelProcessor's model (BasicEffect materials, skinned
// vertices) with a SkinningData in its Tag: the skeleton's bind pose and every animation as a clip by name.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content.Pipeline;
using Microsoft.Xna.Framework.Content.Pipeline.Graphics;
using Microsoft.Xna.Framework.Content.Pipeline.Processors;
using MGSkinnedModel;

namespace SkinnedModelPipeline
{
    [ContentProcessor(DisplayName = "Skinned Model Processor")]
    public class SkinnedModelProcessor : ModelProcessor
    {
        public override ModelContent Process(NodeContent input, ContentProcessorContext context)
        {
            BoneContent skeleton = MeshHelper.FindSkeleton(input);
            if (skeleton == null)
                throw new InvalidContentException("The model has no skeleton.", input.Identity);

            IList<BoneContent> bones = MeshHelper.FlattenSkeleton(skeleton);
            var bindPose = new List<Matrix>();
            var inverseBindPose = new List<Matrix>();
            var hierarchy = new List<int>();
            foreach (BoneContent bone in bones)
            {
                bindPose.Add(bone.Transform);
                inverseBindPose.Add(Matrix.Invert(bone.AbsoluteTransform));
                hierarchy.Add(bones.IndexOf(bone.Parent as BoneContent));
            }

            var clips = new Dictionary<string, AnimationClip>();
            foreach (KeyValuePair<string, AnimationContent> animation in skeleton.Animations)
                clips.Add(animation.Key, ProcessAnimation(animation.Value, bones));

            ModelContent model = base.Process(input, context);
            model.Tag = new SkinningData(clips, bindPose, inverseBindPose, hierarchy);
            return model;
        }

        static AnimationClip ProcessAnimation(AnimationContent animation, IList<BoneContent> bones)
        {
            var keyframes = new List<Keyframe>();
            foreach (KeyValuePair<string, AnimationChannel> channel in animation.Channels)
            {
                int bone = -1;
                for (int i = 0; i < bones.Count && bone < 0; i++)
                    if (bones[i].Name == channel.Key)
                        bone = i;
                if (bone < 0)
                    throw new InvalidContentException("Animation " + animation.Name + " moves an unknown bone " + channel.Key + ".", animation.Identity);
                foreach (AnimationKeyframe keyframe in channel.Value)
                    keyframes.Add(new Keyframe(bone, keyframe.Time, keyframe.Transform));
            }
            keyframes.Sort((a, b) => a.Time.CompareTo(b.Time));
            return new AnimationClip(animation.Duration, keyframes);
        }
    }
}
