/*
 * Keeps a list of distinct callbacks per key and hands out copies of its keys and callbacks, so
 * callers can iterate while others register or unregister.
 */
using System.Collections.Generic;
using System.Linq;

namespace PlatformTools.Core
{
    /// <summary>
    /// Holds the callbacks that a manager answers, each registered once under its key.
    /// </summary>
    internal class CallbackRegistry<TKey, TCallback>
    {
        private readonly Dictionary<TKey, List<TCallback>> _callbacks = new();

        public List<TKey> Keys => _callbacks.Keys.ToList();

        public void Register(TKey key, TCallback callback)
        {
            if (!_callbacks.TryGetValue(key, out var callbacks))
            {
                _callbacks[key] = callbacks = new List<TCallback>();
            }

            // Delegates compare by target and method, so registering the same handler twice keeps
            // one entry.
            if (!callbacks.Contains(callback))
            {
                callbacks.Add(callback);
            }
        }

        public void Unregister(TKey key, TCallback callback)
        {
            // An emptied key is dropped, so periodic passes over Keys stop visiting it; an unknown
            // key or callback changes nothing.
            if (_callbacks.TryGetValue(key, out var callbacks) && callbacks.Remove(callback) && callbacks.Count == 0)
            {
                _callbacks.Remove(key);
            }
        }

        public TCallback[] Get(TKey key)
        {
            return _callbacks.TryGetValue(key, out var callbacks) ? callbacks.ToArray() : new TCallback[0];
        }
    }
}
