// Stand-in for Unity's built-in components (Camera, Rigidbody, Animator, Animation, AudioSource) and
// assets (AudioClip, AnimationClip, Sprite): art and sound are blank placeholders with a name and a length.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
    }

    public class Rigidbody : Component
    {
        public Vector3 position { get => transform.position; set => transform.position = value; }
    }

    public struct AnimatorStateInfo
    {
        public int fullPathHash;
        public float normalizedTime;
    }

    public struct AnimatorClipInfo
    {
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<int, float> lengths = new Dictionary<int, float>();
        int state;
        float time;

        public static int StringToHash(string name) => name.GetHashCode();

        /// <summary>Stand-in only: the scene gives each state's name and length, as its controller would.</summary>
        public void AddState(string name, float length) => lengths[StringToHash(name)] = length;

        /// <summary>Enters the state of that name from its start.</summary>
        public void SetTrigger(string name)
        {
            if (lengths.ContainsKey(StringToHash(name)))
                Play(StringToHash(name), 0, 0);
        }

        public void Play(int stateNameHash, int layer, float normalizedTime)
        {
            state = stateNameHash;
            time = normalizedTime * Length();
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) =>
            new AnimatorStateInfo { fullPathHash = state, normalizedTime = Length() > 0 ? time / Length() : 0 };

        float Length() => lengths.TryGetValue(state, out float length) ? length : 0;

        internal override void Tick(float deltaTime) => time += deltaTime;
    }

    public class AnimationClip : Object
    {
        public float length;
    }

    public class AnimationState
    {
        internal AnimationClip clip;
        internal float time;

        public float normalizedTime => time / clip.length;
    }

    /// <summary>Plays its one clip once, from the start.</summary>
    public class Animation : Behaviour
    {
        AnimationState state;
        bool playing;

        public AnimationClip clip;

        public AnimationState this[string name] => clip?.name == name ? state ??= new AnimationState { clip = clip } : null;

        public bool Play()
        {
            if (clip == null)
                return false;
            this[clip.name].time = 0;
            return playing = true;
        }

        public bool IsPlaying(string name) => playing && clip?.name == name;

        public void Stop()
        {
            playing = false;
            if (clip != null)
                this[clip.name].time = 0;
        }

        internal override void Tick(float deltaTime)
        {
            if (!playing)
                return;
            state.time += deltaTime;
            if (state.normalizedTime >= 1)
                playing = false;
        }
    }

    public class AudioClip : Object
    {
        public float length { get; private set; }

        /// <summary>A silent clip of that many samples.</summary>
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
            new AudioClip { name = name, length = (float)lengthSamples / frequency };
    }

    /// <summary>Its time runs while it plays and is enabled, up to the clip's length.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float time;
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = clip != null;

        internal override void Tick(float deltaTime)
        {
            if (!isPlaying)
                return;
            time = Mathf.Clamp(time + deltaTime, 0, clip.length);
            isPlaying = time < clip.length;
        }
    }

    public class Sprite : Object
    {
    }
}
