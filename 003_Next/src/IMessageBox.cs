/*
 * Open/close contract for a message box.
 */
namespace Next {
    public interface IMessageBox {
        bool IsOpen();
        /// <summary>
        /// Open has no default parameters, so callers pass every text, choice and flag each time.
        /// </summary>
        void Open(string caption, string message,
                  UIMessageBox.Kind kind,
                  UIMessageBox.ClickEventHandler handler,
                  UIMessageBox.Selected defaultSelect,
                  string okText, string yesText, string noText,
                  bool dispTouchScreen);
        void Close();
    }
}
