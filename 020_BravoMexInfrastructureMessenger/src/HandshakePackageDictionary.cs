/*
 * Thread-safe store of handshake packages grouped by PublicViewId, where several packages can wait
 * under one id. Every method runs under the same lock object. GetLatestHandshakePackage takes out
 * the newest package by TimeStamp and removes it, so a second call returns the next older one.
 * Remove drops a list once it is empty, so no id is left mapped to an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BravoMex.Infrastructure.Messenger.Tokens;

namespace BravoMex.Infrastructure.Messenger
{
    public class HandshakePackageDictionary
    {
        private readonly object _lock;
        private readonly Dictionary<PublicViewId, List<HandshakePackage>> _dictionary;

        public HandshakePackageDictionary()
        {
            _lock = new object();
            _dictionary = new Dictionary<PublicViewId, List<HandshakePackage>>();
        }

        public void Add(PublicViewId publicViewId, HandshakePackage handshakePackage)
        {
            lock(_lock)
            {
                if(!_dictionary.ContainsKey(publicViewId))
                {
                    _dictionary.Add(publicViewId, new List<HandshakePackage>());
                }
                // Duplicates are not checked, so adding one package twice stores it twice.
                _dictionary[publicViewId].Add(handshakePackage);
            }
        }

        public bool Remove(PublicViewId publicViewId, HandshakePackage handshakePackage)
        {
            lock (_lock)
            {
                if (!_dictionary.ContainsKey(publicViewId))
                {
                    return false;
                }
                // List.Remove removes only the first match and returns false if the package is
                // absent; the empty-list cleanup still runs.
                var result = _dictionary[publicViewId].Remove(handshakePackage);
                if(!_dictionary[publicViewId].Any())
                {
                    _dictionary.Remove(publicViewId);
                }
                return result;
            }
        }

        public HandshakePackage GetLatestHandshakePackage(PublicViewId publicViewId)
        {
            lock (_lock)
            {
                if (!_dictionary.ContainsKey(publicViewId))
                {
                    throw new Exception($"Es gibt keine Handshake-Informationen zu {publicViewId}.");
                }
                if (!_dictionary[publicViewId].Any())
                {
                    throw new Exception($"Es liegen nicht genug Handsake-Informationen zu {publicViewId} vor.");
                }
                // Example: packages stamped 10:00 and 10:05 give back the 10:05 one;
                // OrderByDescending is stable, so among equal stamps the first added wins.
                HandshakePackage result = _dictionary[publicViewId].OrderByDescending(h => h.TimeStamp).FirstOrDefault();
                // Remove takes the same lock again, which a Monitor allows on the thread that
                // already holds it.
                Remove(publicViewId, result);
                return result;
            }
        }
    }
}
