/*
 * Holds the client UI provider that the running program installed.
 */
namespace com.ibm.team.foundation.ui.client
{
    public static class ClientUIEnvironment
    {
        public static IClientUIProvider CurrentClientUIProvider { get; set; }
    }
}
