// A plain stand-in for Unity's video player: no picture or sound, only the frame it is at, its
// clip's frame count once Play has prepared it, and each audio track's volume.
using System.Collections.Generic;

namespace UnityEngine.Video
{
    public class VideoClip
    {
        public ulong frameCount;

        public VideoClip(ulong frameCount)
        {
            this.frameCount = frameCount;
        }
    }

    public class VideoPlayer
    {
        public VideoClip clip;
        public long frame = -1;
        public bool isPlaying;
        private bool isPrepared;
        private readonly Dictionary<ushort, float> volumes = new Dictionary<ushort, float>();

        public ulong frameCount
        {
            get { return clip == null || !isPrepared ? 0 : clip.frameCount; }
        }

        public void Play()
        {
            isPlaying = clip != null;
            isPrepared = isPlaying;
        }

        public void SetDirectAudioVolume(ushort trackIndex, float volume)
        {
            volumes[trackIndex] = volume;
        }

        public float GetDirectAudioVolume(ushort trackIndex)
        {
            return volumes.TryGetValue(trackIndex, out float volume) ? volume : 1;
        }

        /// <summary>
        /// Called by the engine's part at the start of each frame: one frame on while playing,
        /// stopping at the last.
        /// </summary>
        public void StepFrame()
        {
            if (isPlaying)
            {
                frame++;
                isPlaying = frame < (long)frameCount - 1;
            }
        }
    }
}
