using System;

namespace Start
{
	// The host's part: Unity would open the first scene and run its scripts.
	public static class Program
	{
		public static int Main(string[] args)
		{
			Console.WriteLine("Framework: " + typeof(Framework.Network.NetConnector).Assembly.GetName().Name);
			return 0;
		}
	}
}
