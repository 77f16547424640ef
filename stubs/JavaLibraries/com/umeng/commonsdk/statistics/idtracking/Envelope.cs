// Stand-in for the analytics SDK's Envelope (a Java class): the packet that carries the SDK's data
// to its service. It keeps the app key, the data, a serial number, an encryption flag and a
// signature; seal() packs them into the bytes that toBinary() returns (the data AES-encrypted with
// a key from the app key when the flag is set), and export() writes those bytes to the app's files.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Android.Content;

namespace com.umeng.commonsdk.statistics.idtracking
{
	public class Envelope
	{
		static readonly byte[] Magic = Encoding.ASCII.GetBytes ("ENVL");

		readonly string appkey;
		readonly byte[] entity;
		int serialNumber = 1;
		bool encrypt;
		string signature;
		byte[] sealedBytes;

		Envelope (string appkey, byte[] entity)
		{
			this.appkey = appkey;
			this.entity = (byte[]) entity.Clone ();
		}

		public static Envelope genEnvelope (Context context, string appkey, byte[] data) => Make (context, appkey, data, false);

		public static Envelope genEncryptEnvelope (Context context, string appkey, byte[] data) => Make (context, appkey, data, true);

		static Envelope Make (Context context, string appkey, byte[] data, bool encrypt)
		{
			var envelope = new Envelope (appkey, data) { encrypt = encrypt, signature = getSignature (context) };
			envelope.seal ();
			return envelope;
		}

		// The app's signature: a digest of its package name.
		public static string getSignature (Context context) => Convert.ToHexString (SHA1.HashData (Encoding.UTF8.GetBytes (context.PackageName)));

		public string getSignature () => signature;

		public void setSignature (string signature)
		{
			this.signature = signature;
		}

		public void setSerialNumber (int serialNumber)
		{
			this.serialNumber = serialNumber;
		}

		public void setEncrypt (bool encrypt)
		{
			this.encrypt = encrypt;
		}

		// Magic, serial number, flag, app key, signature and data, the numbers big-endian and
		// each string and the data behind its length.
		public void seal ()
		{
			var data = entity;
			if (encrypt)
				using (var aes = Aes.Create ()) {
					aes.Key = SHA256.HashData (Encoding.UTF8.GetBytes (appkey));
					data = aes.EncryptCbc (entity, new byte [16]);
				}
			var stream = new MemoryStream ();
			void Int (int value) => stream.Write (new [] { (byte) (value >> 24), (byte) (value >> 16), (byte) (value >> 8), (byte) value });
			void Bytes (byte[] bytes)
			{
				Int (bytes?.Length ?? -1);
				if (bytes != null)
					stream.Write (bytes);
			}
			stream.Write (Magic);
			Int (serialNumber);
			stream.WriteByte ((byte) (encrypt ? 1 : 0));
			Bytes (appkey == null ? null : Encoding.UTF8.GetBytes (appkey));
			Bytes (signature == null ? null : Encoding.UTF8.GetBytes (signature));
			Bytes (data);
			sealedBytes = stream.ToArray ();
		}

		// The sealed bytes, or null before seal().
		public byte[] toBinary () => sealedBytes;

		public void export (Context context)
		{
			if (sealedBytes == null)
				throw new InvalidOperationException ("java.lang.IllegalStateException: the envelope is not sealed");
			File.WriteAllBytes (Path.Combine (context.FilesDir.AbsolutePath, $"envelope-{serialNumber}.bin"), sealedBytes);
		}
	}
}
