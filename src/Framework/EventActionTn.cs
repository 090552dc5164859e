/*
 * Mixed C# and Lua event like EventAction, but its payload is a variable-length object array
 * handed unchanged to every listener. C# listeners and Lua function/table pairs sit in two linked
 * lists in insertion order, with duplicates ignored. Invoke runs the C# list first, then the Lua
 * list. InvokeAndCleanup fires once and then drops all listeners.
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
    public class EventActionTn
    {
        private LinkedList<Action<object[]>> _listCsharpListener = new LinkedList<Action<object[]>>();
        private LinkedList<LuaListener> _listLuaListener = new LinkedList<LuaListener>();

        public bool HasListener()
        {
            return _listCsharpListener.Count > 0 || _listLuaListener.Count > 0;
        }

        public void AddListener(Action<object[]> listener)
        {
            if (!_listCsharpListener.Contains(listener))
            {
                _listCsharpListener.AddLast(listener);
            }
        }

        public void RemoveListener(Action<object[]> listener)
        {
            if (_listCsharpListener.Contains(listener))
            {
                _listCsharpListener.Remove(listener);
            }
        }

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
            // Replacing rather than clearing lets an Invoke in progress keep walking the old
            // lists.
            _listCsharpListener = new LinkedList<Action<object[]>>();
            _listLuaListener = new LinkedList<LuaListener>();
        }

        /// <summary>
        /// Through params, Invoke() passes an empty array and Invoke(1, "a") an array of two; a
        /// lone null argument arrives as a null array, not as an array holding null.
        /// </summary>
        public void Invoke(params object[] arg)
        {
            // After a call the walk goes on from the node's next, or, if the call removed the node,
            // from the one that followed it.
            for (LinkedListNode<Action<object[]>> node = _listCsharpListener.First, next; node != null; node = node.List != null ? node.Next : next)
            {
                next = node.Next;
                // Every listener receives the same array instance, so a change one listener makes
                // to it is seen by the listeners after it.
                node.Value.Invoke(arg);
            }

            for (LinkedListNode<LuaListener> node = _listLuaListener.First, next; node != null; node = node.List != null ? node.Next : next)
            {
                next = node.Next;
                node.Value.Invoke<object[]>(arg);
            }
        }

        public void InvokeAndCleanup(params object[] arg)
        {
            Invoke(arg);
            // Listeners added during this call are removed too.
            RemoveAllListener();
        }

        /// <summary>
        /// Returns the first node whose LuaListener equals the pair, or null.
        /// </summary>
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
