// Stand-in for Unity's cameras, 2D physics raycast, animation, audio and fonts: state only, no
// rendering and no sound. Cameras are orthographic with a viewport rect on the 1920 x 1080 screen.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public float nearClipPlane = 0.3f;
        public Rect rect = new Rect(0, 0, 1, 1);
        public static Camera main { get { return GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); } }
        public static Camera[] allCameras { get { return GameObject.all.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).Where(c => c != null && c.enabled).ToArray(); } }
        public float aspect { get { return rect.width * Screen.width / (rect.height * Screen.height); } }

        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            Vector3 p = transform.position;
            return new Vector3(p.x + (v.x - 0.5f) * 2f * orthographicSize * aspect, p.y + (v.y - 0.5f) * 2f * orthographicSize, p.z + v.z);
        }
        public Vector3 WorldToViewportPoint(Vector3 w)
        {
            Vector3 p = transform.position;
            return new Vector3((w.x - p.x) / (2f * orthographicSize * aspect) + 0.5f, (w.y - p.y) / (2f * orthographicSize) + 0.5f, w.z - p.z);
        }
        public Vector3 ScreenToViewportPoint(Vector3 s)
        {
            return new Vector3((s.x - rect.x * Screen.width) / (rect.width * Screen.width), (s.y - rect.y * Screen.height) / (rect.height * Screen.height), s.z);
        }
        public Vector3 ViewportToScreenPoint(Vector3 v)
        {
            return new Vector3(rect.x * Screen.width + v.x * rect.width * Screen.width, rect.y * Screen.height + v.y * rect.height * Screen.height, v.z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 s) { return ViewportToWorldPoint(ScreenToViewportPoint(s)); }
        public Vector3 WorldToScreenPoint(Vector3 w) { return ViewportToScreenPoint(WorldToViewportPoint(w)); }
        public Ray ScreenPointToRay(Vector3 s)
        {
            return new Ray(ScreenToWorldPoint(new Vector3(s.x, s.y, nearClipPlane)), Vector3.forward);
        }
    }

    public class Collider2D : Behaviour { }
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        public Vector2 offset;
        /// <summary>
        /// Tests an axis-aligned box and ignores the transform's rotation, unlike Unity, where a
        /// BoxCollider2D turns with its object.
        /// </summary>
        internal bool Contains(Vector2 point)
        {
            Vector3 c = transform.position, s = transform.lossyScale;
            float hw = System.Math.Abs(size.x * s.x) / 2f, hh = System.Math.Abs(size.y * s.y) / 2f;
            float cx = c.x + offset.x * s.x, cy = c.y + offset.y * s.y;
            return point.x >= cx - hw && point.x <= cx + hw && point.y >= cy - hh && point.y <= cy + hh;
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    public class Physics2D
    {
        /// <summary>Only the point query the scripts use: the enabled box collider holding the point, nearest the camera.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            BoxCollider2D hit = GameObject.all.Where(g => !g.destroyed && g.activeInHierarchy)
                .SelectMany(g => g.components.OfType<BoxCollider2D>())
                .Where(b => b.enabled && b.Contains(origin))
                .OrderBy(b => b.transform.position.z).FirstOrDefault();
            return new RaycastHit2D { collider = hit };
        }
    }

    public struct AnimatorStateInfo
    {
        public int nameHash;
        public float normalizedTime;
    }

    public class Animator : Behaviour
    {
        int state;
        float startTime;
        int startFrame;

        /// <summary>A fixed hash of the name (FNV-1a), the same in every run.</summary>
        public static int StringToHash(string name)
        {
            unchecked
            {
                uint h = 2166136261;
                foreach (char ch in name) { h ^= ch; h *= 16777619; }
                return (int)h;
            }
        }
        public void Play(int stateNameHash) { Play(stateNameHash, -1, 0f); }
        public void Play(int stateNameHash, int layer, float normalizedTime)
        {
            state = stateNameHash;
            startTime = Time.time - (float.IsInfinity(normalizedTime) ? 0f : normalizedTime);
            startFrame = Player.frame;
        }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            // normalizedTime here is the seconds since Play or OnEnable, and 0 on the frame Play
            // was called, unlike Unity, where it is the fraction of the state's length played so
            // far.
            return new AnimatorStateInfo { nameHash = state, normalizedTime = Player.frame == startFrame ? 0f : Time.time - startTime };
        }
        void OnEnable() { startTime = Time.time; startFrame = Player.frame; }
    }

    public sealed class Animation : Behaviour
    {
        public bool isPlaying;
        /// <summary>
        /// isPlaying stays true once set, unlike Unity, where it goes false when the clip ends.
        /// </summary>
        public bool Play() { isPlaying = true; return true; }
        public bool Play(string animation) { isPlaying = true; return true; }
    }

    public sealed class AudioSource : Behaviour
    {
        public int playCount;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop, unlike Unity, where it also goes false when the clip
        /// finishes.
        /// </summary>
        public void Play() { isPlaying = true; playCount++; }
        public void Stop() { isPlaying = false; }
    }

    public sealed class Font : Object
    {
        public Font() { }
        public Font(string name) { this.name = name; }
    }
}
