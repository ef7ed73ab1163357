/*
 * Identity CryptObject whose encrypt and decrypt return their input unchanged. Cipher.Awake
 * selects it for iOS player builds instead of AesCryptObject.
 */
using System;
using System.Security.Cryptography;
using System.Security;


namespace UnityLibs.Cryptography
{
        public class DefaultCryptObject : Cipher.CryptObject
        {
                public DefaultCryptObject ()
                {
		}
		public String encrypt(String source) {
			return source;
		}
		
		public String decrypt(String source) {
			return source;
		}
		
	}
}
