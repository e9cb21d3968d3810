using System;
using hcpclasslib;

namespace example {
	// Stamps the file named on the command line and checks the stamp. Run it in the folder that
	// holds hcpcl.dll: the constructor checks that file's own stamp.
	public class Program {
		public static void Main (string[] args) {
			hcpcl h = new hcpcl ();
			Console.WriteLine (h.WriteHash (args[0]));
			Console.WriteLine (h.TestHash (args[0]));
		}
	}
}
