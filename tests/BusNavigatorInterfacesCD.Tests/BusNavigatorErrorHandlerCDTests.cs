/*
 * Checks that BusNavigatorErrorHandlerCD forwards each wrapper call to the handler held in its
 * static Errorhandler, by installing a TextErrorHandler over a StringWriter and comparing the
 * lines it prints. xUnit builds a new class instance for every test, so the constructor gives each
 * test a fresh writer and reinstalls the handler, and a null left by another test does not carry
 * over. The Show methods fix the severity and take a dialog format, while the AddToLog methods fix
 * the format and take a severity. A missing handler must give no output and the default answer.
 */
using System.IO;
using ControlDesk.BusNavigatorInterfacesCD;
using Xunit;

namespace BusNavigatorInterfacesCD.Tests
{
    // One class: Errorhandler is static, so these tests must not run in parallel.
    public class BusNavigatorErrorHandlerCDTests
    {
        private readonly StringWriter m_Output = new StringWriter();
        private readonly dSPACE.BusNavigator.Internal.TextErrorHandler m_Handler;

        public BusNavigatorErrorHandlerCDTests()
        {
            m_Handler = new dSPACE.BusNavigator.Internal.TextErrorHandler(m_Output);
            BusNavigatorErrorHandlerCD.Errorhandler = m_Handler;
        }

        private string[] Lines()
        {
            // Splits on the platform newline that WriteLine emits; RemoveEmptyEntries drops the
            // empty piece after the last line, so no output gives an empty array.
            return m_Output.ToString().Split(System.Environment.NewLine, System.StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void ShowWrappersCommitTheirSeverityAndReturnTheAnswer()
        {
            var view = dSPACE.BusNavigator.Internal.DialogFormat.BnTOLOGVIEW;
            // A code with no named member, so the assertion can tell a forwarded Answer from the
            // default 0.
            m_Handler.Answer = (dSPACE.BusNavigator.Internal.DialogResultCode)6;

            BusNavigatorErrorHandlerCD.ShowError((int)ControlDeskErrorID.IDS_FILENOTEXIST_ERROR, view, new[] { "a.sdf", "b.sdf" });
            BusNavigatorErrorHandlerCD.ShowWarning((int)ControlDeskErrorID.IDS_CONF_FILE_MISSING_WARNING, view, new[] { "c.cfg" });
            var answer = BusNavigatorErrorHandlerCD.ShowQuestion((int)ControlDeskErrorID.IDS_SAVEDOCUMENT_CONFIRM, view, new string[0]);
            BusNavigatorErrorHandlerCD.ShowInformation((int)ControlDeskErrorID.IDS_SDFFILELOADED_INFO, view, new[] { "d.sdf" });

            Assert.Equal((dSPACE.BusNavigator.Internal.DialogResultCode)6, answer);
            // Each line is severity, message code, dialog format and a colon, then the parameters
            // joined by ", ". The empty array passed to ShowQuestion leaves its line ending in ":
            // ".
            Assert.Equal(new[]
            {
                "BnERROR 11001 BnTOLOGVIEW: a.sdf, b.sdf",
                "BnWARNING 23004 BnTOLOGVIEW: c.cfg",
                "BnQUESTION 10011 BnTOLOGVIEW: ",
                "BnINFORMATION 10006 BnTOLOGVIEW: d.sdf"
            }, Lines());
        }

        [Fact]
        public void LogMethodsCommitTheirDialogFormat()
        {
            BusNavigatorErrorHandlerCD.AddToLogView((int)ControlDeskErrorID.IDS_DOCSAVE_ERROR, dSPACE.BusNavigator.Internal.Severity.BnERROR, new[] { "x.cdx" });
            BusNavigatorErrorHandlerCD.AddToLogFile((int)ControlDeskErrorID.IDS_APPLOADED_INFO, dSPACE.BusNavigator.Internal.Severity.BnINFORMATION, new[] { "app" });

            Assert.Equal(new[]
            {
                "BnERROR 11005 BnTOLOGVIEW: x.cdx",
                "BnINFORMATION 10007 BnTOLOGFILE: app"
            }, Lines());
        }

        [Fact]
        public void ShowHelpOpensTheHelpTopic()
        {
            BusNavigatorErrorHandlerCD.ShowHelp(42, (int)ControlDeskHelpId.HIDD_SELECTOPEN_CAN_CONFIGURATION_DIALOG);

            Assert.Equal(new[] { "help 2003 for window 42" }, Lines());
        }

        [Fact]
        public void WithoutHandlerMessagesAndHelpAreDropped()
        {
            m_Handler.Answer = (dSPACE.BusNavigator.Internal.DialogResultCode)6;
            // Cleared after the handler is set up, so any line that still appeared would show a
            // call getting past the missing handler.
            BusNavigatorErrorHandlerCD.Errorhandler = null;

            var answer = BusNavigatorErrorHandlerCD.ShowQuestion((int)ControlDeskErrorID.IDS_SAVEDOCUMENT_CONFIRM, dSPACE.BusNavigator.Internal.DialogFormat.BnTOLOGVIEW, new string[0]);
            BusNavigatorErrorHandlerCD.ShowHelp(42, (int)ControlDeskHelpId.HIDD_OPEN_CAN_CONFIGURATION_DIALOG);

            Assert.Equal((dSPACE.BusNavigator.Internal.DialogResultCode)0, answer);
            Assert.Empty(Lines());
        }
    }
}
