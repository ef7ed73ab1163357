/*
 * Contract for a web view window with open, close and back callbacks, plus its screen margins.
 */
using UnityEngine;

namespace Next {
	public interface IWebViewWindow {
		bool IsOpen();
		void Open(System.Action onOpened, System.Action<bool> close, System.Action onClickBack);
		void Close(System.Action onClosed);
		Vector4 GetMargins();
	}
}
