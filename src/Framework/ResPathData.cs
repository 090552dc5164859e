/*
 * Maps asset paths to the names of the bundles that contain them; the latest entry for a path
 * wins. Tables can be merged from another instance or from a MessagePack stream, and packed back
 * out.
 */
using UnityEngine;
using System.Collections.Generic;
using MsgPack.Serialization;

namespace Framework {
	public class ResPathData {
		private Dictionary<string, string> _mapName2bundle = new Dictionary<string, string>();

		public Dictionary<string, string> GetAllDatas() {
			return _mapName2bundle;
		}

		public void Add(ResPathData pathData) {
			Dictionary<string, string> mapData = pathData.GetAllDatas();
			foreach (KeyValuePair<string, string> kv in mapData) {
				AddBundleName(kv.Key, kv.Value);
			}
		}

		/// <summary>
		/// An existing path is overwritten, so when tables are merged the one added last decides.
		/// </summary>
		public void AddBundleName(string resPath, string bundleName) {
			if (_mapName2bundle.ContainsKey(resPath)) {
				_mapName2bundle[resPath] = bundleName;
			} else {
				_mapName2bundle.Add(resPath, bundleName);
			}
		}

		/// <summary>
		/// A missing path is logged and returned as an empty string, which LocalCommonResLoader
		/// treats as a failure.
		/// </summary>
		public string GetBundleName(string assetPath) {
			string bundleName;
			if (!_mapName2bundle.TryGetValue(assetPath, out bundleName)) {
				Debug.Log("can not find bundle name, " + assetPath);
				bundleName = string.Empty;
			}
			return bundleName;
		}

		/// <summary>
		/// Scans every value, so the cost grows with the size of the table.
		/// </summary>
		public bool ContainsBundleName(string bundleName) {
			return _mapName2bundle.ContainsValue(bundleName);
		}

		public void Decode(byte[] stream)
		{
			Dictionary<string, string> dict =
				MessagePackSerializer.Get<Dictionary<string, string>>().UnpackSingleObject(stream);

			foreach (KeyValuePair<string, string> kv in dict) {
				string assetPath = kv.Key;
				string bundleName = kv.Value;
				AddBundleName(assetPath, bundleName);
			}
		}

		public byte[] Encode()
		{
			return MessagePackSerializer.Get<Dictionary<string, string>>().PackSingleObject(_mapName2bundle);
		}
	} //class ResPathData
} //namespace Framework
