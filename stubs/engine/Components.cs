// Stand-in for the Unity engine (UnityEngine): the built-in components and assets the scripts use.
// Nothing is drawn or heard; what a player would see or hear is written to Driver's trace.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Can be made with new in this stub; Unity's Sprite has no public constructor and is made
    /// through Sprite.Create.
    /// </summary>
    public class Sprite : Object { }

    public class Material : Object { }

    public class Texture : Object { }

    public class Texture2D : Texture
    {
        public readonly byte[] bytes;

        public Texture2D(string name, byte[] bytes) { this.name = name; this.bytes = bytes; }

        public override string ToString() => $"{name} ({bytes.Length} bytes)";
    }

    /// <summary>An orthographic camera looking along +z over a Screen.width by Screen.height screen.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public static Camera main
        {
            get
            {
                foreach (GameObject o in Driver.objects)
                {
                    Camera c = o.GetComponent<Camera>();
                    if (c != null && c.enabled && o.tag == "MainCamera" && o.activeInHierarchy && o.Live) return c;
                }
                return null;
            }
        }

        float HalfWidth => orthographicSize * Screen.width / Screen.height;

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x - HalfWidth + p.x / Screen.width * 2 * HalfWidth,
                c.y - orthographicSize + p.y / Screen.height * 2 * orthographicSize, c.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x + HalfWidth) / (2 * HalfWidth) * Screen.width,
                (p.y - c.y + orthographicSize) / (2 * orthographicSize) * Screen.height, p.z - c.z);
        }

        public Ray ScreenPointToRay(Vector3 p) =>
            new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0.3f)), transform.forward);
    }

    /// <summary>Plays nothing; a change between stopped, playing and paused is traced.</summary>
    public class AudioSource : Behaviour
    {
        public bool playOnAwake;
        bool playing;
        bool paused;

        public bool isPlaying => playing && !paused;

        internal override void OnCreated()
        {
            if (playOnAwake) Play();
        }

        internal override Component CloneFor(GameObject owner)
        {
            AudioSource a = (AudioSource)base.CloneFor(owner);
            a.playing = a.paused = false;
            return a;
        }

        void Set(bool play, bool pause, string word)
        {
            if (playing == play && paused == pause) return;
            playing = play;
            paused = pause;
            Driver.Trace(word + " " + gameObject.name);
        }

        public void Play() => Set(true, false, "play");
        public void Stop() => Set(false, false, "stop");
        public void Pause() => Set(playing, true, "pause");
        public void UnPause() => Set(playing, false, "unpause");
    }

    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();
        string state;

        internal override Component CloneFor(GameObject owner)
        {
            Animator a = (Animator)base.CloneFor(owner);
            a.bools = new Dictionary<string, bool>(bools);
            return a;
        }

        public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;

        /// <summary>
        /// Any name is stored and read back in this stub; Unity warns when the controller has no
        /// such parameter, and GetBool then gives false.
        /// </summary>
        public void SetBool(string name, bool value)
        {
            if (bools.TryGetValue(name, out bool old) && old == value) return;
            bools[name] = value;
            Driver.Trace($"animator {gameObject.name} {name} = {value.ToString().ToLowerInvariant()}");
        }

        public void Play(string stateName)
        {
            if (state == stateName) return;
            state = stateName;
            Driver.Trace($"animator {gameObject.name} plays {stateName}");
        }
    }

    public class Renderer : Component
    {
        Material materialValue;
        public int sortingOrder;

        /// <summary>
        /// Hands back the shared field in this stub, whereas Unity's Renderer.material gives this
        /// renderer its own copy of the material on first access.
        /// </summary>
        public Material material
        {
            get => materialValue;
            set => Driver.Change(ref materialValue, value, $"material {gameObject.name} = {value}");
        }
    }

    public class TrailRenderer : Renderer { }

    public class SpriteRenderer : Renderer
    {
        Sprite spriteValue;

        public Sprite sprite
        {
            get => spriteValue;
            set => Driver.Change(ref spriteValue, value, $"sprite {gameObject.name} = {value}");
        }
    }

    /// <summary>
    /// Colliders stand at their object's position, unrotated and unscaled. OverlapPoint is exact;
    /// two colliders touch when their bounds overlap.
    /// </summary>
    public abstract class Collider2D : Behaviour
    {
        public bool isTrigger;

        public abstract bool OverlapPoint(Vector2 point);

        internal abstract (Vector2 min, Vector2 max) Bounds();
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        public override bool OverlapPoint(Vector2 p)
        {
            (Vector2 min, Vector2 max) = Bounds();
            return p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y;
        }

        internal override (Vector2, Vector2) Bounds()
        {
            Vector3 c = transform.position;
            return (new Vector2(c.x - size.x / 2, c.y - size.y / 2), new Vector2(c.x + size.x / 2, c.y + size.y / 2));
        }
    }

    public class PolygonCollider2D : Collider2D
    {
        public Vector2[] points = new Vector2[0];

        public override bool OverlapPoint(Vector2 p)
        {
            Vector3 c = transform.position;
            bool inside = false;
            for (int i = 0, j = points.Length - 1; i < points.Length; j = i++)
            {
                Vector2 a = new Vector2(points[i].x + c.x, points[i].y + c.y);
                Vector2 b = new Vector2(points[j].x + c.x, points[j].y + c.y);
                if ((a.y > p.y) != (b.y > p.y) && p.x < (b.x - a.x) * (p.y - a.y) / (b.y - a.y) + a.x)
                    inside = !inside;
            }
            return inside;
        }

        internal override (Vector2, Vector2) Bounds()
        {
            Vector3 c = transform.position;
            float minX = float.MaxValue, minY = float.MaxValue, maxX = float.MinValue, maxY = float.MinValue;
            foreach (Vector2 p in points)
            {
                minX = Math.Min(minX, p.x); minY = Math.Min(minY, p.y);
                maxX = Math.Max(maxX, p.x); maxY = Math.Max(maxY, p.y);
            }
            return (new Vector2(c.x + minX, c.y + minY), new Vector2(c.x + maxX, c.y + maxY));
        }
    }
}
