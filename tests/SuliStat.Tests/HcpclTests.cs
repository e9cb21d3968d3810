/*
 * Tests hcpcl's stamping. WriteHash appends a stamp to a file and returns a SHA-512 hash in hex, a
 * second call refuses, and TestHash fails once the content changes. The constructor checks its own
 * hcpcl.dll: an unstamped or altered copy loaded in a separate AppDomain makes it throw, while the
 * intact library works from any working folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using hcpclasslib;
using Xunit;

public class HcpclTests
{
	static readonly string Built = Path.GetDirectoryName(typeof(hcpcl).Assembly.Location);

	/// <summary>
	/// Switches the working folder for a single call and restores it in finally, even when the call
	/// throws.
	/// </summary>
	static T InFolder<T>(string folder, Func<T> action)
	{
		string before = Environment.CurrentDirectory;
		Environment.CurrentDirectory = folder;
		try { return action(); }
		finally { Environment.CurrentDirectory = before; }
	}

	[Fact]
	public void WriteHashStampsOnceAndTestHashFindsChanges()
	{
		string file = Path.GetTempFileName();
		File.WriteAllText(file, "SuliStat");
		hcpcl h = InFolder(Built, () => new hcpcl());

		string hash = h.WriteHash(file);
		// Expected value is the SHA-512 of the listed bytes, written as two uppercase hex digits
		// per byte.
		Assert.Equal(string.Concat(SHA512.Create().ComputeHash(new byte[] { 83, 117, 108, 105, 83, 116, 97, 116 }).Select(b => b.ToString("X2"))), hash);
		// The 8 bytes written grow by 64 + 4 bytes of stamp.
		Assert.Equal(8 + 64 + 4, new FileInfo(file).Length);
		Assert.True(h.TestHash(file));
		Assert.Equal("Hash code already included!", h.WriteHash(file));

		byte[] changed = File.ReadAllBytes(file);
		changed[0] = (byte)'s';
		File.WriteAllBytes(file, changed);
		Assert.False(h.TestHash(file));
		File.Delete(file);
	}

	[Fact]
	public void ConstructorChecksItsOwnHcpclDllWhateverTheWorkingFolder()
	{
		byte[] stamped = File.ReadAllBytes(Path.Combine(Built, "hcpcl.dll"));
		byte[] changed = (byte[])stamped.Clone();
		// Flips the lowest bit of a single byte, leaving the length unchanged.
		changed[100] ^= 1;
		string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
		Directory.CreateDirectory(folder);
		foreach (byte[] dll in new[] { stamped.Take(stamped.Length - 68).ToArray(), changed })
		{
			// The library is loaded from the folder that holds the unstamped or changed copy.
			File.WriteAllBytes(Path.Combine(folder, "hcpcl.dll"), dll);
			AppDomain domain = AppDomain.CreateDomain("hcpcl", null, new AppDomainSetup { ApplicationBase = folder });
			Exception e = Assert.ThrowsAny<Exception>(() => domain.CreateInstanceFrom(Path.Combine(folder, "hcpcl.dll"), "hcpclasslib.hcpcl"));
			AppDomain.Unload(domain);
			// CreateInstanceFrom wraps the constructor's exception in a TargetInvocationException,
			// so the message is read from InnerException.
			Assert.Equal("Corrupt file!", e.InnerException.Message);
		}
		// The intact library passes in a working folder that is not its own.
		Assert.NotNull(InFolder(folder, () => new hcpcl()));
		Directory.Delete(folder, true);
	}
}
