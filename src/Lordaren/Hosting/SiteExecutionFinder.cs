using System;

namespace Lordaren.Hosting;

public class SiteExecutionFinder
{
	/// <summary>
	/// the site named as the windows domain of the user, HOME otherwise
	/// </summary>
	public SiteExecProg GiveSite()
	{
		string domain = Environment.UserDomainName;
		foreach (SiteExecProg site in Enum.GetValues<SiteExecProg>())
		{
			if (string.Equals(site.ToString(), domain, StringComparison.OrdinalIgnoreCase))
				return site;
		}
		return SiteExecProg.HOME;
	}
}
