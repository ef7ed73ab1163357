using System.Collections.Generic;
using System.Linq.Expressions;
using Model;

namespace Network
{
	/// <summary>
	/// Extra user data.
	/// </summary>
	public class ExtraUserData
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Network.ExtraUserData"/> class.
		/// </summary>
		public ExtraUserData()
		{
		}

		/// <summary>
		/// Gets or sets the town find list.
		/// </summary>
		/// <value>
		/// The town find list.
		/// </value>
		public List<TownFind> TownFindList
		{ get; set; }

		/// <summary>
		/// Openable treasures held as user items; null until assigned, since the constructor leaves
		/// it unset.
		/// </summary>
		public List<Model.User.Item> OpenablaTreasureList
		{ get; set; }
	}
}
