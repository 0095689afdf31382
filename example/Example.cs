using System;
using System.Collections;
using System.Globalization;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Threading;
using selvaRia.Icomm;
using selvaRia.ReMotingObj;

/// <summary>
/// The host's part of the remoting library: publishes a TestObjServer, or connects to one as a
/// client that subscribes, sends one result and prints every result that arrives.
///   example server PORT TEXT INPUT-METHOD TIME [SECONDS]
///   example client URL NAME SPEED
/// </summary>
internal static class Example
{
    private static int Main(string[] args)
    {
        if (args.Length >= 5 && args[0] == "server")
        {
            Server(args);
            return 0;
        }
        if (args.Length == 4 && args[0] == "client")
        {
            Client(args);
            return 0;
        }
        Console.Error.WriteLine("usage: example server PORT TEXT INPUT-METHOD TIME [SECONDS] | example client URL NAME SPEED");
        return 2;
    }

    /// <summary>
    /// A TCP channel with the binary formatter at full type filtering, so that delegates to
    /// clients' sinks can be passed in subscriptions.
    /// </summary>
    private static void RegisterChannel(IDictionary properties)
    {
        BinaryServerFormatterSinkProvider formatter = new BinaryServerFormatterSinkProvider();
        formatter.TypeFilterLevel = TypeFilterLevel.Full;
        ChannelServices.RegisterChannel(new TcpChannel(properties, new BinaryClientFormatterSinkProvider(), formatter), false);
    }

    private static void Server(string[] args)
    {
        Hashtable properties = new Hashtable();
        properties["port"] = int.Parse(args[1]);
        RegisterChannel(properties);

        TestObjServer server = new TestObjServer(args[2]);
        server.ShuRuFa = args[3];
        server.TestTime = int.Parse(args[4]);
        server.IsStart = true;
        RemotingServices.Marshal(server, "TestObj");
        Console.WriteLine("TestObj published on port {0}", args[1]);

        if (args.Length > 5)
        {
            Thread.Sleep(int.Parse(args[5]) * 1000);
        }
        else
        {
            Console.ReadLine();
        }
    }

    private static void Client(string[] args)
    {
        // Call-backs come to the host name the server was reached by.
        Hashtable properties = new Hashtable();
        properties["port"] = 0;
        properties["machineName"] = new Uri(args[1]).Host;
        RegisterChannel(properties);

        ITestObj test = (ITestObj)Activator.GetObject(typeof(ITestObj), args[1]);
        Console.WriteLine("{0} {1} {2} {3}", test.GetTestTxt(), test.GetShuRuFa(), test.GetIsStart(), test.GetTestTime());

        CClient sink = new CClient();
        sink.Client += e => Console.WriteLine("{0} {1} {2} {3} {4}", e.User.Name, e.User.IPAddress, e.User.Shudu, e.User.ZhengQuLv, e.User.JinDu);
        SendedDataEventHandler handler = sink.ClientSend;
        test.OnSendedData += handler;

        // A moment for clients started together to subscribe before any of them sends.
        Thread.Sleep(1000);
        UserData user = new UserData();
        user.Name = args[2];
        user.Shudu = float.Parse(args[3], CultureInfo.InvariantCulture);
        user.IPAddress = DnsHelper.GetIpAddress();
        test.SendData(user);

        Thread.Sleep(3000);
        test.OnSendedData -= handler;
    }
}
