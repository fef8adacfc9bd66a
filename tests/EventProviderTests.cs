/*
 * Tests the event provider named by the event interface's attribute, run against the stub control.
 * Each handler appends a line to received, and assertions check that list and how many sinks the
 * stub holds. xUnit builds a new instance for each test, so no sinks or lines carry over between
 * tests.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using TVR20Lib;
using TVR20Lib.Stubs;
using Xunit;

public class EventProviderTests
{
    private readonly Tvr20Stub control = new Tvr20Stub();
    private readonly List<string> received = new List<string>();
    private readonly _Tvr20Events_Event events;

    public EventProviderTests()
    {
        // The provider is created with the stub as its only constructor argument, so subscribing
        // advises sinks on the stub.
        Type provider = typeof(_Tvr20Events_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
        events = (_Tvr20Events_Event)Activator.CreateInstance(provider, control);
    }

    private void OnEventMsg(short code) => received.Add($"EventMsg {code}");
    private void OnAlarmStatus(short channel) => received.Add($"AlarmStatus {channel}");
    private void OnTestCode(short code) => received.Add($"TestCode {code}");
    private void OnClick() => received.Add("Click");
    private void OnDblClick() => received.Add("DblClick");

    private void SubscribeAll()
    {
        events.EventMsg += OnEventMsg;
        events.AlarmStatus += OnAlarmStatus;
        events.TestCode += OnTestCode;
        events.Click += OnClick;
        events.DblClick += OnDblClick;
    }

    private void RaiseAll()
    {
        control.EventMsg(7);
        control.AlarmStatus(2);
        control.TestCode(9);
        control.Click();
        control.DblClick();
    }

    [Fact]
    public void EachEventReachesOnlyItsOwnHandlerWithItsArgument()
    {
        SubscribeAll();
        RaiseAll();
        Assert.Equal(new[] { "EventMsg 7", "AlarmStatus 2", "TestCode 9", "Click", "DblClick" }, received);
        // Five handlers mean five advised sinks: one per handler.
        Assert.Equal(5, control.SinkCount);
    }

    [Fact]
    public void RemovedHandlerGetsNothingMoreWhileOthersStay()
    {
        SubscribeAll();
        events.EventMsg -= OnEventMsg;
        Assert.Equal(4, control.SinkCount);
        // Removing the same handler again, or a lambda that was never added, leaves the count at 4
        // and throws nothing.
        events.EventMsg -= OnEventMsg;
        events.AlarmStatus -= channel => received.Add("never added");
        Assert.Equal(4, control.SinkCount);
        RaiseAll();
        Assert.Equal(new[] { "AlarmStatus 2", "TestCode 9", "Click", "DblClick" }, received);
    }

    [Fact]
    public void DisposeEndsEveryHookupAndAnAddConnectsAgain()
    {
        SubscribeAll();
        IDisposable disposable = (IDisposable)events;
        disposable.Dispose();
        Assert.Equal(0, control.SinkCount);
        RaiseAll();
        Assert.Empty(received);
        // A second Dispose changes nothing. The next add connects again from scratch, which gives
        // one sink.
        disposable.Dispose();
        events.Click += OnClick;
        control.Click();
        Assert.Equal(new[] { "Click" }, received);
        Assert.Equal(1, control.SinkCount);
    }
}
