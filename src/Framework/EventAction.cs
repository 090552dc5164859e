/*
 * Holds a parameterless event whose listeners can be C# delegates or Lua function/table pairs,
 * kept in two linked lists in insertion order. Adding a listener that is already present does
 * nothing, and Invoke calls every C# listener before any Lua listener. Listeners may add or remove
 * listeners while Invoke runs. InvokeAndCleanup makes the event one-shot by dropping all listeners
 * after the call.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using LuaInterface;

namespace Framework
{
    /// <summary>
    /// Lua和Csharp混合的回调事件类。
    /// </summary>
    public class EventAction
    {
        private LinkedList<Action> _listCsharpListener = new LinkedList<Action>();
        private LinkedList<LuaListener> _listLuaListener = new LinkedList<LuaListener>();

        public bool HasListener()
        {
            return _listCsharpListener.Count > 0 || _listLuaListener.Count > 0;
        }

        public void AddListener(Action listener)
        {
            // Delegate equality decides duplicates, so the same method on the same target is
            // stored only once.
            if (!_listCsharpListener.Contains(listener))
            {
                _listCsharpListener.AddLast(listener);
            }
        }

        public void RemoveListener(Action listener)
        {
            if (_listCsharpListener.Contains(listener))
            {
                _listCsharpListener.Remove(listener);
            }
        }

        /// <summary>
        /// A Lua listener is identified by its callback and callObject pair, matched through
        /// LuaListener.Equals.
        /// </summary>
        public void AddListener(LuaFunction callback, LuaTable callObject)
        {
            LinkedListNode<LuaListener> node = FindLuaListener(callback, callObject);
            if (node == null)
            {
                _listLuaListener.AddLast(new LuaListener(callback, callObject));
            }
        }
        public void RemoveListener(LuaFunction callback, LuaTable callObject)
        {
            LinkedListNode<LuaListener> node = FindLuaListener(callback, callObject);
            if (node != null)
            {
                _listLuaListener.Remove(node);
            }
        }

        public void RemoveAllListener()
        {
            // The lists are replaced rather than cleared, so an Invoke already walking the old
            // lists keeps calling the rest of their listeners.
            _listCsharpListener = new LinkedList<Action>();
            _listLuaListener = new LinkedList<LuaListener>();
        }

        public void Invoke()
        {
            // After a call the walk goes on from the node's next, or, if the call removed the node,
            // from the one that followed it.
            for (LinkedListNode<Action> node = _listCsharpListener.First, next; node != null; node = node.List != null ? node.Next : next)
            {
                next = node.Next;
                node.Value.Invoke();
            }
            // Runs only after the whole C# pass, with the same handling for listeners removed
            // during a call.
            for (LinkedListNode<LuaListener> node = _listLuaListener.First, next; node != null; node = node.List != null ? node.Next : next)
            {
                next = node.Next;
                node.Value.Invoke();
            }
        }

        public void InvokeAndCleanup()
        {
            Invoke();
            // Listeners added during this Invoke are dropped as well.
            RemoveAllListener();
        }

        private LinkedListNode<LuaListener> FindLuaListener(LuaFunction callback, LuaTable callObject)
        {
            for (LinkedListNode<LuaListener> node = _listLuaListener.First; node != null; node = node.Next)
            {
                if (node.Value.Equals(callback, callObject))
                {
                    return node;
                }
            }
            return null;
        }
    }
}
