/*
 * Exposes this machine's name as Base64 over its UTF-8 bytes. If reading the name throws, the
 * error goes to debug output and MachineID is null.
 */
using System;
using System.Diagnostics;

namespace DataDynamics.Licensing
{
    /// <summary>
    /// Provides info about machine.
    /// </summary>
    public static class MachineInformation
    {
		public static string MachineID
		{
			get
			{
				string machineName = LocalMachineName;
				if (machineName == null)
					return null;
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
				catch (Exception exc)
				{
					Debug.WriteLine(exc.Message);
					return null;
				}
			}
		}
    }
}
