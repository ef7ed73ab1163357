using Model;
using Model.Master;
using RealtimeCommunication.MessageModels;

namespace Network
{
    /// <summary>
    /// How ErrorHandlerHelper reads an error info: its action uses the codes of SvErrorActionCode
    /// (neglect, popup only, relogin), and its message is shown when it has one, else its id.
    /// </summary>
    public static class ErrorInfoExtensions
    {
        public static bool ActionIsNeglect(this ErrorInfo errorInfo)
        {
            return errorInfo.Action == (long)SvErrorActionCode.SvErrorActionNeglect;
        }

        public static bool ActionIsPopupOnly(this ErrorInfo errorInfo)
        {
            return errorInfo.Action == (long)SvErrorActionCode.SvErrorActionPopupOnly;
        }

        public static bool ActionIsRelogin(this ErrorInfo errorInfo)
        {
            return errorInfo.Action == (long)SvErrorActionCode.SvErrorActionRelogin;
        }

        public static bool UsingMsg(this ErrorInfo errorInfo)
        {
            return !string.IsNullOrEmpty(errorInfo.Msg);
        }

        /// <summary>The error info a row of the result_code master stands for.</summary>
        public static ErrorInfo ToErrorInfo(this ParsedResultCode resultCode)
        {
            return new ErrorInfo
            {
                Id = resultCode.ResultCodeData,
                Msg = resultCode.DisplayMessage,
                Action = resultCode.Action
            };
        }
    }
}
