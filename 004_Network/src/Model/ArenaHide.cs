/*
 * Maps a decoded response dictionary into an ArenaHide record. Three fields are converted to long,
 * and party_menber_hide_flg is kept as a string.
 */
using System;
using System.Collections.Generic;

using ModelsUtil;

namespace Model
{
    public class ArenaHide
    {
        public long                     DefenseUserPartyId;
        public string                   PartyMenberHideFlg;
        public long                     UserNameHideFlg;
        public long                     UserRankHideFlg;

        public static ArenaHide createArenaHide(IDictionary<string, object> param)
        {
            ArenaHide obj = new ArenaHide();

            obj.DefenseUserPartyId                  = Convert.ToInt64(ModelsHelper.TryGetValue<string,object>(param, "defense_user_party_id"));
            // Unlike the other flags, this one stays a string. Convert.ToString turns a null value
            // into an empty string, not null.
            obj.PartyMenberHideFlg                  = Convert.ToString(ModelsHelper.TryGetValue<string, object>(param, "party_menber_hide_flg"));
            // Convert.ToInt64 gives 0 for a null value and throws FormatException on non-numeric
            // text.
            obj.UserNameHideFlg                     = Convert.ToInt64(ModelsHelper.TryGetValue<string,object>(param, "user_name_hide_flg"));
            obj.UserRankHideFlg                     = Convert.ToInt64(ModelsHelper.TryGetValue<string,object>(param, "user_rank_hide_flg"));

            return obj;
        }
    }
} // namespace Model
