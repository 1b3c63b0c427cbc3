// Uses part 008: prints this machine's ID as the licensing code computes it.
using System;
using DataDynamics.Licensing;

namespace Licensing.Example
{
	public static class Program
	{
		public static void Main()
		{
			Console.WriteLine("Machine ID: {0}", MachineInformation.MachineID);
		}
	}
}
