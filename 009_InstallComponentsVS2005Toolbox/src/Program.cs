/*
 * Parses the command line, then installs or removes Visual Studio toolbox items on a separate STA
 * thread and returns the outcome as the exit code. args[0] names a VSVersion, args[1] is -u or -i,
 * args[2] is the tab name, and with -i the rest are file/name pairs. Main waits for the worker,
 * forces garbage collection to release COM objects, then returns 0 or a negative code.
 */
#region Using Directives

using System;
using System.Threading;
using System.Collections.Specialized;

#endregion

namespace InstallComponentsVS2005Toolbox
{
    internal enum VSVersion
    {
        VS2005 = 0,
        VS2008 = 1
    }

    class Program
    {
        static int Main(string[] args)
        {
            // Too few arguments and an unknown switch both return -1.
            if (args.Length < 3)
                return -1;
            else
            {
                string versionText = args[0];
                if (string.IsNullOrEmpty(versionText))
                    return -2;
                VSVersion vsVersion;
                try
                {
                    // Parsing is case-sensitive, and numeric text such as "1" also parses and
                    // selects VS2008; an unmatched name throws ArgumentException, returned as -2.
                    vsVersion = (VSVersion)Enum.Parse(typeof(VSVersion), versionText);
                }
                catch (ArgumentException)
                {
                    return -2;
                }
                
                string tabName = args[2];
                VSToolBoxInstaller installer = new VSToolBoxInstaller(tabName, vsVersion);
                Thread thread;
                // Set only by the worker when its call throws; 0 covers both success and an early
                // return inside the installer.
                int result = 0;
                if(args.Length == 3 && args[1] == "-u")
                {
                    thread = new Thread(delegate()
                    {
                        try
                        {
                            installer.UninstallControl();
                        }
                        catch (Exception)
                        {
                            result = -5;
                        }
                    });
                    // Driving Visual Studio through COM with a message filter needs a
                    // single-threaded apartment.
                    thread.SetApartmentState(ApartmentState.STA);
                }
                else if (args.Length > 3 && args[1] == "-i")
                {
                    StringDictionary list = new StringDictionary();                    

                    int i;
                    // Example: with seven arguments i visits 3 and 5, giving two pairs; with six,
                    // i reaches 5 and the missing name returns -3.
                    for (i = 3; i < args.Length; i += 2)
                    {
                        string file = args[i];
                        if(i + 1 == args.Length)
                            return -3;
                        string name = args[i + 1];
                        // StringDictionary lowercases keys and throws on a repeated file.
                        list.Add(file, name);
                    }

                    thread = new Thread(delegate()
                    {
                        try
                        {
                            installer.InstallControls(list);
                        }
                        catch (Exception)
                        {
                            result = -5;
                        }
                    });
                    thread.SetApartmentState(ApartmentState.STA);
                }
                else
                {
                    return -1;
                }

                thread.Start();

                // Polls every 100 ms until the worker finishes.
                while (thread.IsAlive)
                {
                    Thread.Sleep(100);
                }

                // Release COM Resources for the Solution used to obtain the Controls
                GC.Collect();
                GC.WaitForPendingFinalizers();

                return result;                
            }
        }

    }
}
