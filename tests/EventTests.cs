/*
 * Tests how handlers added through ICommMonitor6Events_Event are reached, or no longer reached,
 * when CommMonitorControl fires its events. xUnit builds a new instance for each test, so each
 * test starts with a fresh control and a provider that has nothing advised.
 */
using System;
using System.Collections.Generic;
using CommMonitor6x;
using CommMonitor6x.Stubs;
using Xunit;

// The event path as the runtime joins it: ICommMonitor6Events_Event -> the provider -> the
// control's connection point (the stand-in) -> the sink helper -> the handler.
public class EventTests
{
    private readonly CommMonitorControl control = new CommMonitorControl();
    private readonly ICommMonitor6Events_Event events;

    public EventTests()
    {
        events = control.Events();
    }

    [Fact]
    public void CapturedDataReachesOnMonitorAndOnAscii()
    {
        var received = new List<string>();
        events.OnMonitor += (string port, int code, int pid, ref object data, int size) =>
            received.Add(string.Format("M {0} {1} {2} {3} {4}", port, code, pid, BitConverter.ToString((byte[])data), size));
        events.OnAscii += (port, code, pid, text, size) =>
            received.Add(string.Format("A {0} {1} {2} {3} {4}", port, code, pid, text, size));

        control.Capture("COM3", 5, 1234, new byte[] { 0x41, 0x54 });
        // 0x80000000 wraps to int.MinValue, printed as -2147483648. The empty array prints as an
        // empty hex string, hence the double space before size 0.
        control.Capture("COM3", unchecked((int)0x80000000), 99, new byte[0]);

        // Capture fires OnMonitor on every sink before OnAscii, so each capture yields an M line,
        // then an A line.
        Assert.Equal(new[] {
            "M COM3 5 1234 41-54 2", "A COM3 5 1234 AT 2",
            "M COM3 -2147483648 99  0", "A COM3 -2147483648 99  0" }, received);
    }

    [Fact]
    public void WindowEventsHandTheirValuesBackAndReachOnlyTheirHandler()
    {
        events.OnCanResize += (ref int width, ref int height, ref bool resize) =>
        {
            width += 10; height = 20; resize = false;
        };
        events.OnConstrainedResize += (ref int minWidth, ref int minHeight, ref int maxWidth, ref int maxHeight) =>
        {
            minWidth = 1; minHeight = 2; maxWidth = 3; maxHeight = 4;
        };
        int clicks = 0, doubleClicks = 0;
        events.OnClick += () => clicks++;
        events.OnDblClick += () => doubleClicks++;

        int w = 100, h = 50;
        bool canResize = true;
        // Expected 110, 20, false: the handler adds 10 to 100 and overwrites the other two values,
        // and the ref values come back to the caller.
        control.CanResize(ref w, ref h, ref canResize);
        int a = 0, b = 0, c = 0, d = 0;
        control.ConstrainedResize(ref a, ref b, ref c, ref d);
        // Click calls OnClick on every advised sink, including those added for the other events,
        // yet only the click handler may count.
        control.Click();

        Assert.Equal(new object[] { 110, 20, false }, new object[] { w, h, canResize });
        Assert.Equal(new[] { 1, 2, 3, 4 }, new[] { a, b, c, d });
        Assert.Equal(1, clicks);
        Assert.Equal(0, doubleClicks);
    }

    [Fact]
    public void RemovingAHandlerUnadvisesOnlyItsOwnSink()
    {
        int first = 0, second = 0;
        ICommMonitor6Events_OnClickEventHandler firstHandler = () => first++;
        ICommMonitor6Events_OnClickEventHandler secondHandler = () => second++;
        ICommMonitor6Events_OnClickEventHandler neverAdded = () => { };
        // Removing a handler that was never added must not throw, whether or not sinks are
        // advised.
        events.OnClick -= neverAdded;
        events.OnClick += firstHandler;
        events.OnClick += secondHandler;
        events.OnClick -= neverAdded;
        events.OnClick -= firstHandler;
        control.Click();
        Assert.Equal(new[] { 0, 1 }, new[] { first, second });

        // Added twice, a handler receives twice and needs two removals.
        events.OnClick += secondHandler;
        // second goes from 1 to 3 here, because the re-added handler is subscribed twice. After
        // one removal, the next click makes 4.
        control.Click();
        events.OnClick -= secondHandler;
        control.Click();
        Assert.Equal(4, second);
        // The last removal unadvises, then releases the connection point, which only a real COM
        // wrapper takes.
        Assert.Throws<ArgumentException>(() => events.OnClick -= secondHandler);
        // This click still leaves 4, so the sink was unadvised before the release threw.
        control.Click();
        Assert.Equal(4, second);
    }

    [Fact]
    public void DisposeUnadvisesEverySinkLeft()
    {
        int received = 0;
        events.OnMonitor += (string port, int code, int pid, ref object data, int size) => received++;
        events.OnAscii += (port, code, pid, text, size) => received++;
        events.OnClick += () => received++;

        ((IDisposable)events).Dispose();
        // Dispose let no exception out, unlike the last removal in the test above, and the sinks
        // it unadvised no longer receive Capture or Click.
        control.Capture("COM3", 0, 1, new byte[] { 1 });
        control.Click();

        Assert.Equal(0, received);
    }
}
