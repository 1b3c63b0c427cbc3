// Stand-in for mage.exe, the outside manifest tool that part 001 starts: it prints the command line it was given.
using System;

namespace Mage
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			Console.WriteLine("mage " + string.Join(" ", args));
		}
	}
}
