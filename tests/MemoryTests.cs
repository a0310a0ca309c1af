using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class MemoryTests
{
    [Fact]
    public void CountdownsShowMinutesAndPaddedSecondsAndARunOutOneShowsZero()
    {
        Assert.Equal("62:05", TimeFunctions.GetMinsAndSecsFromSecs(3725));
        Assert.Equal("0:00", TimeFunctions.GetMinsAndSecsFromSecs(-7));
    }

    [Fact]
    public void OnlineTimeIsTheTimeServersDateAndMinusOneWithoutIt()
    {
        var server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        Task serve = Task.Run(() =>
        {
            using (var client = server.AcceptTcpClient())
            {
                var stream = client.GetStream();
                stream.Read(new byte[4096], 0, 4096);
                var answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nDate: Fri, 29 Sep 2017 00:00:00 GMT\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                stream.Write(answer, 0, answer.Length);
            }
        });
        try
        {
            Environment.SetEnvironmentVariable(TimeOnlineFunctions.TimeServerSetting, null);
            Assert.Equal(-1, TimeOnlineFunctions.GetOnlineUnixTime());
            Environment.SetEnvironmentVariable(TimeOnlineFunctions.TimeServerSetting, "http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port + "/");
            Assert.Equal(1506643200, TimeOnlineFunctions.GetOnlineUnixTime());
            serve.Wait();
            // The server has gone: no answer is a failure, not a time.
            server.Stop();
            Assert.Equal(-1, TimeOnlineFunctions.GetOnlineUnixTime());
        }
        finally
        {
            Environment.SetEnvironmentVariable(TimeOnlineFunctions.TimeServerSetting, null);
            server.Stop();
        }
    }
}
