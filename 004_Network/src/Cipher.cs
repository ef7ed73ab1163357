using UnityEngine;
using UnityLibs.Cryptography;

[RequireComponent(typeof(BindDontDestroyOnLoad))]
public class Cipher : MonoBehaviour {
        public static Cipher Instance { get; private set; }

        public CryptObject Crypt { get; set; }

        public interface CryptObject {
                string encrypt (string source);
                string decrypt (string source);
        }

	private void Awake () {
                Instance = this.GetComponent<Cipher> ();
		#if UNITY_IOS && ! UNITY_EDITOR
		this.Crypt = new DefaultCryptObject();
		#else
		this.Crypt = new AesCryptObject ("Key for encoding", "Key for decoding");
		#endif
	}

	public string encode (string data) {
		return data;
	}

	public string decode (string data) {
		return data;
	}
}
