using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Security;


namespace UnityLibs.Cryptography
{
        public class AesCryptObject : Cipher.CryptObject
        {
                public AesCryptObject (string enc, string dec)
                {
			this.Encrypt = this.createProvider (enc);
			this.Decrypt = this.createProvider (dec);
		}

		private RijndaelManaged Encrypt { get; set; }

		private RijndaelManaged Decrypt { get; set; }

		/**
		 * 鍵文字列から暗号器を生成
		 * @param key 鍵文字列
		 * @return 暗号器
		 */
		private RijndaelManaged createProvider(String key)
		{
			RijndaelManaged aes;
			aes = new RijndaelManaged ();
			aes.KeySize = 128;
			aes.BlockSize = 128;
			//パディング方式としてゼロ埋めを指定
			aes.Padding = PaddingMode.Zeros;
			aes.Key = Encoding.UTF8.GetBytes (key);
			aes.IV = new byte[16];

			//CTRやECBはIVは不要
			//受信側でRijndaelManagedクラスを使用する時は、今回はECBを使う事にするが、同じ設定が必要だ。
			aes.Mode = CipherMode.ECB;
			return aes;
		}
		
		/**
		 * 暗号化
		 * @param source 暗号化する文字列
		 * @return 暗号化された文字列
		 */
		public String encrypt(String source) {
			byte[] encrypted = cipher(Encoding.UTF8.GetBytes(source), this.Encrypt.CreateEncryptor(this.Encrypt.Key, this.Encrypt.IV));
			return Convert.ToBase64String(encrypted);
		}
		
		/**
		 * 複合化
		 * @param source 暗号化された文字列
		 * @return 複合化した文字列
		 */
		public String decrypt(String source) {
			string result;
			try {
				byte[] data = Convert.FromBase64String(source);
				byte[] be = cipher (data, this.Decrypt.CreateDecryptor (this.Decrypt.Key, this.Decrypt.IV));
				// Zero padding is not removed by the decryptor, so it is cut off here.
				result = Encoding.UTF8.GetString(be).TrimEnd('\0');
			} catch (System.FormatException) {
				result = source;
			}
			return result;
		}
		
		/**
		 * 暗号化／複合化
		 * @param source 変換するバイトの配列
		 * @param crypt 暗号器／複合器
		 * @return 変換されたバイトの配列
		 */
		private byte[] cipher(byte[] source, ICryptoTransform crypt) {
	                byte[] Dest;
			using (MemoryStream mStream = new MemoryStream())
			{
				using (CryptoStream cStream = new CryptoStream(mStream, crypt, CryptoStreamMode.Write))
				{
					cStream.Write(source, 0, source.Length);
					cStream.FlushFinalBlock();
					Dest = mStream.ToArray ();
				}
			}

			return Dest;
		}
	}
}
