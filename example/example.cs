/*
 * Runs aspx2htm.process on the first three arguments, then prints the fourth encoded and decoded.
 */
using System;

namespace utils
{
	public class example
	{
		public static void Main(string[] args)
		{
			aspx2htm.process(args[0], args[1], args[2]);
			string encoded = code.encode(args[3]);
			Console.WriteLine(encoded);
			Console.WriteLine(code.decode(encoded));
		}
	}
}
