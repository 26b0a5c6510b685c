// Stand-in for the Unity engine's player loop (UnityEngine), not the engine itself: a frame step,
// a pointer the host presses, moves and releases, and level loading through builders the host
// registers. Exceptions are not caught.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Invocation
        {
            public MonoBehaviour behaviour;
            public string method;
            public float due;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        static GameObject pressed;

        // What loading each level builds; a level with no builder loads empty.
        public static readonly Dictionary<int, Action> levels = new Dictionary<int, Action>();

        // One frame: bodies fall, new behaviours get Start, the held pointer drags, behaviours
        // get Update, due Invokes run, then pending Destroys take effect.
        public static void Frame()
        {
            Time.time += Time.deltaTime;
            foreach (GameObject go in objects.ToArray())
            {
                if (go.activeInHierarchy)
                    go.GetComponents<Rigidbody2D>().ForEach(body => body.Fall());
            }
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (!behaviour.started && Live(behaviour))
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
            }
            if (pressed != null)
                SendMouse("OnMouseDrag");
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (behaviour.started && Live(behaviour))
                    behaviour.Call("Update");
            }
            foreach (Invocation due in invokes.FindAll(i => i.due <= Time.time))
            {
                invokes.Remove(due);
                if (!due.behaviour.destroyed)
                    due.behaviour.Call(due.method);
            }
            foreach (Object obj in destroyQueue.ToArray())
                Remove(obj);
            destroyQueue.Clear();
        }

        public static void Frames(int count)
        {
            for (int i = 0; i < count; i++)
                Frame();
        }

        // Presses at a world point: OnMouseDown goes to the last made active object whose
        // collider holds the point.
        public static void Press(Vector2 worldPoint)
        {
            Move(worldPoint);
            pressed = objects.FindLast(go => go.activeInHierarchy && go.GetComponent<BoxCollider2D>() != null && go.GetComponent<BoxCollider2D>().Contains(worldPoint));
            if (pressed != null)
                SendMouse("OnMouseDown");
        }

        public static void Move(Vector2 worldPoint)
        {
            Input.mousePosition = Camera.main.WorldToScreenPoint(worldPoint);
        }

        public static void Release()
        {
            if (pressed != null)
                SendMouse("OnMouseUp");
            pressed = null;
        }

        // Disabled and destroyed behaviours get no mouse messages.
        static void SendMouse(string message)
        {
            foreach (MonoBehaviour behaviour in pressed.GetComponents<MonoBehaviour>())
            {
                if (behaviour.enabled && !behaviour.destroyed)
                    behaviour.Call(message);
            }
        }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> all = new List<MonoBehaviour>();
            foreach (GameObject go in objects)
                all.AddRange(go.GetComponents<MonoBehaviour>());
            return all;
        }

        static bool Live(MonoBehaviour behaviour)
        {
            return behaviour.enabled && !behaviour.destroyed && !behaviour.gameObject.destroyed && behaviour.gameObject.activeInHierarchy;
        }

        static void Remove(Object obj)
        {
            Component component = obj as Component;
            if (component != null)
            {
                component.destroyed = true;
                component.gameObject.components.Remove(component);
                return;
            }
            GameObject go = (GameObject)obj;
            foreach (GameObject child in objects.FindAll(o => o.transform.parent == go.transform))
                Remove(child);
            go.destroyed = true;
            go.components.ForEach(c => c.destroyed = true);
            objects.Remove(go);
        }

        internal static void Load(int level)
        {
            foreach (GameObject go in objects.ToArray())
                Remove(go);
            destroyQueue.Clear();
            invokes.Clear();
            pressed = null;
            Application.loadedLevel = level;
            Action build;
            if (levels.TryGetValue(level, out build))
                build();
        }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        public static void LoadLevel(int index)
        {
            // The old objects are removed and the builder runs before LoadLevel returns, whereas
            // Unity finishes a level load only in a later frame.
            Engine.Load(index);
        }
    }

    public static class Time
    {
        /// <summary>
        /// Unity measures deltaTime afresh each frame and does not let scripts set it. Here it is a
        /// settable field fixed at 1/60 s.
        /// </summary>
        public static float deltaTime = 1f / 60f;
        public static float time { get; internal set; }
    }

    public static class Input
    {
        public static Vector3 mousePosition { get; internal set; }
    }

    // Orthographic, at (0, 0, -10), 6 units from centre to top of a 1024 x 768 screen: 64 pixels
    // a unit.
    public class Camera
    {
        /// <summary>
        /// A single fixed camera, whereas Unity's Camera.main is the enabled camera tagged
        /// MainCamera.
        /// </summary>
        public static readonly Camera main = new Camera();

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return new Vector3((position.x - 512f) / 64f, (position.y - 384f) / 64f, position.z - 10f);
        }

        internal Vector3 WorldToScreenPoint(Vector3 position)
        {
            return new Vector3(position.x * 64f + 512f, position.y * 64f + 384f, position.z + 10f);
        }
    }
}
