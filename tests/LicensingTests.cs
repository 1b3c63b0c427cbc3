/*
 * Checks that MachineID, decoded from Base64 as UTF-8, is the machine name.
 */
using System;
using System.Text;
using DataDynamics.Licensing;
using Xunit;

namespace ReportTools.Tests
{
	public class LicensingTests
	{
		[Fact]
		public void MachineIdIsTheMachineNameInBase64()
		{
			string id = MachineInformation.MachineID;

			Assert.Equal(Environment.MachineName, Encoding.UTF8.GetString(Convert.FromBase64String(id)));
		}
	}
}
