/*
 * Routes BusNavigator messages and help requests through one static error handler that the host
 * assigns through the Errorhandler property. Each severity or log helper funnels into Show, which
 * asks the handler for a new message, fills in its code, format, severity and parameters, and
 * commits it. The handler's commit result is passed back to the caller. Until a handler is set,
 * messages are dropped, Show returns result code 0, and help requests do nothing.
 */
namespace ControlDesk.BusNavigatorInterfacesCD
{
    public class BusNavigatorErrorHandlerCD
    {
        /// <summary>
        /// Shared by all callers of this class; it stays null until the host sets it.
        /// </summary>
        private static dSPACE.BusNavigator.Internal.IBnErrorHandler m_Errorhandler;

        public static dSPACE.BusNavigator.Internal.IBnErrorHandler Errorhandler {
            get { return m_Errorhandler; }
            set { m_Errorhandler = value; }
        }

        public static dSPACE.BusNavigator.Internal.DialogResultCode Show(int messageCode, dSPACE.BusNavigator.Internal.Severity severity, dSPACE.BusNavigator.Internal.DialogFormat dlgFormat, string[] messageParameter)
        {            
            // Zero is the result callers receive when no handler is installed, so they cannot tell
            // a dropped message from a committed one by this path alone.
            dSPACE.BusNavigator.Internal.DialogResultCode dlgResCode = 0;
            if (m_Errorhandler != null)
            {
                // The message object comes from the handler itself, and all four fields are filled
                // in before it is committed.
                dSPACE.BusNavigator.Internal.IBnError cdError = m_Errorhandler.CreateMessage();
                cdError.MessageCode = messageCode;
                cdError.DialogInfo = dlgFormat;
                cdError.Severity = severity;
                cdError.MessageParameter = messageParameter;

                // Commit the message.
                dlgResCode = m_Errorhandler.CommitMessage(cdError);
            }
            return dlgResCode;
        }

        //Error
        public static dSPACE.BusNavigator.Internal.DialogResultCode ShowError(int messageCode, dSPACE.BusNavigator.Internal.DialogFormat dlgFormat, string[] messageParameter)
        {
            return Show(messageCode, dSPACE.BusNavigator.Internal.Severity.BnERROR, dlgFormat, messageParameter);
        }

        //Warning
        public static dSPACE.BusNavigator.Internal.DialogResultCode ShowWarning(int messageCode, dSPACE.BusNavigator.Internal.DialogFormat dlgFormat, string[] messageParameter)
        {
            return Show(messageCode, dSPACE.BusNavigator.Internal.Severity.BnWARNING, dlgFormat, messageParameter);
        }

        //Question
        public static dSPACE.BusNavigator.Internal.DialogResultCode ShowQuestion(int messageCode, dSPACE.BusNavigator.Internal.DialogFormat dlgFormat, string[] messageParameter)
        {
	        return Show(messageCode, dSPACE.BusNavigator.Internal.Severity.BnQUESTION, dlgFormat, messageParameter);			
        }

         //Information
        public static dSPACE.BusNavigator.Internal.DialogResultCode ShowInformation(int messageCode, dSPACE.BusNavigator.Internal.DialogFormat dlgFormat, string[] messageParameter)
        {
            return Show(messageCode, dSPACE.BusNavigator.Internal.Severity.BnINFORMATION, dlgFormat, messageParameter);
        }

        /// <summary>
        /// Fixes the format to the log view, while the caller chooses the severity.
        /// </summary>
        public static dSPACE.BusNavigator.Internal.DialogResultCode AddToLogView(int messageCode, dSPACE.BusNavigator.Internal.Severity severity, string[] messageParameter)
        {
            return Show(messageCode, severity, dSPACE.BusNavigator.Internal.DialogFormat.BnTOLOGVIEW, messageParameter);
        }

        /// <summary>
        /// Same as AddToLogView, but the format targets the log file instead.
        /// </summary>
        public static dSPACE.BusNavigator.Internal.DialogResultCode AddToLogFile(int messageCode, dSPACE.BusNavigator.Internal.Severity severity, string[] messageParameter)
        {
            return Show(messageCode, severity, dSPACE.BusNavigator.Internal.DialogFormat.BnTOLOGFILE, messageParameter);
        }

        /// <summary>
        /// Does nothing when no handler is set; the window handle is passed on as a plain int.
        /// </summary>
        public static void ShowHelp(int windowHandle, int helpId)
        {
            if (m_Errorhandler != null)
            {
                m_Errorhandler.OpenHelp(windowHandle, helpId);
            }
        }
    }
}
