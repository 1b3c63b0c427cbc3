/*
 * Builds a machine identifier by Base64-encoding the UTF-8 bytes of the local computer's name
 * through StringUtils.ToBase64. If the name cannot be read, the identifier is null instead of an
 * error.
 */
using System;
using System.Diagnostics;

namespace DataDynamics.Licensing
{
    public static class MachineInformation
    {
        #region Public Static Properties

        public static string MachineID
        {
            get
            {
                string machineName = LocalMachineName;
                // A null name comes only from the failure path below, and it is passed on as a
                // null identifier.
                if (null == machineName) return null;
                return StringUtils.ToBase64(machineName);
            }
        }

        private static string LocalMachineName
        {
            get
            {
                try
                {
                    return Environment.MachineName;
                }
                catch (Exception ex)
                {
                    // Any exception raised while reading the name is only written to debug output.
                    Debug.WriteLine(ex.Message);
                    return null;
                }
            }
        }

        #endregion
    }
}
