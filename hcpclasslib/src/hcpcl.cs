/*
 * Appends a SHA-512 hash of a file's content to its end, followed by the hash length as a 4-byte
 * integer, and checks such a trailer by rehashing everything before it. WriteHash calls TestHash
 * first, so an already-stamped file is not stamped twice. The constructor runs TestHash on the
 * hcpcl.dll beside this assembly and throws if it fails.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace hcpclasslib {
	public class hcpcl {
		public hcpcl() {
			//DLL corrupt, throw exception.
			if(!this.TestHash (Path.Combine (Path.GetDirectoryName (typeof (hcpcl).Assembly.Location), "hcpcl.dll"))) throw new Exception ("Corrupt file!");
		}
		private string ToHexString (byte[] bytes) {
			string ret = String.Empty;
			for (int i = 0; i < bytes.Length; i++) {
				// Each byte becomes two uppercase hex digits, so a 64-byte hash yields 128
				// characters.
				ret += bytes[i].ToString ("X2");
			}
			return ret;
		}
		public string WriteHash (string FileName) {
			if (TestHash (FileName)) {
				return "Hash code already included!";
			}
			else {
				FileStream oldFile = new FileStream (FileName, FileMode.Open);
				byte[] oldFileContent = new byte[oldFile.Length];
				oldFile.Read (oldFileContent, 0, oldFileContent.Length);
				SHA512 hashCode = new SHA512Managed ();
				byte[] hashResult = hashCode.ComputeHash (oldFileContent);
				oldFile.Seek (0, SeekOrigin.End);
				BinaryWriter bw = new BinaryWriter (oldFile);
				bw.Seek (0, SeekOrigin.End);
				bw.Write (hashResult);
				// Writes 64 as a 4-byte Int32 after the hash; TestHash reads it back from the last
				// four bytes.
				bw.Write (hashResult.Length);
				bw.Close ();
				oldFile.Close ();
				return this.ToHexString (hashResult);
			}
		}
		public bool TestHash (string FileName) {
			FileStream fs = null;
			try {
				fs = new FileStream (FileName, FileMode.Open, FileAccess.Read);
				fs.Seek (-4, SeekOrigin.End);
				var br = new BinaryReader (fs);
				long hashLength = br.ReadInt32 ();
				byte[] fsOldFileHash = new byte[hashLength];
				// With a length of 64, the hash starts 68 bytes before the end.
				fs.Seek (-4 - hashLength, SeekOrigin.End);
				fsOldFileHash = br.ReadBytes (fsOldFileHash.Length);
				byte[] fsOldFileContent = new byte[fs.Length - 4 - hashLength];
				br.BaseStream.Seek (0, SeekOrigin.Begin);
				fsOldFileContent = br.ReadBytes (fsOldFileContent.Length);
				SHA512 hashCode = new SHA512Managed ();
				byte[] oldFileHashCode = hashCode.ComputeHash (fsOldFileContent);
				fs.Close ();
				if (this.ToHexString (fsOldFileHash) == this.ToHexString (oldFileHashCode)) {
					//Passed hash check.
					return true;
				}
				else {
					//Did not pass hash check.
					return false;
				}
			}
			catch {
				// Any failure, such as a file under four bytes, counts as not passing.
				return false;
			}
			finally {
				if (fs != null) fs.Close ();
			}
		}
	}
}
