// A stand-in for the Unity engine, not the engine: objects, components, messages by name and the frame,
// only the members that src/ calls and the hooks that player/ drives. No physics, no drawing.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static void Destroy(Object obj)
        {
            Engine.doomed.Add(obj);
        }

        public static void DestroyObject(Object obj)
        {
            Object.Destroy(obj);
        }

        public static Object Instantiate(Object original)
        {
            var prefab = (GameObject)original;
            // Only a GameObject can be copied here, because the cast throws for anything else;
            // Unity's Instantiate also takes a component and returns the copy's matching
            // component.
            var copy = new GameObject(prefab.name + "(Clone)");
            copy.tag = prefab.tag;
            copy.transform.position = prefab.transform.position;
            foreach (var component in prefab.components.Where(c => !(c is Transform)))
            {
                // Each component is a shallow copy, so its fields still refer to the prefab's
                // objects; Unity's Instantiate points references inside the copied object to the
                // copy.
                copy.Attach(component.Copy());
            }
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";

        public Transform transform;

        public string scene;

        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            this.scene = Engine.building ?? Engine.objects.Select(o => o.scene).FirstOrDefault();
            Engine.objects.Add(this);
            this.transform = (Transform)this.AddComponent(typeof(Transform));
        }

        public Rigidbody rigidbody
        {
            get { return (Rigidbody)this.GetComponent(typeof(Rigidbody)); }
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.name == name);
        }

        public Component AddComponent(string className)
        {
            return this.AddComponent(Type.GetType("UnityEngine." + className));
        }

        public Component AddComponent(Type type)
        {
            return this.Attach((Component)Activator.CreateInstance(type));
        }

        internal Component Attach(Component component)
        {
            component.gameObject = this;
            this.components.Add(component);
            Engine.Call(component, "Awake");
            return component;
        }

        public Component GetComponent(Type type)
        {
            return this.components.Find(type.IsInstanceOfType);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        internal bool started;

        public Transform transform
        {
            get { return this.gameObject.transform; }
        }

        public Rigidbody rigidbody
        {
            get { return this.gameObject.rigidbody; }
        }

        public GUIText guiText
        {
            get { return (GUIText)this.GetComponent(typeof(GUIText)); }
        }

        public string tag
        {
            get { return this.gameObject.tag; }
        }

        public Component GetComponent(Type type)
        {
            return this.gameObject.GetComponent(type);
        }

        internal Component Copy()
        {
            var copy = (Component)this.MemberwiseClone();
            copy.started = false;
            return copy;
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class Collider : Component
    {
    }

    public class FixedJoint : Component
    {
        public Rigidbody connectedBody;
    }

    public class GUIText : Component
    {
        public string text;

        public int fontSize;
    }

    public class Collision
    {
        public GameObject gameObject;

        public Collision(GameObject other)
        {
            this.gameObject = other;
        }

        public Transform transform
        {
            get { return this.gameObject.transform; }
        }
    }

    // The host's side of the stand-in: the running scene, the builders the player registers, and the frame.
    public static class Engine
    {
        public static List<GameObject> objects = new List<GameObject>();

        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();

        public static string building;

        public static float frameLength = 1f / 32;

        public static List<string> sounds = new List<string>();

        public static List<string> buttons = new List<string>();

        internal static List<Object> doomed = new List<Object>();

        internal static string pending;

        internal static bool additive;

        public static void Send(GameObject target, string message, object argument)
        {
            foreach (var component in target.components.ToArray())
            {
                Engine.Call(component, message, argument);
            }
        }

        internal static void Call(Component component, string message, params object[] arguments)
        {
            // Only public methods, and only on MonoBehaviour scripts, are found here; Unity also
            // calls private Awake, Start, Update and other message methods.
            var method = component is MonoBehaviour ? component.GetType().GetMethod(message) : null;
            if (method != null)
            {
                method.Invoke(component, arguments.Take(method.GetParameters().Length).ToArray());
            }
        }

        // Start for the new ones, Update and OnGUI for all, then the marked objects go and a pending load runs.
        // True where the frame loaded a scene.
        public static bool Frame()
        {
            var live = Engine.objects.ToArray();
            foreach (var component in live.SelectMany(o => o.components.ToArray()).Where(c => !c.started))
            {
                component.started = true;
                Engine.Call(component, "Start");
            }
            foreach (var target in live)
            {
                Engine.Send(target, "Update", null);
            }
            Engine.buttons.Clear();
            foreach (var target in live)
            {
                Engine.Send(target, "OnGUI", null);
            }
            foreach (var obj in Engine.doomed.ToArray())
            {
                Engine.Remove(obj);
            }
            Engine.doomed.Clear();
            var name = Engine.pending;
            Engine.pending = null;
            if (name == null)
            {
                return false;
            }
            Engine.Load(name, Engine.additive);
            return true;
        }

        public static void Load(string name, bool additive)
        {
            if (!additive)
            {
                foreach (var target in Engine.objects.ToArray())
                {
                    Engine.Remove(target);
                }
            }
            Engine.building = name;
            Engine.scenes[name]();
            Engine.building = null;
        }

        static void Remove(Object obj)
        {
            var component = obj as Component;
            var target = obj as GameObject;
            if (component != null && component.gameObject.components.Remove(component))
            {
                Engine.Call(component, "OnDestroy");
            }
            if (target != null && Engine.objects.Remove(target))
            {
                Engine.Send(target, "OnDestroy", null);
            }
        }
    }
}
