// Stand-in for MGSkinnedModel's AnimationPlayer: plays one clip of a SkinningData at a time and
// gives the bone matrices that SkinnedEffect.SetBoneTransforms takes.
using System;
using Microsoft.Xna.Framework;

namespace MGSkinnedModel
{
    public class AnimationPlayer
    {
        readonly SkinningData skinningData;
        readonly Matrix[] boneTransforms;
        readonly Matrix[] worldTransforms;
        readonly Matrix[] skinTransforms;

        AnimationClip currentClip;
        TimeSpan currentTime;
        int currentKeyframe;
        bool loop;

        public AnimationPlayer(SkinningData skinningData)
        {
            this.skinningData = skinningData ?? throw new ArgumentNullException(nameof(skinningData));
            int bones = skinningData.BindPose.Count;
            boneTransforms = new Matrix[bones];
            worldTransforms = new Matrix[bones];
            skinTransforms = new Matrix[bones];
            Stop();
            Update(TimeSpan.Zero, Matrix.Identity);
        }

        /// <summary>True once a clip started without loop has played to its end.</summary>
        public bool PunchingDone { get; private set; }

        /// <summary>One matrix a bone, from the bind pose to where the bone stands now.</summary>
        public Matrix[] SkinTransforms => skinTransforms;

        public void StartClip(string name, bool loop)
        {
            if (!skinningData.AnimationClips.TryGetValue(name, out AnimationClip clip))
                throw new ArgumentException("No animation clip named " + name, nameof(name));
            currentClip = clip;
            this.loop = loop;
            PunchingDone = false;
            currentTime = TimeSpan.Zero;
            currentKeyframe = 0;
            skinningData.BindPose.CopyTo(boneTransforms, 0);
        }

        /// <summary>Leaves the current clip; the bones return to the bind pose.</summary>
        public void Stop()
        {
            currentClip = null;
            skinningData.BindPose.CopyTo(boneTransforms, 0);
        }

        public void Update(TimeSpan elapsed, Matrix rootTransform)
        {
            if (currentClip != null)
                Advance(elapsed);

            var hierarchy = skinningData.SkeletonHierarchy;
            for (int bone = 0; bone < boneTransforms.Length; bone++)
            {
                Matrix parent = hierarchy[bone] < 0 ? rootTransform : worldTransforms[hierarchy[bone]];
                worldTransforms[bone] = boneTransforms[bone] * parent;
                skinTransforms[bone] = skinningData.InverseBindPose[bone] * worldTransforms[bone];
            }
        }

        void Advance(TimeSpan elapsed)
        {
            TimeSpan time = currentTime + elapsed;
            TimeSpan duration = currentClip.Duration;
            if (time >= duration)
            {
                if (loop && duration > TimeSpan.Zero)
                {
                    time = TimeSpan.FromTicks(time.Ticks % duration.Ticks);
                    currentKeyframe = 0;
                    skinningData.BindPose.CopyTo(boneTransforms, 0);
                }
                else
                {
                    time = duration;
                    PunchingDone = true;
                }
            }
            currentTime = time;

            var keyframes = currentClip.Keyframes;
            while (currentKeyframe < keyframes.Count && keyframes[currentKeyframe].Time <= currentTime)
            {
                boneTransforms[keyframes[currentKeyframe].Bone] = keyframes[currentKeyframe].Transform;
                currentKeyframe++;
            }
        }
    }
}
