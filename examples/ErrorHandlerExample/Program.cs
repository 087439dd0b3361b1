/*
 * Sends an error to the log view, a warning to the log file (both with the command-line arguments
 * as parameters) and a help request for window handle 0 through BusNavigatorErrorHandlerCD.
 */
using ControlDesk.BusNavigatorInterfacesCD;

namespace ErrorHandlerExample
{
    public class Program
    {
        static void Main(string[] args)
        {
            // Installed first, so the calls below reach a handler that writes to the console.
            BusNavigatorErrorHandlerCD.Errorhandler = new dSPACE.BusNavigator.Internal.TextErrorHandler(System.Console.Out);
            BusNavigatorErrorHandlerCD.ShowError((int)ControlDeskErrorID.IDS_FILENOTEXIST_ERROR, dSPACE.BusNavigator.Internal.DialogFormat.BnTOLOGVIEW, args);
            BusNavigatorErrorHandlerCD.AddToLogFile((int)ControlDeskErrorID.IDS_CONF_FILE_MISSING_WARNING, dSPACE.BusNavigator.Internal.Severity.BnWARNING, args);
            BusNavigatorErrorHandlerCD.ShowHelp(0, (int)ControlDeskHelpId.HIDD_OPEN_CAN_CONFIGURATION_DIALOG);
        }
    }
}
