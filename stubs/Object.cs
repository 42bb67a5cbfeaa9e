// Stand-in for the Unity engine (not Unity itself): UnityEngine.Object and GameObject, with just
// what the game's scripts call, plus AddComponent and SendMessage for the host that builds scenes
// and delivers physics messages.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // False for null or destroyed objects, as scripts test components with `if (component)`.
        public static implicit operator bool(Object o)
        {
            return o != null && !o.destroyed;
        }

        // Clones a GameObject, its components (memberwise) and children into the scene.
        public static T Instantiate<T>(T original) where T : Object
        {
            // Only GameObjects can be cloned here: passing a component throws
            // InvalidCastException, unlike Unity, which clones the component's object and returns
            // the copied component.
            GameObject clone = ((GameObject)(Object)original).Clone(null);
            clone.name = original.name + "(Clone)";
            return (T)(Object)clone;
        }

        public static void Destroy(Object obj)
        {
            // Destruction takes effect at once here, unlike Unity, which destroys the object at
            // the end of the current frame.
            Component component = obj as Component;
            if (component != null)
            {
                component.gameObject.components.Remove(component);
                component.destroyed = true;
            }
            else
                ((GameObject)obj).Remove();
        }

        public static void DontDestroyOnLoad(Object target)
        {
            Component component = target as Component;
            (component != null ? component.gameObject : (GameObject)target).kept = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            GameObject found = Engine.Find(g => g.GetComponent<T>() != null);
            return found == null ? null : found.GetComponent<T>();
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        public Transform transform;
        internal List<Component> components = new List<Component>();
        internal bool active = true, kept;

        public GameObject(string name) : this(name, true) { }

        // Outside the scene when it is an asset (a Resources placeholder or prefab).
        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            if (inScene)
                Engine.scene.Add(this);
        }

        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // This only sets the flag, and no OnEnable or OnDisable is called here, unlike Unity.
            active = value;
        }

        // (host) The Inspector's "Add Component".
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T)
                    return (T)(object)c;
            return default(T);
        }

        public static GameObject Find(string name)
        {
            return Engine.Find(g => g.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.Find(g => g.tag == tag);
        }

        public static GameObject FindWithTag(string tag)
        {
            return FindGameObjectWithTag(tag);
        }

        // (host) Calls the method, private too, on each component: how physics delivers
        // OnTriggerEnter/Stay/Exit and OnCollisionEnter here.
        public void SendMessage(string methodName, object value)
        {
            foreach (Component c in components.ToArray())
            {
                MethodInfo method = c.GetType().GetMethod(methodName, Engine.AnyInstance);
                if (method != null)
                    method.Invoke(c, BindingFlags.DoNotWrapExceptions, null, new[] { value }, null);
            }
        }

        internal GameObject Clone(Transform parent)
        {
            GameObject g = (GameObject)MemberwiseClone();
            g.kept = false;
            g.components = new List<Component>();
            foreach (Component c in components)
                g.components.Add(c.CloneTo(g));
            g.transform = (Transform)g.components[0];
            g.transform.parent = null;
            g.transform.children = new List<Transform>();
            g.transform.SetParent(parent);
            Engine.scene.Add(g);
            foreach (Transform child in transform.children)
                child.gameObject.Clone(g.transform);
            return g;
        }

        internal void Remove()
        {
            destroyed = true;
            Engine.scene.Remove(this);
            foreach (Component c in components)
                c.destroyed = true;
            foreach (Transform child in transform.children.ToArray())
                child.gameObject.Remove();
            transform.SetParent(null);
        }
    }
}
