/*
 * Same mixed C# and Lua event as EventAction, but it carries one argument of type T to every
 * listener. Listeners live in two linked lists in insertion order, and duplicates are ignored on
 * add. Invoke calls all C# listeners before the Lua ones, with the same arg. InvokeAndCleanup
 * fires once and then drops every listener.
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
    public class EventActionT1<T>
    {
        private LinkedList<Action<T>> _listCsharpListener = new LinkedList<Action<T>>();
        private LinkedList<LuaListener> _listLuaListener = new LinkedList<LuaListener>();

        public bool HasListener()
        {
            return _listCsharpListener.Count > 0 || _listLuaListener.Count > 0;
        }

        public void AddListener(Action<T> listener)
        {
            // Delegate equality decides duplicates, so re-adding the same method and target does
            // nothing.
            if (!_listCsharpListener.Contains(listener))
            {
                _listCsharpListener.AddLast(listener);
            }
        }

        public void RemoveListener(Action<T> listener)
        {
            if (_listCsharpListener.Contains(listener))
            {
                _listCsharpListener.Remove(listener);
            }
        }

        /// <summary>
        /// FindLuaListener matches the callback and callObject pair through LuaListener.Equals, so
        /// each pair is stored at most once.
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
            // Fresh lists instead of Clear, so an Invoke in progress finishes walking the old
            // nodes.
            _listCsharpListener = new LinkedList<Action<T>>();
            _listLuaListener = new LinkedList<LuaListener>();
        }

        public void Invoke(T arg)
        {
            // After a call the walk goes on from the node's next, or, if the call removed the node,
            // from the one that followed it.
            for (LinkedListNode<Action<T>> node = _listCsharpListener.First, next; node != null; node = node.List != null ? node.Next : next)
            {
                next = node.Next;
                node.Value.Invoke(arg);
            }

            for (LinkedListNode<LuaListener> node = _listLuaListener.First, next; node != null; node = node.List != null ? node.Next : next)
            {
                next = node.Next;
                // The argument reaches Lua through LuaListener's generic Invoke, after every C#
                // listener has run.
                node.Value.Invoke<T>(arg);
            }
        }

        public void InvokeAndCleanup(T arg)
        {
            Invoke(arg);
            // Anything a listener added during Invoke is discarded too.
            RemoveAllListener();
        }

        /// <summary>
        /// Linear scan in insertion order; returns null when the pair is not registered.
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
