namespace Next
{
	public partial class UIMessageBoxSoulOrEquipmentMax
	{
		/// <summary>Shows the expansion offer, or only the strengthen-or-sell choice.</summary>
		private void dispExtention(bool isExtension)
		{
			extensionObject.SetActive(isExtension);
			strengthenOrSellObject.SetActive(!isExtension);
		}
	}
}
