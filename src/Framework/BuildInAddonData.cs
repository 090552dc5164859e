/*
 * Maps each key to a list of resource paths and round-trips the whole map through MessagePack.
 * GetListResPath creates and stores an empty list for an unknown key, so a plain read adds that
 * key to what Encode writes. Decode appends through AddResPath, so decoding twice into one
 * instance lists every path twice.
 */
using System.Collections.Generic;
using MsgPack.Serialization;

namespace Framework
{
    public class BuildInAddonData
    {
        private Dictionary<string, List<string>> _mapKey2listResPath = new Dictionary<string, List<string>>();

        public void AddResPath(string key, string resPath)
        {
            List<string> listResPath;
            if (!_mapKey2listResPath.TryGetValue(key, out listResPath))
            {
                listResPath = new List<string>();
                _mapKey2listResPath.Add(key, listResPath);
            }
            
            // Duplicates are kept; adding one path twice lists it twice.
            listResPath.Add(resPath);
        }

        public List<string> GetListResPath(string key)
        {
            
            List<string> listResPath;
            if (!_mapKey2listResPath.TryGetValue(key, out listResPath))
            {
                listResPath = new List<string>();
                _mapKey2listResPath.Add(key, listResPath);
            }
            return listResPath;
        }
        
        public Dictionary<string, List<string>> GetAllListResPath()
        {
            return _mapKey2listResPath;
        }

        public void Decode(byte[] stream)
        {
            var unpacker = MessagePackSerializer.Get<Dictionary<string, List<string>>>().UnpackSingleObject(stream);
            foreach (var pair in unpacker)
            {
                List<string> resPaths = pair.Value;
                // Each unpacked path goes through AddResPath, so it joins any list already stored
                // under the key.
                int count = resPaths.Count;
                for (int i = 0; i < count; i++)
                {
                    AddResPath(pair.Key, resPaths[i]);
                }
            }
        }

        public byte[] Encode()
        {
            return MessagePackSerializer.Get<Dictionary<string, List<string>>>().PackSingleObject(_mapKey2listResPath);
        }
    }
}
