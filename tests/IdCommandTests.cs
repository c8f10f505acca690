/*
 * Checks that IdCommand runs its action with the argument it is given and that CanExecute follows
 * the predicate it was built with.
 */
using Lordaren.UI.Wpf.Security.ViewModels;
using Xunit;

namespace Lordaren.Windows.Wpf.Tests;

public class IdCommandTests
{
    [Fact]
    public void RunsItsActionAndHonoursItsPredicate()
    {
        int ran = 0;
        var command = new IdCommand<int>(id => ran = id, id => id > 0);

        command.Execute(5);

        Assert.Equal(5, ran);
        Assert.True(command.CanExecute(5));
        Assert.False(command.CanExecute(0));
        // Without a predicate, the command is expected to be executable even for 0.
        Assert.True(new IdCommand<int>(id => ran = id).CanExecute(0));
    }
}
