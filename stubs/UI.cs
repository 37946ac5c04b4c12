// Stand-in for the engine's UI buttons and images (UnityEngine.UI).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>A click event: Invoke calls each listener; an exception is printed and ends only that call.</summary>
    public class UnityEvent
    {
        List<Action> listeners = new List<Action>();

        public void AddListener(Action call) { listeners.Add(call); }

        public void Invoke()
        {
            foreach (var call in listeners.ToArray())
                try { call(); } catch (Exception e) { Engine.Log(e); }
        }

        internal UnityEvent Copy() => new UnityEvent { listeners = new List<Action>(listeners) };
    }
}

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public UnityEvent onClick = new UnityEvent();

        internal override Component CloneFor(GameObject owner)
        {
            var c = (Button)base.CloneFor(owner);
            c.onClick = onClick.Copy();
            return c;
        }
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }
}
