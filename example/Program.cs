// The library's example: what a caller does with the events of new CommMonitor(), here on the
// control's stand-in in stubs/, since there is no COM on this machine.
using System;
using System.Diagnostics;
using System.Text;
using CommMonitor6x;
using CommMonitor6x.Stubs;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length < 2)
        {
            Console.WriteLine("usage: Example PORT DATA [DATA ...]");
            return 1;
        }
        var control = new CommMonitorControl();
        ICommMonitor6Events_Event events = control.Events();
        events.OnMonitor += OnMonitor;
        events.OnAscii += OnAscii;
        Capture(control, args);

        events.OnAscii -= OnAscii;
        Console.WriteLine("OnAscii removed:");
        Capture(control, args);

        // The runtime disposes the provider when the control is released.
        ((IDisposable)events).Dispose();
        return 0;
    }

    // Fires each data item after the port name as bytes captured on that port.
    static void Capture(CommMonitorControl control, string[] args)
    {
        int pid = Process.GetCurrentProcess().Id;
        for (int i = 1; i < args.Length; i++)
            control.Capture(args[0], 0, pid, Encoding.ASCII.GetBytes(args[i]));
    }

    static void OnMonitor(string sPortName, int dwCtrlCode, int dwPID, ref object vtData, int dwSize)
    {
        Console.WriteLine("OnMonitor port={0} code={1} pid={2} data=[{3}] size={4}",
            sPortName, dwCtrlCode, dwPID, BitConverter.ToString((byte[])vtData).Replace('-', ' '), dwSize);
    }

    static void OnAscii(string sPortName, int dwCtrlCode, int dwPID, string sData, int dwSize)
    {
        Console.WriteLine("OnAscii   port={0} code={1} pid={2} data=\"{3}\" size={4}",
            sPortName, dwCtrlCode, dwPID, sData, dwSize);
    }
}
