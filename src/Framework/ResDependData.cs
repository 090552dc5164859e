/*
 * Keeps, for each bundle name, an ordered list of the bundle names it depends on, with no repeats
 * in any list. Entries can be merged from another instance or from a MessagePack stream, and the
 * whole map can be packed back into one. RemoveRedundantDepends trims each list to the
 * dependencies not already reached through one of its other dependencies.
 */
using UnityEngine;
using System.Collections.Generic;
using MsgPack.Serialization;

namespace Framework {
	public class ResDependData {
		private Dictionary<string, List<string>> _mapName2depend = new Dictionary<string, List<string>>();

		/// <summary>
		/// Returns the live map, not a copy, so a caller's changes show up here.
		/// </summary>
		public Dictionary<string, List<string>> GetAllDependData() {
			return _mapName2depend;
		}

		public void Add(ResDependData dependData) {
			Dictionary<string, List<string>> mapData = dependData.GetAllDependData();
			foreach (KeyValuePair<string, List<string>> kv in mapData) {
				AddDepend(kv.Key, kv.Value);
			}
		}

		/// <summary>
		/// Creates the bundle's list on first use; a dependency already listed is skipped.
		/// </summary>
		public void AddDepend(string bundleName, string dependName) {
			List<string> listDepend;

			if (!_mapName2depend.TryGetValue(bundleName, out listDepend)) {
				listDepend = new List<string>();
				_mapName2depend.Add(bundleName, listDepend);
			}

			if (!listDepend.Contains(dependName)) {
				listDepend.Add(dependName);
			}
		}

		public void AddDepend(string bundleName, List<string> listDepend) {
			for (int i = 0, imax = listDepend.Count; i < imax; ++i) {
				AddDepend(bundleName, listDepend[i]);
			}
		}

		/// <summary>
		/// Returns the stored list itself, or null when the bundle has no entry.
		/// </summary>
		public List<string> GetDepends(string bundleName) {
			List<string> listDepend;

			if (_mapName2depend.TryGetValue(bundleName, out listDepend)) {
				return listDepend;
			}

			return null;
		}

		/// <summary>
		/// Only one level is checked. If A lists B and C and B lists C, C is dropped from A; a
		/// dependency reached only through two steps stays. The lists are edited in place, while
		/// the dictionary itself is not changed.
		/// </summary>
		public void RemoveRedundantDepends() {
			List<string> listRedundancyNames = new List<string>();
			foreach (KeyValuePair<string, List<string>> kvp in _mapName2depend) {
				List<string> listNames = kvp.Value;
				for (int i = listNames.Count - 1; i >= 0; --i) {
					List<string> listDepend = GetDepends(listNames[i]);
					if (listDepend != null) {
						for (int j = 0; j < listDepend.Count; ++j) {
							string s = listDepend[j];
							if (listNames.Contains(s)) {
								listRedundancyNames.Add(s);
							}
						}
					}
				}

				// Removal waits until the scan ends so the indices used in the loop above stay
				// valid.
				for (int i = 0; i < listRedundancyNames.Count; ++i) {
					listNames.Remove(listRedundancyNames[i]);
				}
				listRedundancyNames.RemoveRange(0, listRedundancyNames.Count);
			}
		}

		/// <summary>
		/// The decoded entries are merged into the current map rather than replacing it.
		/// </summary>
		public void Decode(byte[] stream)
		{
			Dictionary<string, List<string>> dict =
				MessagePackSerializer.Get<Dictionary<string, List<string>>>().UnpackSingleObject(stream);

			foreach (KeyValuePair<string, List<string>> kv in dict) {
				string bundleName = kv.Key;
				List<string> listName = kv.Value;

				for (int i = 0; i < listName.Count; ++i) {
					AddDepend(bundleName, listName[i]);
				}
			}
		}

		public byte[] Encode()
		{
			return MessagePackSerializer.Get<Dictionary<string, List<string>>>().PackSingleObject(_mapName2depend);
		}
	} //class ResDependData
} //namespace Framework
