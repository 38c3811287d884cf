// Stand-in for Unity's built-in components: only the members the game's scripts call. Sound is
// a console line, and every animation clip is a blank placeholder one second long.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum PlayMode { StopSameLayer, StopAll }

    public class AnimationState
    {
        public float speed = 1, time, length = 1;
        internal bool playing;
    }

    public class Animation : Behaviour
    {
        Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public AnimationState this[string name]
        {
            get
            {
                if (!states.ContainsKey(name))
                    states[name] = new AnimationState();
                return states[name];
            }
        }

        /// <summary>
        /// Every other state stops whatever the mode and Play always returns true; Unity's default
        /// stops only the same layer and returns false for a clip it lacks.
        /// </summary>
        public bool Play(string animation, PlayMode mode = PlayMode.StopSameLayer)
        {
            foreach (AnimationState s in states.Values)
                s.playing = false;
            this[animation].playing = true;
            return true;
        }

        public bool IsPlaying(string name) { return states.ContainsKey(name) && states[name].playing; }

        internal override void Step()
        {
            foreach (AnimationState s in states.Values.Where(s => s.playing))
            {
                s.time += Time.deltaTime * s.speed;
                if (s.time > s.length || s.time < 0)
                {
                    s.playing = false;
                    s.time = 0;
                }
            }
        }
    }

    public class Animator : Behaviour { }

    public class Camera : Behaviour { }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public bool mute;
        public AudioClip clip;
        public float pitch = 1;

        public void PlayOneShot(AudioClip clip)
        {
            if (!mute)
                Console.WriteLine("sound: " + clip.name);
        }

        public void Play() { PlayOneShot(clip); }
        /// <summary>
        /// Pause does nothing here; in Unity it halts the source until Play.
        /// </summary>
        public void Pause() { }
    }

    public class Rigidbody : Component
    {
        public bool useGravity = true;
        float fallSpeed;

        internal override void Step()
        {
            if (!useGravity)
                return;
            fallSpeed += 9.81f * Time.deltaTime;
            transform.position -= new Vector3(0, fallSpeed * Time.deltaTime, 0);
        }
    }

    public class Collider : Component { }

    public class Collision
    {
        public GameObject gameObject;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public int fontSize = 14;
    }

    public class Slider : Behaviour
    {
        float current;
        public float value { get { return current; } set { current = Mathf.Clamp(value, 0, 1); } }
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class Image : Behaviour { }
}

namespace UnityEngine.EventSystems
{
    public class BaseEventData { }

    public class PointerEventData : BaseEventData
    {
        public Vector2 position;
    }
}

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void CustomEvent(string customEventName) { Console.WriteLine("analytics: " + customEventName); }
    }
}

namespace UnityEngine.Advertisements
{
    // The scripts import this namespace and call nothing in it.
    public static class Advertisement { }
}
