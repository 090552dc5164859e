/*
 * Lets Lua code hook the Unity Start and OnDestroy events of any GameObject. Get attaches the
 * component on first use and reuses it afterwards. Listeners are stored per event, and a
 * callback/object pair is registered at most once per list. Each list runs once when its event
 * fires and is then emptied.
 */
using UnityEngine;
using System.Collections.Generic;
using Framework;

namespace Framework {
	public class MonoBehaviourTrigger : MonoBehaviour {
		/// <summary>
		/// Returns the trigger already on the transform's GameObject or adds one, so repeated calls
		/// share the same listener lists.
		/// </summary>
		public static MonoBehaviourTrigger Get(Transform transform) {
			MonoBehaviourTrigger trigger = transform.GetComponent<MonoBehaviourTrigger>();
			if (trigger == null) {
				trigger = transform.gameObject.AddComponent<MonoBehaviourTrigger>();
			}

			return trigger;
		}

		private List<LuaListener> _listStartListener = new List<LuaListener>();
		private List<LuaListener> _listDestroyListener = new List<LuaListener>();

		/// <summary>
		/// A second add with the same callback and object is ignored, and the arguments from the
		/// first add are kept.
		/// </summary>
		public void AddStartListener(LuaInterface.LuaFunction callback, LuaInterface.LuaTable callObject, params object[] args) {
			if (FindLuaListener(_listStartListener, callback, callObject) == -1) {
				LuaListener listener = new LuaListener(callback, callObject, args);
				_listStartListener.Add(listener);
			}
		}

		public void RemoveStartListener(LuaInterface.LuaFunction callback, LuaInterface.LuaTable callObject) {
			int index = FindLuaListener(_listStartListener, callback, callObject);
			if (index != -1) {
				_listStartListener.RemoveAt(index);
			}
		}

		public void AddDestroyListener(LuaInterface.LuaFunction callback, LuaInterface.LuaTable callObject, params object[] args) {
			if (FindLuaListener(_listDestroyListener, callback, callObject) == -1) {
				LuaListener listener = new LuaListener(callback, callObject, args);
				_listDestroyListener.Add(listener);
			}
		}

		public void RemoveDestroyListener(LuaInterface.LuaFunction callback, LuaInterface.LuaTable callObject) {
			int index = FindLuaListener(_listDestroyListener, callback, callObject);
			if (index != -1) {
				_listDestroyListener.RemoveAt(index);
			}
		}

		/// <summary>
		/// Returns the index of the listener matching both the callback and the object, or -1 if
		/// there is none.
		/// </summary>
		private int FindLuaListener(List<LuaListener> listListener, LuaInterface.LuaFunction callback, LuaInterface.LuaTable callObject) {
			for (int i = 0, imax = listListener.Count; i < imax; ++i) {
				if (listListener[i].Equals(callback, callObject)) {
					return i;
				}
			}

			return -1;
		}

		/// <summary>
		/// Unity calls Start only once, so start listeners added after it has run are never
		/// invoked.
		/// </summary>
		private void Start() {
			for (int i = 0, imax = _listStartListener.Count; i < imax; ++i) {
				_listStartListener[i].Invoke();
			}
			_listStartListener.Clear();
		}

		private void OnDestroy() {
			// When no LuaManager instance exists, the destroy listeners are neither invoked nor
			// cleared.
			if (MonoSingleton<LuaManager>.instance == null) {
				return;
			}

			for (int i = 0, imax = _listDestroyListener.Count; i < imax; ++i) {
				_listDestroyListener[i].Invoke();
			}
			_listDestroyListener.Clear();
		}
	}
}
