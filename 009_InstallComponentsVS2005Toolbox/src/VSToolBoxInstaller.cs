/*
 * Drives a Visual Studio 2005 or 2008 instance through COM automation to add or remove a named
 * toolbox tab and its items. Each public operation creates a new DTE from the version's ProgID and
 * registers this object as the thread's COM message filter, so calls rejected while the IDE is
 * busy are retried. It then works on the toolbox window, releases the DTE and revokes the filter.
 * Installing first opens a throwaway C# Windows application project in a temporary folder and
 * closes that solution unsaved afterwards.
 */
#region Using directives

using System;
using EnvDTE;
using EnvDTE80;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using EnvDTE90;
using System.IO;

#endregion

namespace InstallComponentsVS2005Toolbox
{
    /// <summary>
    /// The COM IMessageFilter interface, declared by its fixed IID; PreserveSig makes each method
    /// return its int status directly rather than raising an exception.
    /// </summary>
    [ComImport(), Guid("00000016-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    interface IOleMessageFilter
    {
        [PreserveSig]
        int HandleInComingCall(int dwCallType, IntPtr hTaskCaller, int dwTickCount, IntPtr lpInterfaceInfo);
        [PreserveSig]
        int RetryRejectedCall(IntPtr hTaskCallee, int dwTickCount, int dwRejectType);
        [PreserveSig]
        int MessagePending(IntPtr hTaskCallee, int dwTickCount, int dwPendingType);
    }

    internal sealed class VSToolBoxInstaller : IOleMessageFilter
    {
        /// <summary>
        /// Matched case-sensitively under the current culture against existing tab names.
        /// </summary>
        string _tabName;
        /// <summary>
        /// Picks the ProgID: DTE.8.0 for VS2005, otherwise DTE.9.0.
        /// </summary>
        VSVersion _vsVersion;
        [System.Runtime.InteropServices.DllImport("ole32.dll")]
        private static extern int CoRegisterMessageFilter(IOleMessageFilter newFilter, out IOleMessageFilter oldFilter);
        
        public VSToolBoxInstaller(string tabName, VSVersion vsVersion)
        {
            _tabName = tabName;
            _vsVersion = vsVersion;
        }

        /// <summary>
        /// Adds a C# WindowsApplication project named dummyproj to the DTE's solution; this variant
        /// reaches the template through Solution2, the VS2008 one through Solution3.
        /// </summary>
        private void AddNewProjectVS2005(DTE dte)
        {
            // GetRandomFileName gives a unique name without creating a file; the solution folder
            // is that name under the temp path.
            string name = System.IO.Path.GetFileNameWithoutExtension(System.IO.Path.GetRandomFileName());
            // GetTempPath ends in a separator, so plain concatenation gives a folder inside the
            // temp directory.
            string tempSolutionPath = string.Format("{0}{1}", System.IO.Path.GetTempPath(), name);

            Solution2 sln = dte.Solution as Solution2;
            string projectTemplate = sln.GetProjectTemplate("WindowsApplication.zip", "CSharp");

            sln.AddFromTemplate(projectTemplate, tempSolutionPath, "dummyproj", false);
        }

        private void AddNewProjectVS2008(DTE dte)
        {
            string name = System.IO.Path.GetFileNameWithoutExtension(System.IO.Path.GetRandomFileName());
            string tempSolutionPath = string.Format("{0}{1}", System.IO.Path.GetTempPath(), name);

            Solution3 sln = dte.Solution as Solution3;
            string projectTemplate = sln.GetProjectTemplate("WindowsApplication.zip", "CSharp");

            sln.AddFromTemplate(projectTemplate, tempSolutionPath, "dummyproj", false);
        }     

        public void InstallControls(StringDictionary controlsInfo)
        {
            string progID = _vsVersion == VSVersion.VS2005 ? "VisualStudio.DTE.8.0" : "VisualStudio.DTE.9.0";
            Type type = Type.GetTypeFromProgID(progID);

            // If that Visual Studio version is not registered, the method returns quietly and the
            // program exits with 0.
            if (type == null)
                return;

            DTE dte = (DTE)Activator.CreateInstance(type, true);
            // Registered before any further calls, so calls the starting IDE rejects go through
            // RetryRejectedCall.
            Register();
            if (_vsVersion == VSVersion.VS2005)
                AddNewProjectVS2005(dte);
            else if (_vsVersion == VSVersion.VS2008)
                AddNewProjectVS2008(dte);

            Window wnd = dte.Windows.Item(EnvDTE.Constants.vsWindowKindToolbox);
            ToolBox tlbox = (ToolBox)wnd.Object;
            ToolBoxTab tab = null;

            // The first exactly matching tab is reused; otherwise a new tab is added.
            foreach (ToolBoxTab t in tlbox.ToolBoxTabs)
            {
                if (string.Compare(t.Name, _tabName, StringComparison.CurrentCulture) == 0)
                {
                    tab = t;
                    break;
                }
            }

            if (tab == null)
            {
                tab = tlbox.ToolBoxTabs.Add(_tabName);
            }

            tab.Activate();

            // Each entry's key and value become the first two arguments of ToolBoxItems.Add, in
            // .NET component format.
            foreach (string file in controlsInfo.Keys)
            {
                string name = controlsInfo[file];
                tab.ToolBoxItems.Add(file, name, vsToolBoxItemFormat.vsToolBoxItemFormatDotNETComponent);
            }

            // Closes the temporary solution without saving; its folder stays on disk.
            dte.Solution.Close(false);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(dte);
            Revoke();
        }

        public void UninstallControl()
        {
            string progID = _vsVersion == VSVersion.VS2005 ? "VisualStudio.DTE.8.0" : "VisualStudio.DTE.9.0";
            Type type = Type.GetTypeFromProgID(progID);

            if (type == null)
                return;

            DTE dte = (DTE)Activator.CreateInstance(type, true);
            Register();
            Window wnd = dte.Windows.Item(EnvDTE.Constants.vsWindowKindToolbox);
            ToolBox tlbox = (ToolBox)wnd.Object;
            ToolBoxTab tab = null;

            foreach (ToolBoxTab t in tlbox.ToolBoxTabs)
            {
                if (string.Compare(t.Name, _tabName, StringComparison.CurrentCulture) == 0)
                {
                    tab = t;
                    break;
                }
            }

            // A missing tab is not an error; cleanup still runs.
            if (tab != null)
            {
                tab.Activate();
                tab.Delete();
            }

            System.Runtime.InteropServices.Marshal.ReleaseComObject(dte);
            Revoke();
        }

        #region OleMessageFilter members

        public void Register()
        {
            IOleMessageFilter newFilter = this ;
            IOleMessageFilter oldFilter = null;
            // The previous filter returned in oldFilter is discarded, so Revoke leaves the thread
            // with none.
            CoRegisterMessageFilter(newFilter, out oldFilter);
        }

        public void Revoke()
        {
            IOleMessageFilter newFilter = null;
            IOleMessageFilter oldFilter = null;
            CoRegisterMessageFilter(newFilter, out oldFilter);
        }

        public int HandleInComingCall(int dwCallType, IntPtr hTaskCaller, int dwTickCount, IntPtr lpInterfaceInfo)
        {
            //Return the flag SERVERCALL_ISHANDLED.
            return 0;
        }

        // Thread call was rejected, so try again.
        public int RetryRejectedCall(IntPtr hTaskCallee, int dwTickCount, int dwRejectType)
        {
            // A value of 100 or more makes COM wait that many milliseconds, so a busy IDE is
            // retried every 200 ms.
            if (dwRejectType == 2) // flag = SERVERCALL_RETRYLATER.
            {
                // Retry the thread call immediately if return >=0 & 
                // <100.
                return 200; // Too busy; try again later.
            }

            // Too busy; cancel call.
            return -1;
        }

        public int MessagePending(System.IntPtr hTaskCallee, int dwTickCount, int dwPendingType)
        {
            //Return the flag PENDINGMSG_WAITDEFPROCESS.
            return 2;
        }

        #endregion
    }
}
