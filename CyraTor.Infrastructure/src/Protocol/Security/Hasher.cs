/*
 * Computes SHA-1 and SHA-256 digests with BouncyCastle and offers helpers that shorten a digest to
 * its first 8 or 16 bytes.
 */
using CyraTor.Protocol.Security;
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Utilities;

namespace CyraTor.Protocol.Security
{
	public class Hasher
	{
		public static byte[] Sha1(byte[] data)
		{
			var digest = new Sha1Digest();
			var result = new byte[digest.GetDigestSize()];
			digest.BlockUpdate(data, 0, data.Length);
			digest.DoFinal(result, 0);
			return result;
		}

		public static byte[] Sha256(byte[] data)
		{
			var digest = new Sha256Digest();
			var result = new byte[digest.GetDigestSize()];
			digest.BlockUpdate(data, 0, data.Length);
			digest.DoFinal(result, 0);
			return result;
		}

		public static byte[] Sha256T8(byte[] data)
		{
			return Truncate8(Sha256(data));
		}

		public static byte[] Sha256T16(byte[] data)
		{
			return Truncate16(Sha256(data));
		}

		/// <summary>
		/// Returns a copy of the first size bytes only when size is positive and data is longer;
		/// otherwise the same array comes back unchanged. So a 32-byte SHA-256 hash becomes 16
		/// bytes through Truncate16, while an 8-byte input is returned as is.
		/// </summary>
		public static byte[] Truncate(byte[] data, int size)
		{
			if ((size > 0) && (data.Length > size))
			{
				return Arrays.CopyOf(data, size);
			}
			return data;
		}

		public static byte[] Truncate8(byte[] data)
		{
			return Truncate(data, 8);
		}

		public static byte[] Truncate16(byte[] data)
		{
			return Truncate(data, 16);
		}
	}
}
