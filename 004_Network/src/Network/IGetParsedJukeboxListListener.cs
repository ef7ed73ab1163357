/*
 * Callback contract through which a caller is handed a list of parsed jukebox master entries.
 */
using System.Collections.Generic;

namespace Network {
	public interface IGetParsedJukeboxListListener {
		void OnGetParsedJukeboxList(List<Model.Master.ParsedJukebox> list);
	}
}
