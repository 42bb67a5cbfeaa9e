// Stand-in for the Unity engine (not Unity itself): Component, Behaviour, MonoBehaviour (coroutines
// and Invoke on scaled time) and Transform, with just what the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal Component CloneTo(GameObject g)
        {
            Component c = (Component)MemberwiseClone();
            c.gameObject = g;
            MonoBehaviour behaviour = c as MonoBehaviour;
            if (behaviour != null)
                behaviour.awake = behaviour.started = false;
            return c;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake, started;

        // Runs at once to the first yield; ends with its object (destroyed or inactive).
        public void StartCoroutine(IEnumerator routine)
        {
            // This returns void here, unlike Unity, which returns a Coroutine.
            Engine.StartCoroutine(this, routine, null);
        }

        public void StartCoroutine(string methodName)
        {
            Engine.StartCoroutine(this, (IEnumerator)Engine.Call(this, methodName), methodName);
        }

        public void StopCoroutine(string methodName)
        {
            Engine.coroutines.RemoveAll(r => r.owner == this && r.name == methodName);
        }

        public void Invoke(string methodName, float time)
        {
            StartCoroutine(Invoked(methodName, time));
        }

        IEnumerator Invoked(string methodName, float time)
        {
            yield return new WaitForSeconds(time);
            Engine.Call(this, methodName);
        }

        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class Transform : Component
    {
        /// <summary>
        /// Position is a plain field per object: moving a parent leaves its children's position
        /// unchanged here, unlike Unity, where a child's world position follows its parent.
        /// </summary>
        public Vector3 position, localEulerAngles;
        public Vector3 localScale = new Vector3(1, 1, 1);
        internal Transform parent;
        internal List<Transform> children = new List<Transform>();

        public Quaternion localRotation
        {
            get { return Quaternion.Euler(localEulerAngles.x, localEulerAngles.y, localEulerAngles.z); }
        }

        public Transform root { get { return parent == null ? this : parent.root; } }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        // Moves along the object's own axes.
        public void Translate(Vector3 translation)
        {
            position = position + localRotation * translation;
        }

        // (host)
        public void SetParent(Transform newParent)
        {
            if (parent != null)
                parent.children.Remove(this);
            parent = newParent;
            if (parent != null)
                parent.children.Add(this);
        }
    }
}
