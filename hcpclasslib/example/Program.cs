using System;
using hcpclasslib;

namespace example {
	// Stamps the file named on the command line and checks the stamp. The constructor checks the
	// stamp of the hcpcl.dll beside this program, which it is loaded from.
	public class Program {
		public static void Main (string[] args) {
			hcpcl h = new hcpcl ();
			Console.WriteLine (h.WriteHash (args[0]));
			Console.WriteLine (h.TestHash (args[0]));
		}
	}
}
