/*
 * Parses block-list and book replies. The three block responses each read "block_user_list" into a
 * new BlockUser list through ParseToList. The book response reads two string fields and converts
 * their update-date strings with ModelsHelper.ToDateTime. Each success method calls
 * complete.Invoke only after its fields are assigned.
 */
using ModelsUtil;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Network
{
	/// <summary>
	/// Add, get-list and leave replies are parsed the same way: BlockUserList receives the full
	/// list from the reply, not just the changed entry.
	/// </summary>
	public class BlockAddResponse : ResponseBase
	{

		public List<Model.BlockUser> BlockUserList;


	    public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
		this.BlockUserList = Utils.ModelUserMethods.ParseToList<Model.BlockUser>("block_user_list", response, (a) => { return Model.BlockUser.createBlockUser(a); });

			complete.Invoke();
		}
	}

	public class BlockGetListResponse : ResponseBase
	{

		public List<Model.BlockUser> BlockUserList;


	    public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
		this.BlockUserList = Utils.ModelUserMethods.ParseToList<Model.BlockUser>("block_user_list", response, (a) => { return Model.BlockUser.createBlockUser(a); });

			complete.Invoke();
		}
	}

	public class BlockLeaveResponse : ResponseBase
	{

		public List<Model.BlockUser> BlockUserList;


	    public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
		this.BlockUserList = Utils.ModelUserMethods.ParseToList<Model.BlockUser>("block_user_list", response, (a) => { return Model.BlockUser.createBlockUser(a); });

			complete.Invoke();
		}
	}

	/// <summary>
	/// Equipment and character book data are kept as the raw strings from the reply.
	/// </summary>
	public class BookGetListResponse : ResponseBase
	{

		public string EquipmentBook { get; private set; }
		public DateTime EquipmentBookUpdateDate { get; private set; }
		public string CharacterBook { get; private set; }
		public DateTime CharacterBookUpdateDate { get; private set; }


	    public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
	    {
		this.EquipmentBook =	 ModelsHelper.OptionallyGetValue<string>(response, "equipment_book", string.Empty);
			
		// The date string falls back to string.Empty when absent and is then handed to
		// ModelsHelper.ToDateTime.
		this.EquipmentBookUpdateDate =	 ModelsHelper.ToDateTime(ModelsHelper.OptionallyGetValue<string>(response, "equipment_book_update_date", string.Empty));
			
		this.CharacterBook =	 ModelsHelper.OptionallyGetValue<string>(response, "character_book", string.Empty);
			
		this.CharacterBookUpdateDate =	 ModelsHelper.ToDateTime(ModelsHelper.OptionallyGetValue<string>(response, "character_book_update_date", string.Empty));

			complete.Invoke();
	    }
	}
}
