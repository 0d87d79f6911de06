// Stand-in for the Unity engine's legacy animation: clips by name whose time moves each frame.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum PlayMode { StopSameLayer, StopAll }

    public class AnimationClip : Object
    {
        /// <summary>
        /// Clips last one second unless set here; in Unity length is read-only and comes from the
        /// clip's keys.
        /// </summary>
        public float length = 1;
    }

    public class AnimationState
    {
        public AnimationClip clip;
        public float speed = 1;
        public float time;
        public bool enabled;

        public float length { get { return clip.length; } }

        public float normalizedTime
        {
            get { return time / clip.length; }
            set { time = value * clip.length; }
        }
    }

    /// <summary>
    /// Each playing state moves by speed each frame and stops once it runs past either end.
    /// </summary>
    public class Animation : Behaviour
    {
        private readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public AnimationState this[string name]
        {
            get
            {
                AnimationState state;
                return states.TryGetValue(name, out state) ? state : null;
            }
        }

        public bool isPlaying { get { return states.Values.Any(s => s.enabled); } }

        public void AddClip(AnimationClip clip, string newName)
        {
            states[newName] = new AnimationState { clip = clip };
        }

        public AnimationClip GetClip(string name)
        {
            AnimationState state = this[name];
            return state == null ? null : state.clip;
        }

        public void Stop()
        {
            foreach (AnimationState state in states.Values)
            {
                state.enabled = false;
                state.time = 0;
            }
        }

        public bool Play(string name)
        {
            return Play(name, PlayMode.StopSameLayer);
        }

        /// <summary>
        /// mode is ignored here: all other states stop and rewind, which Unity does only for
        /// StopAll or for states on one shared layer.
        /// </summary>
        public bool Play(string name, PlayMode mode)
        {
            AnimationState state = this[name];
            if (state == null)
            {
                return false;
            }
            foreach (AnimationState other in states.Values.Where(s => s != state))
            {
                other.enabled = false;
                other.time = 0;
            }
            state.enabled = true;
            return true;
        }

        /// <summary>
        /// There is no blend here; Unity fades over fadeLength.
        /// </summary>
        public void CrossFade(string name, float fadeLength, PlayMode mode)
        {
            Play(name, mode);
        }

        internal void Tick(float deltaTime)
        {
            foreach (AnimationState state in states.Values.Where(s => s.enabled))
            {
                state.time += deltaTime * state.speed;
                if (state.time > state.length || state.time < 0)
                {
                    state.enabled = false;
                    state.time = 0;
                }
            }
        }
    }
}
