// Stand-in for MGSkinnedModel's SkinningData: what a skinned model's Tag holds, written by the
// content pipeline (stubs/SkinnedModelPipeline) and read back by the content manager.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace MGSkinnedModel
{
    public class SkinningData
    {
        public SkinningData(Dictionary<string, AnimationClip> animationClips, List<Matrix> bindPose,
            List<Matrix> inverseBindPose, List<int> skeletonHierarchy)
        {
            AnimationClips = animationClips;
            BindPose = bindPose;
            InverseBindPose = inverseBindPose;
            SkeletonHierarchy = skeletonHierarchy;
        }

        private SkinningData() { }

        /// <summary>The clips by name.</summary>
        [ContentSerializer] public Dictionary<string, AnimationClip> AnimationClips { get; private set; }

        /// <summary>Each bone's transform relative to its parent, in the pose the mesh was bound in.</summary>
        [ContentSerializer] public List<Matrix> BindPose { get; private set; }

        /// <summary>Each bone's inverted absolute transform in the bind pose.</summary>
        [ContentSerializer] public List<Matrix> InverseBindPose { get; private set; }

        /// <summary>Each bone's parent index; a parent always comes before its children, the root's is -1.</summary>
        [ContentSerializer] public List<int> SkeletonHierarchy { get; private set; }
    }

    public class AnimationClip
    {
        public AnimationClip(TimeSpan duration, List<Keyframe> keyframes)
        {
            Duration = duration;
            Keyframes = keyframes;
        }

        private AnimationClip() { }

        [ContentSerializer] public TimeSpan Duration { get; private set; }

        /// <summary>The keyframes of all bones, sorted by time.</summary>
        [ContentSerializer] public List<Keyframe> Keyframes { get; private set; }
    }

    public class Keyframe
    {
        public Keyframe(int bone, TimeSpan time, Matrix transform)
        {
            Bone = bone;
            Time = time;
            Transform = transform;
        }

        private Keyframe() { }

        [ContentSerializer] public int Bone { get; private set; }
        [ContentSerializer] public TimeSpan Time { get; private set; }

        /// <summary>The bone's transform relative to its parent at this time.</summary>
        [ContentSerializer] public Matrix Transform { get; private set; }
    }
}
