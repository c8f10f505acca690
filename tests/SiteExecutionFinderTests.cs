using Lordaren.Hosting;
using Xunit;

namespace Lordaren.Windows.Wpf.Tests;

public class SiteExecutionFinderTests
{
    [Fact]
    public void GivesHomeOutsideTheSitesDomains()
    {
        // this machine's domain (its host name on Linux) is neither CA67 nor CA68
        Assert.Equal(SiteExecProg.HOME, new SiteExecutionFinder().GiveSite());
    }
}
