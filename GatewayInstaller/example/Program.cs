using System;
using System.Collections;
using System.Configuration.Install;

namespace GatewayInstaller.Example
{
    /// <summary>
    /// Does the installer tool's part: passes KEY=VALUE arguments to the installer as its
    /// parameters (values keep their case), installs and commits, and rolls back on an error.
    /// </summary>
    public class Program
    {
        public static int Main(string[] args)
        {
            var installer = new global::GatewayInstaller.GatewayInstaller();
            installer.Context = new InstallContext();
            foreach (var arg in args)
            {
                int split = arg.IndexOf('=');
                if (split <= 0)
                {
                    Console.Error.WriteLine("Expected KEY=VALUE, got: " + arg);
                    return 1;
                }
                installer.Context.Parameters[arg.Substring(0, split)] = arg.Substring(split + 1);
            }

            var state = new Hashtable();
            try
            {
                installer.Install(state);
                installer.Commit(state);
            }
            catch (Exception ex)
            {
                installer.Rollback(state);
                Console.Error.WriteLine(ex.Message);
                return 1;
            }
            return 0;
        }
    }
}
