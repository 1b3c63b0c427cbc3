/*
 * Replaces occurrences of a literal string in a text file, taking the file, find and replace
 * strings from the command line. EditFile reads the file one character at a time, holds any
 * partial match, and builds the result in memory. It rewrites the file after reading finishes and
 * then prints the match count.
 */
using System;
using System.IO;

namespace DataDynamics.EditXmlFile
{
	public class Utility
	{
		public static void Main(string[] args)
		{
			Console.WriteLine("Data Dynamics (R) DDR XML File Editor - Version 0.1\r");
			Console.WriteLine("Copyright (c) Data Dynamics 2007.  All rights reserved.\r\n");

			// Any count other than exactly three arguments prints usage and stops.
			if (args.Length != 3)
			{
				DisplayHelp();
				return;
			}
				
			string fileName = args[0];
			string sourceString = args[1];
			string replaceString = args[2];
			Console.WriteLine("Begin processing of file: {0}", fileName);

			EditFile(fileName, sourceString, replaceString);
		}

		private static void DisplayHelp()
		{
			Console.WriteLine("Usage:");
			Console.WriteLine("\t {0} <source file> <string to find> <string to replace>", typeof(Utility).Assembly.GetName().Name);
		}

		private static void DisplayStats(int matchNum)
		{
			Console.WriteLine("Found Matches: {0}", matchNum);
		}

		private static void EditFile(string fileName, string sourceString, string replaceString)
		{
			if (!File.Exists(fileName))
			{
				Console.WriteLine("Source file '{0}' not found.", fileName);
				return;
			}

			int matchNum = 0;
			int sourceStringMarker = 0;
			char[] chars = new char[sourceString.Length];

			StringWriter writer = new StringWriter();
			
			StreamReader reader=new StreamReader(fileName);
			while(!reader.EndOfStream)
			{
				char cFile=(char)reader.Read();
				// sourceStringMarker counts the find string's leading characters matched so far,
				// and chars keeps them for writing back if the match fails.
				if(cFile==sourceString[sourceStringMarker]) 
				{
					chars[sourceStringMarker]=cFile;
					sourceStringMarker+=1;
				}
				else 
				{
					// Finding "ab" in "aab": the first 'a' is held, the second 'a' fails against
					// 'b', so "a" is written and the second 'a' starts a new match that 'b'
					// completes.
					if(sourceStringMarker>0)
					{
						int heldLength=sourceStringMarker;
						for(;sourceStringMarker>0;sourceStringMarker--)
							writer.Write(chars[heldLength-sourceStringMarker]);
						// The character that broke the match may itself start a new one.
						if(cFile==sourceString[0])
						{
							chars[0]=cFile;
							sourceStringMarker=1;
						}
					}
				}
				if(sourceStringMarker==0)
					writer.Write(cFile);
				else if(sourceStringMarker==sourceString.Length)
				{
					writer.Write(replaceString);
					matchNum+=1;
					sourceStringMarker=0;
				}
			}

			// A partial match still held at end of file is written out unchanged.
			for(int i=0;i<sourceStringMarker;i++)
				writer.Write(chars[i]);

			writer.Close();
			reader.Close();

			DisplayStats(matchNum);

			// With no matches the file is left untouched.
			if (matchNum > 0)
			{
				StreamWriter sw = new StreamWriter(fileName);
				sw.Write(writer.ToString());
				sw.Close();
			}
		}
	}
}
