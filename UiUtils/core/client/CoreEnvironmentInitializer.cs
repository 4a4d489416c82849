/*
 * Base of the environment initializers. A derived initializer installs the client's providers in
 * its own constructor.
 */
namespace com.ibm.team.foundation.core.explorer.client
{
    public class CoreEnvironmentInitializer
    {
        protected CoreEnvironmentInitializer()
        {
        }
    }
}
