/*
 * Lists supported IOmsSystem entries or finds them by OmsId; that lookup returns a list, so one
 * OmsId can match several entries.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zallevia.Drives.Configuration.Contract
{
	public interface IOmsSystemRepository
	{
		string ControllerPattern { get; }

		List<IOmsSystem> GetOmsSystemByOmsId(string omsId);
		Task<List<IOmsSystem>> GetOmsSystemByOmsIdAsync(string omsId);

		List<IOmsSystem> GetSupportedOmsSystems();
		Task<List<IOmsSystem>> GetSupportedOmsSystemsAsync();
	}
}
