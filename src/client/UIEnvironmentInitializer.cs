/*
 * Lazily creates one shared initializer. Constructing it installs a WinExplorerClientUIProvider as
 * the current client UI provider, unless one is already installed.
 */
using com.ibm.team.foundation.core.explorer.client;
using com.ibm.team.foundation.ui.client;
namespace com.ibm.team.foundation.ui.explorer.client
{
    public class UIEnvironmentInitializer : CoreEnvironmentInitializer
    {
        //
        // Singleton instance of the environment initializer
        //
        private static object LockInstance = new object();
        private static UIEnvironmentInitializer instance = null;

        /// <summary>
        /// Instance of the UIEnvironmentInitializer
        /// </summary>
        public static UIEnvironmentInitializer Instance
        {
            get
            {
                // The lock makes the null check and the creation one step, so concurrent first
                // calls build a single instance.
                lock (LockInstance)
                {
                    if (null == instance)
                    {
                        instance = new UIEnvironmentInitializer();
                    }
                    return instance;
                }
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        protected UIEnvironmentInitializer()
        {
            // Monitor locks are reentrant, so taking the lock that Instance already holds does not
            // block. The base constructor has already run by this point.
            lock (LockInstance)
            {
                if (!(ClientUIEnvironment.CurrentClientUIProvider is WinExplorerClientUIProvider))
                {
                    ClientUIEnvironment.CurrentClientUIProvider = new WinExplorerClientUIProvider();
                }
            }
        }

    }
}
