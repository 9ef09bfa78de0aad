/*
 * Sends one request to the unsubscribe-all URI on each UnsubscribeAll call, returning without
 * waiting for the response.
 */
using QuavaRel.MiScoutApp.Core.Calls;
using QuavaRel.MiScoutApp.Core.DataStructures;

namespace QuavaRel.MiScoutApp.Core.Holders
{
	class UnsubscribeAllHolder
    {
		private DataHolderJsonImmutable<UnsubscribeAllResult> _unsubscribeJsonHolder = new DataHolderJsonImmutable<UnsubscribeAllResult>(WebApi.GetUnsubscribeAllUri());
		public void UnsubscribeAll()
		{
			_unsubscribeJsonHolder.GetNewData(true, null);
		}
	}
}
