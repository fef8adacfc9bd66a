// Hooks a handler to each of the control's five events through the library's event provider, on
// the stand-in for the control in stubs/, and raises the events named on the command line:
//   dotnet run --project example -- EventMsg 7 AlarmStatus 2 TestCode 9 Click DblClick
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using TVR20Lib;
using TVR20Lib.Stubs;

Tvr20Stub control = new Tvr20Stub();
List<Action> raises = new List<Action>();
for (int i = 0; i < args.Length; i++)
{
    string name = args[i];
    short value = 0;
    bool known = name is "EventMsg" or "AlarmStatus" or "TestCode"
        ? i + 1 < args.Length && short.TryParse(args[++i], out value)
        : name is "Click" or "DblClick";
    if (!known)
    {
        Console.Error.WriteLine("usage: example [EventMsg|AlarmStatus|TestCode <short> | Click | DblClick]...");
        return 1;
    }
    raises.Add(name switch
    {
        "EventMsg" => () => control.EventMsg(value),
        "AlarmStatus" => () => control.AlarmStatus(value),
        "TestCode" => () => control.TestCode(value),
        "Click" => control.Click,
        _ => control.DblClick,
    });
}

// The runtime's part for a control: the provider named by the event interface's attribute, on the
// control's connection point container.
ComEventInterfaceAttribute eventInterface = typeof(_Tvr20Events_Event).GetCustomAttribute<ComEventInterfaceAttribute>();
_Tvr20Events_Event events = (_Tvr20Events_Event)Activator.CreateInstance(eventInterface.EventProvider, control);

_Tvr20Events_EventMsgEventHandler onEventMsg = code => Console.WriteLine($"EventMsg {code}");
events.EventMsg += onEventMsg;
events.AlarmStatus += channel => Console.WriteLine($"AlarmStatus {channel}");
events.TestCode += code => Console.WriteLine($"TestCode {code}");
events.Click += () => Console.WriteLine("Click");
events.DblClick += () => Console.WriteLine("DblClick");
raises.ForEach(raise => raise());

events.EventMsg -= onEventMsg;
Console.WriteLine("EventMsg handler removed");
raises.ForEach(raise => raise());

((IDisposable)events).Dispose();
Console.WriteLine($"sinks held after Dispose: {control.SinkCount}");
return 0;
