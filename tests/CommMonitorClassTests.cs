using System.Reflection;
using System.Runtime.InteropServices;
using CommMonitor6x;
using Xunit;

public class CommMonitorClassTests
{
    // new CommMonitor() creates the CoClass, and each call reaches the control by its DispId, so
    // the class must carry the same id as the interface method of the same name.
    [Fact]
    public void CommMonitorCreatesTheClassWhoseDispIdsMatchTheInterface()
    {
        Assert.Equal(typeof(CommMonitorClass), typeof(CommMonitor).GetCustomAttribute<CoClassAttribute>().CoClass);
        var methods = typeof(ICommMonitor6x).GetMethods();
        Assert.NotEmpty(methods);
        foreach (var method in methods)
        {
            var implemented = typeof(CommMonitorClass).GetMethod(method.Name);
            Assert.Equal(method.GetCustomAttribute<DispIdAttribute>().Value,
                implemented.GetCustomAttribute<DispIdAttribute>().Value);
        }
    }
}
