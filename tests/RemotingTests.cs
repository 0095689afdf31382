/*
 * Checks TestObjServer from the caller's side: each test publishes a server and talks to it only
 * through an ITestObj proxy over TCP. One loopback channel, registered once by the static field,
 * serves both directions. It carries calls out to the published objects and subscription
 * call-backs in to the CClient and EventWrapper sinks. The last test checks DnsHelper against the
 * addresses and masks the machine reports.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using selvaRia.Icomm;
using selvaRia.ReMotingObj;
using Xunit;

public class RemotingTests
{
    private static readonly string ChannelUrl = Listen();

    /// <summary>
    /// One TCP channel on the loopback address carries the calls to the published servers and the
    /// call-backs to the subscribers.
    /// </summary>
    private static string Listen()
    {
        Hashtable properties = new Hashtable();
        // Port 0 lets the system choose a free port; the channel's URI then reports the port it
        // got.
        properties["port"] = 0;
        properties["bindTo"] = "127.0.0.1";
        properties["machineName"] = "127.0.0.1";
        BinaryServerFormatterSinkProvider formatter = new BinaryServerFormatterSinkProvider();
        // Full filtering lets the server deserialize the delegates to the sinks that subscriptions
        // carry.
        formatter.TypeFilterLevel = TypeFilterLevel.Full;
        TcpChannel channel = new TcpChannel(properties, new BinaryClientFormatterSinkProvider(), formatter);
        ChannelServices.RegisterChannel(channel, false);
        return ((ChannelDataStore)channel.ChannelData).ChannelUris[0];
    }

    private static ITestObj Publish(TestObjServer server)
    {
        // A fresh 32-digit hex name for each call keeps every test's server at its own URI.
        string uri = Guid.NewGuid().ToString("N");
        RemotingServices.Marshal(server, uri);
        // GetObject only builds the proxy; the first member call is what goes over the channel.
        return (ITestObj)Activator.GetObject(typeof(ITestObj), ChannelUrl + "/" + uri);
    }

    [Fact]
    public void TheTestSettingsAreReadThroughITestObj()
    {
        TestObjServer server = new TestObjServer("测试文字");
        server.ShuRuFa = "五笔";
        server.TestTime = 60;
        server.IsStart = true;
        ITestObj test = Publish(server);

        Assert.Equal("测试文字", test.GetTestTxt());
        Assert.Equal("五笔", test.GetShuRuFa());
        Assert.Equal(60, test.GetTestTime());
        Assert.True(test.GetIsStart());
    }

    [Fact]
    public void SendDataHandsTheSameUserDataToEverySubscriberSink()
    {
        ITestObj test = Publish(new TestObjServer("x"));
        List<UserData> received = new List<UserData>();
        CClient client = new CClient();
        client.Client += e => received.Add(e.User);
        EventWrapper wrapper = new EventWrapper();
        wrapper.OnSendedDataEvent += e => received.Add(e.User);
        test.OnSendedData += client.ClientSend;
        test.OnSendedData += wrapper.WarpperOnSendedData;

        UserData sent = new UserData();
        sent.Name = "alice";
        sent.IPAddress = "here";
        sent.Shudu = 42.5f;
        sent.ZhengQuLv = 97f;
        sent.JinDu = 0.5f;
        test.SendData(sent);

        // One entry per subscribed sink.
        Assert.Equal(2, received.Count);
        foreach (UserData user in received)
        {
            // The sinks receive deserialized copies carrying the same values, not the sent object
            // itself.
            Assert.NotSame(sent, user);
            Assert.Equal("alice", user.Name);
            Assert.Equal("here", user.IPAddress);
            Assert.Equal(42.5f, user.Shudu);
            Assert.Equal(97f, user.ZhengQuLv);
            Assert.Equal(0.5f, user.JinDu);
        }
    }

    [Fact]
    public void ASubscriberThatThrowsIsDroppedAndTheOthersStillGetTheData()
    {
        ITestObj test = Publish(new TestObjServer("x"));
        int failures = 0;
        int deliveries = 0;
        CClient failing = new CClient();
        failing.Client += e =>
        {
            failures++;
            throw new InvalidOperationException();
        };
        CClient client = new CClient();
        client.Client += e => deliveries++;
        test.OnSendedData += failing.ClientSend;
        test.OnSendedData += client.ClientSend;

        test.SendData(new UserData());
        test.SendData(new UserData());

        // The failing sink ran only on the first send, so it was removed after it threw. The other
        // sink still got both sends.
        Assert.Equal(1, failures);
        Assert.Equal(2, deliveries);
    }

    [Fact]
    public void SinksWithoutSubscriberDropTheResult()
    {
        // A sink with no handler attached must return without throwing.
        new CClient().ClientSend(new UserEventArgs());
        new EventWrapper().WarpperOnSendedData(new UserEventArgs());
    }

    [Fact]
    public void DnsHelperGivesTheFirstIPv4AddressAndTheFirstEnabledAdaptersMask()
    {
        IPAddress[] addresses = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
        // The expected value is the host's first IPv4 address, or its first address of any kind
        // when none is IPv4.
        Assert.Equal((addresses.FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork) ?? addresses[0]).ToString(), DnsHelper.GetIpAddress());

        string mask = NetworkInterface.GetAllNetworkInterfaces()
            .Where(a => a.NetworkInterfaceType != NetworkInterfaceType.Loopback && a.OperationalStatus == OperationalStatus.Up)
            .SelectMany(a => a.GetIPProperties().UnicastAddresses)
            .Where(u => u.Address.AddressFamily == AddressFamily.InterNetwork)
            .Select(u => u.IPv4Mask.ToString())
            .FirstOrDefault();
        Assert.Equal(mask ?? "0.0.0.0", DnsHelper.GetSubnet());
    }
}
