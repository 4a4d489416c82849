/*
 * The text that a message dialog shows.
 */
namespace com.ibm.team.foundation.ui.dialogs
{
    public class MessageDetails
    {
        public MessageDetails(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }
}
