/*
 * Runs WWW requests one at a time, in the order they were queued. Each Request overload wraps its
 * arguments in an Item that waits to build its WWW until its turn comes. It appends the Item to a
 * shared linked list and returns it as an IItem for polling. One coroutine, started when the list
 * goes from empty to one entry, starts the head item and waits until that item is Done or has left
 * the list. Disposing an item removes it from the list and disposes its WWW, which also lets the
 * coroutine move on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
namespace Network
{
	static class RequestQueue
	{
		/// <summary>
		/// Both the coroutine and Item.Dispose change this list: the coroutine reads the head, and
		/// Dispose removes entries.
		/// </summary>
		static readonly LinkedList<Item> queue = new LinkedList<Item>();
		
		public enum Status {
			Wait,
			Upload,
			Download,
			Done,
		}
		public interface IItem : IDisposable {
			AssetBundle AssetBundle { get; }
			AudioClip AudioClip { get; }
			byte[] Bytes { get; }
			int BytesDownloaded { get; }
			string Error { get; }
			bool IsDone { get; }
			float Progress { get;}
			Dictionary<string, string> ResponseHeaders { get;}
			int Size { get; }
			string Text { get;}
			Texture2D Texture { get;}
			Texture2D TextureNonReadable { get; }
			float UploadProgress { get;}
			string Url { get;}
			Status Status { get;}
		}
		
		class Item : IDisposable , IItem
		{
			/// <summary>
			/// Stays null until Start runs. Before then, the IItem getters return null, 0 or empty
			/// strings.
			/// </summary>
			public WWW Www;
			private Func<WWW> createWWW;
			private bool disposedValue;
			
			AssetBundle IItem.AssetBundle { get { return Www != null ? Www.assetBundle : null; } }
			AudioClip IItem.AudioClip { get { return Www != null ? Www.audioClip : null; } }
			byte[] IItem.Bytes { get { return Www != null ? Www.bytes : null; } }
			int IItem.BytesDownloaded { get { return Www != null ? Www.bytesDownloaded : 0; } }
			/// <summary>
			/// Gives an empty string rather than null while no WWW exists, so callers can test it
			/// with IsNullOrEmpty.
			/// </summary>
			string IItem.Error { get { return Www != null ? Www.error : string.Empty; } }
			bool IItem.IsDone { get { return Status == Status.Done; } }
			float IItem.Progress { get { return Www != null ? Www.progress : 0f; } }
			Dictionary<string, string> IItem.ResponseHeaders { get { return Www != null ? Www.responseHeaders : null; } }
			int IItem.Size { get { return Www != null ? Www.size : 0; } }
			string IItem.Text { get { return Www != null ? Www.text : string.Empty; } }
			Texture2D IItem.Texture { get { return Www != null ? Www.texture : null; } }
			Texture2D IItem.TextureNonReadable { get { return Www != null ? Www.textureNonReadable : null; } }
			float IItem.UploadProgress { get { return (Www != null) ? Www.uploadProgress : 0f; } }
			string IItem.Url { get { return Www != null ? Www.url : string.Empty; } }
			void IDisposable.Dispose() {
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			
			public Item(string Url) {
				createWWW = () => new WWW(Url);
			}
			public Item(string Url, byte[] PostData) {
				createWWW = () => new WWW(Url, PostData);
			}
			public Item(string Url, WWWForm Form) {
				createWWW = () => new WWW(Url, Form);
			}
			public Item(string Url, byte[] PostData, Dictionary<string, string> Headers) {
				createWWW = () => new WWW(Url, PostData, Headers);
			}
			/// <summary>
			/// With no WWW yet and a pending factory, the status is Wait. With no WWW and no
			/// factory (after Dispose), it is Done. Once a WWW exists, the status is Done when it
			/// has finished, Upload while uploadProgress is below 1, and Download otherwise.
			/// </summary>
			public RequestQueue.Status Status
			{
				get
				{
					if (Www != null) {
						if (Www.isDone) { return Status.Done; }
						if (Www.uploadProgress < 1) { return Status.Upload; }
						return Status.Download;
					}
					else {
						if (createWWW != null) { return Status.Wait; }
						else { return Status.Done; }
					}
				}
			}
			
			protected virtual void Dispose(bool disposing) {
				if (!disposedValue) {
					if (disposing) {
						createWWW = null;
					}
					// When this entry is the head being watched, removing it makes item.List
					// differ from queue, which ends Processing's inner loop.
					if (queue != null && queue.Remove(this)) {
						
					}
					if (Www != null) { Www.Dispose(); Www = null; }
					disposedValue = true;
				}
			}
			~Item() {
				Dispose(false);
			}
			
			public void Start() {
				// The factory is cleared after one use, so a second Start call does nothing.
				if (createWWW != null) { Www = createWWW(); createWWW = null; }
			}
		}
		
		public static IItem Request(string Url) {
			var item = new Item(Url);
			Enqueue(item);
			return item;
		}
		
		public static IItem Request(string Url, byte[] PostData) {
			var item = new Item(Url, PostData);
			Enqueue(item);
			return item;
		}
		
		public static IItem Request(string Url, WWWForm Form) {
			var item = new Item(Url, Form);
			Enqueue(item);
			return item;
		}
		public static IItem Request(string Url, byte[] PostData, Dictionary<string, string> Headers) {
			var item = new Item(Url, PostData, Headers);
			Enqueue(item);
			return item;
		}
		
		static void Enqueue(Item Item) {
			queue.AddLast(Item);
			// A count of 1 after the add means the list was empty and no coroutine was running.
			// Otherwise the running coroutine will reach this item.
			if (queue.Count <= 1) {
				Utils.CoroutinesProcessor.Add(Processing());
			}
		}
		static System.Collections.IEnumerator Processing() {
			while (queue.Count > 0) {
				LinkedListNode<Item> item = queue.First;
				item.Value.Start();
				// Exits when the item reaches Done or when Dispose has taken it out of the list,
				// whichever comes first.
				while(item.List == queue) {
					if (item.Value.Status  == Status.Done) {
						queue.Remove(item);
						break;
					}
					yield return null;
				}
			}
		}
	}
	
}
