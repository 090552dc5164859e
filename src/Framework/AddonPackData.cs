/*
 * Tracks add-on packs as a map from key to version string, plus a list that keeps keys in the
 * order they were first added. Add and Decode both write through AddPack, so an existing key gets
 * its version overwritten and is never listed twice. ContainsPack decides whether the stored
 * version is at least the requested one, comparing as integers except for a length rule around
 * nine-character versions. Encode packs only the dictionary with MessagePack, so after Decode the
 * list order follows the unpacked dictionary's enumeration.
 */
using System;
using System.Collections.Generic;
using MsgPack.Serialization;

namespace Framework
{
    public class AddonPackData
    {
        private Dictionary<string, string> _mapKey2version = new Dictionary<string, string>();
        private List<string> _listKey = new List<string>();

        /// <summary>
        /// Returns the live dictionary rather than a copy, so edits through it skip the key list
        /// and can leave the two out of step.
        /// </summary>
        public Dictionary<string, string> GetAllPackData()
        {
            return _mapKey2version;
        }
        
        public List<string> GetAllPackageKey()
        {
            return _listKey;
        }

        public void Add(AddonPackData addonPackagesData)
        {
            foreach (var pair in addonPackagesData.GetAllPackData())
            {
                AddPack(pair.Key, pair.Value);
            }
        }
        
        /// <summary>
        /// A new key goes to the end of the list; a repeated key only gets a new version and keeps
        /// its list position.
        /// </summary>
        public void AddPack(string key, string version)
        {
            if (!_mapKey2version.ContainsKey(key))
            {
                _mapKey2version.Add(key, version);
                _listKey.Add(key);
            }
            else
            {
                _mapKey2version[key] = version;
            }
        }

        public void RemovePack(string key)
        {
            _mapKey2version.Remove(key);
            _listKey.Remove(key);
        }

        /// <summary>
        /// A missing key gives false, and a null or empty requested version gives true for any
        /// stored key.
        /// </summary>
        public bool ContainsPack(string key, string version)
        {
            if (!_mapKey2version.ContainsKey(key))
            {
                return false;
            }
            string localPackVersion = _mapKey2version[key];
            if (string.IsNullOrEmpty(version))
            {
                return true;
            }
            //兼容老版本
            if (localPackVersion.Length != version.Length)
            {
                // When lengths differ, a nine-character local version always wins and a
                // nine-character requested version always loses: local "123456789" against "12" is
                // true, local "12" against "123456789" is false.
                if (localPackVersion.Length == 9)
                {
                    return true;
                }
                if (version.Length == 9)
                {
                    return false;
                }
            }
            // Other lengths compare numerically, so local "15" against "120" gives 15 >= 120,
            // false; Convert.ToInt32 throws on non-numeric text or values above int.MaxValue.
            int localVersionCode = Convert.ToInt32(localPackVersion);
            int checkVersionCode = Convert.ToInt32(version);
            return localVersionCode >= checkVersionCode;
        }

        public void Decode(byte[] stream)
        {
            var unpacker = MessagePackSerializer.Get<Dictionary<string, string>>().UnpackSingleObject(stream);
            foreach (var pair in unpacker)
            {
                AddPack(pair.Key, pair.Value);
            }
        }

        public byte[] Encode()
        {
            return MessagePackSerializer.Get<Dictionary<string, string>>().PackSingleObject(_mapKey2version);
        }
    }
}
