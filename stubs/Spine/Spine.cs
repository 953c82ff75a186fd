// Stand-in for the Spine runtime (Spine, Spine.Unity; the plugin and the skeleton data are not
// here): animation state is kept per track; with no skeleton data an animation that does not loop
// counts as done after NominalDuration seconds and fires Complete.
using System.Collections.Generic;
using UnityEngine.UI;

namespace Spine
{
    public class TrackEntry
    {
        public int TrackIndex { get; internal set; }
        public string AnimationName { get; internal set; }
        public bool Loop { get; internal set; }
        public float TrackTime { get; internal set; }
        internal bool m_bCompleted;
    }

    public class AnimationState
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);

        /// <summary>How long an animation lasts here, the skeleton data being absent.</summary>
        public const float NominalDuration = 1f;

        public event TrackEntryDelegate Complete;
        readonly Dictionary<int, TrackEntry> m_dicTracks = new Dictionary<int, TrackEntry>();

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            TrackEntry pcEntry = new TrackEntry { TrackIndex = trackIndex, AnimationName = animationName, Loop = loop };
            m_dicTracks[trackIndex] = pcEntry;
            return pcEntry;
        }

        public TrackEntry GetCurrent(int trackIndex)
        {
            m_dicTracks.TryGetValue(trackIndex, out TrackEntry pcEntry);
            return pcEntry;
        }

        public void Update(float delta)
        {
            foreach (TrackEntry pcEntry in new List<TrackEntry>(m_dicTracks.Values))
            {
                pcEntry.TrackTime += delta;
                if (!pcEntry.Loop && !pcEntry.m_bCompleted && pcEntry.TrackTime >= NominalDuration)
                {
                    pcEntry.m_bCompleted = true;
                    Complete?.Invoke(pcEntry);
                }
            }
        }
    }
}

namespace Spine.Unity
{
    public class SkeletonGraphic : MaskableGraphic
    {
        public AnimationState AnimationState { get; } = new AnimationState();

        void Update()
        {
            AnimationState.Update(UnityEngine.Time.deltaTime);
        }
    }
}
