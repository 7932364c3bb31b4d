/*
 * Routes game messages to listeners by the message's exact runtime type. AddListener wraps each
 * typed delegate in a GameMessage delegate that casts back to T, remembers the wrapper in
 * sMessageLookups under the original delegate, and chains it into sMessages under typeof(T).
 * Removal uses that lookup to find the same wrapper again. Broadcast calls the chain for
 * msg.GetType() only, so a listener on a base type gets nothing for subclass messages.
 */
using System;

using System.Collections.Generic;

using UnityEngine;

using UnityEngine.Events;

namespace ProjectLingo {

	public static class GameMessageManager {
		private static readonly Dictionary<Type, UnityAction<GameMessage>> sMessages = new Dictionary<Type, UnityAction<GameMessage>>();

		private static readonly Dictionary<Delegate, UnityAction<GameMessage>> sMessageLookups = new Dictionary<Delegate, UnityAction<GameMessage>>();

		public static void AddListener<T>(UnityAction<T> listener) where T : GameMessage {
			if (!sMessageLookups.ContainsKey(listener)) {
				// The cast cannot fail through Broadcast, because the chain is picked by the
				// message's exact type.
				UnityAction<GameMessage> wrapper = delegate (GameMessage newGameMessage) {
					listener((T)newGameMessage);
				};
				sMessageLookups[listener] = wrapper;
				if (sMessages.TryGetValue(typeof(T), out var chain)) {
					sMessages[typeof(T)] = (UnityAction<GameMessage>)Delegate.Combine(chain, wrapper);
				}
				else {
					sMessages[typeof(T)] = wrapper;
				}
			}
		}

		/// <summary>
		/// Does nothing if the delegate was never added. The lookup entry is removed too, so the
		/// same delegate can be added again afterwards.
		/// </summary>
		public static void removeListener<T>(UnityAction<T> listener) where T : GameMessage {
			UnityAction<GameMessage> wrapper;
			if (sMessageLookups.TryGetValue(listener, out wrapper) && sMessages.TryGetValue(typeof(T), out var chain)) {
				sMessageLookups.Remove(listener);
				chain = (UnityAction<GameMessage>)Delegate.Remove(chain, wrapper);
				sMessages[typeof(T)] = chain;
				// Delegate.Remove yields null once the last wrapper is gone, so the type entry is
				// dropped rather than kept as null.
				if (sMessages[typeof(T)] == null) {
					sMessages.Remove(typeof(T));
				}
			}
		}

		public static void RemoveAllListenersForType<T>() where T : GameMessage {
			if (sMessages.TryGetValue(typeof(T), out var chain)) {
				Delegate[] invocationList = chain.GetInvocationList();
				List<Delegate> keys = new List<Delegate>();
				foreach (KeyValuePair<Delegate, UnityAction<GameMessage>> lookup in sMessageLookups) {
					// A lookup entry belongs to this type when its wrapper appears in the chain's
					// invocation list.
					if (Array.IndexOf(invocationList, lookup.Value) >= 0) {
						keys.Add(lookup.Key);
					}
				}
				for (int i = 0; i < keys.Count; i++) {
					sMessageLookups.Remove(keys[i]);
				}
			}
			sMessages.Remove(typeof(T));
		}

		public static void Broadcast(GameMessage msg) {
			if (sMessages.TryGetValue(msg.GetType(), out var handlers)) {
				handlers(msg);
			}
		}

		public static void Clear() {
			sMessages.Clear();
			sMessageLookups.Clear();
		}
	}
}
