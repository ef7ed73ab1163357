namespace Next
{
	/// <summary>Makes a skill caption fit its label: a caption wider than the label is printed smaller.</summary>
	public static class SkillCaptionLengthChecker
	{
		private const int MinFontSize = 8;

		public static void LengthController(UILabel label)
		{
			label.ProcessText();
			while (label.printedSize.x > label.width && label.fontSize > MinFontSize)
			{
				--label.fontSize;
			}
		}
	}
}
