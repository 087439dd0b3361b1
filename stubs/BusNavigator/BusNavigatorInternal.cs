// Stand-in for the Bus Navigator's internal error-handling API (the host is not available here).
// Only the members that BusNavigatorInterfacesCD uses; TextErrorHandler writes each message as a line of text.
namespace dSPACE.BusNavigator.Internal
{
    /// <summary>
    /// CreateMessage hands out a blank BnError; CommitMessage prints the fields of the one it
    /// receives and returns Answer, which is 0 until set, a code with no named value since
    /// DialogResultCode declares no members.
    /// </summary>
    public enum Severity
    {
        BnERROR,
        BnWARNING,
        BnQUESTION,
        BnINFORMATION
    }

    public enum DialogFormat
    {
        BnTOLOGVIEW,
        BnTOLOGFILE
    }

    public enum DialogResultCode
    {
    }

    public interface IBnError
    {
        int MessageCode { get; set; }
        DialogFormat DialogInfo { get; set; }
        Severity Severity { get; set; }
        string[] MessageParameter { get; set; }
    }

    public class BnError : IBnError
    {
        public int MessageCode { get; set; }
        public DialogFormat DialogInfo { get; set; }
        public Severity Severity { get; set; }
        public string[] MessageParameter { get; set; }
    }

    public interface IBnErrorHandler
    {
        IBnError CreateMessage();
        DialogResultCode CommitMessage(IBnError error);
        void OpenHelp(int windowHandle, int helpId);
    }

    public class TextErrorHandler : IBnErrorHandler
    {
        private readonly System.IO.TextWriter m_Writer;

        public TextErrorHandler(System.IO.TextWriter writer)
        {
            m_Writer = writer;
        }

        public DialogResultCode Answer { get; set; }

        public IBnError CreateMessage()
        {
            return new BnError();
        }

        public DialogResultCode CommitMessage(IBnError error)
        {
            m_Writer.WriteLine("{0} {1} {2}: {3}", error.Severity, error.MessageCode, error.DialogInfo, string.Join(", ", error.MessageParameter));
            return Answer;
        }

        public void OpenHelp(int windowHandle, int helpId)
        {
            m_Writer.WriteLine("help {0} for window {1}", helpId, windowHandle);
        }
    }
}
