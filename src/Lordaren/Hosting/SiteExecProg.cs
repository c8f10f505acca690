namespace Lordaren.Hosting;

/// <summary>
/// sites where the program runs
/// </summary>
public enum SiteExecProg
{
	HOME,
	CA67,
	CA68
}
