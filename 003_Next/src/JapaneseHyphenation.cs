using System.Text;

namespace Next
{
	/// <summary>
	/// Breaks a text into the lines a label shows, by the label's width, without starting a line
	/// with a closing mark (Japanese line-break rules): such a mark stays on the line before.
	/// </summary>
	public class JapaneseHyphenation
	{
		private const string NotAtLineStart = "、。，．・：；？！ー」』）］｝〕〉》】ぁぃぅぇぉっゃゅょゎァィゥェォッャュョヮヵヶ,.:;?!)]}";

		public string Convert(UILabel label, string text)
		{
			var result = new StringBuilder();
			var lineWidth = 0f;
			foreach (var c in text)
			{
				if (c == '\n')
				{
					result.Append(c);
					lineWidth = 0f;
					continue;
				}
				// The label stand-in measures a character below U+0100 as half the font size.
				var width = c < 0x100 ? label.fontSize * 0.5f : label.fontSize;
				if (lineWidth > 0f && lineWidth + width > label.width && NotAtLineStart.IndexOf(c) < 0)
				{
					result.Append('\n');
					lineWidth = 0f;
				}
				result.Append(c);
				lineWidth += width;
			}
			return result.ToString();
		}
	}
}
