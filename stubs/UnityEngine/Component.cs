// Stand-in for the engine's UnityEngine.Component, Behaviour and MonoBehaviour: messages found by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Imitates the engine's lifecycle by reflection: a behaviour gets Awake the first time its
    /// object is live, OnEnable or OnDisable when live-and-enabled flips, and OnDestroy at End only
    /// if it had awoken; message methods are matched by name and argument count and cached per
    /// type.
    /// </summary>
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual void End()
        {
            destroyed = true;
        }
    }

    public class Behaviour : Component
    {
        private static readonly Dictionary<(Type, string), MethodInfo> Messages = new Dictionary<(Type, string), MethodInfo>();
        internal static readonly List<Behaviour> live = new List<Behaviour>();
        internal bool enabled_ = true;
        internal bool awoken, on, started;

        public bool enabled
        {
            get { return enabled_; }
            set
            {
                enabled_ = value;
                Refresh(gameObject.Live);
            }
        }

        internal void Refresh(bool active)
        {
            if (active && !awoken)
            {
                awoken = true;
                live.Add(this);
                Send("Awake");
            }
            if (on != (active && enabled_))
            {
                on = !on;
                Send(on ? "OnEnable" : "OnDisable");
            }
            if (!active && this is MonoBehaviour m)
            {
                m.StopAllCoroutines();
            }
        }

        internal override void End()
        {
            Refresh(false);
            if (awoken)
            {
                Send("OnDestroy");
                live.Remove(this);
            }
            destroyed = true;
        }

        /// <summary>
        /// Calls the method of that name, private ones and those of base classes too; an
        /// exception is logged, as the engine does.
        /// </summary>
        internal void Send(string message, params object[] args)
        {
            Type type = GetType();
            if (!Messages.TryGetValue((type, message), out MethodInfo method))
            {
                for (Type t = type; method == null && t != typeof(Component); t = t.BaseType)
                {
                    method = Array.Find(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly),
                        m => m.Name == message && m.GetParameters().Length == args.Length);
                }
                Messages[(type, message)] = method;
            }
            try
            {
                method?.Invoke(this, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return new Coroutine(this, routine);
        }

        public void StopCoroutine(Coroutine routine)
        {
            routine?.Stop();
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine c in Coroutine.running.ToArray())
            {
                if (c.owner == this)
                {
                    c.Stop();
                }
            }
        }
    }
}
