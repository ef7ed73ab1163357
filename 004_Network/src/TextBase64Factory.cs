using System;
using System.Text;

/// <summary>
/// The text form the local database keeps strings in: the bytes of the text in an encoding, as
/// Base64.
/// </summary>
public static class TextBase64Factory
{
    public static Encoder createEncoderForUTF8()
    {
        return new Encoder(Encoding.UTF8);
    }

    public static Decoder createDecoderForUTF8()
    {
        return new Decoder(Encoding.UTF8);
    }

    public class Encoder
    {
        private readonly Encoding encoding;

        public Encoder(Encoding encoding)
        {
            this.encoding = encoding;
        }

        public string encode(string text)
        {
            return text == null ? null : Convert.ToBase64String(encoding.GetBytes(text));
        }
    }

    public class Decoder
    {
        private readonly Encoding encoding;

        public Decoder(Encoding encoding)
        {
            this.encoding = encoding;
        }

        /// <summary>null (an SQL NULL) stays null.</summary>
        public string decode(string base64)
        {
            return base64 == null ? null : encoding.GetString(Convert.FromBase64String(base64));
        }
    }
}
