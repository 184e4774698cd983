/*
 * Exercises the clsUtilities request helpers. The tests build a login request without sending it,
 * POST a JSON body to a one-shot local HttpListener, download the shared contact page as text,
 * expect an error status to surface as WebException, and call Release on null and on a non-COM
 * object. ServeOnce runs each client call on a worker thread while the listener answers one
 * request.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using KarmaHelper;
using Newtonsoft.Json;
using Xunit;

public class UtilitiesTests
{
    // Serves one request on 127.0.0.1 at a free port; the handler sees it and writes the reply.
    static async Task<T> ServeOnce<T>(Action<HttpListenerContext> handle, Func<string, T> call)
    {
        // Port 0 lets the OS choose a free port. The probe is stopped so that HttpListener can
        // register that port.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        using var listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        // Only one request is accepted. Response.Close sends the reply the handler wrote; without
        // it the client would keep waiting.
        var served = listener.GetContextAsync().ContinueWith(t => { handle(t.Result); t.Result.Response.Close(); });
        // The helpers are synchronous, so the call runs on the thread pool while the listener's
        // continuation serves it.
        var result = await Task.Run(() => call($"http://127.0.0.1:{port}/api/"));
        // Awaiting the server task makes any handler exception surface and ensures captured values
        // are set before the asserts run.
        await served;
        return result;
    }

    static void Reply(HttpListenerContext context, int status, string text)
    {
        // The status is set before the body is written, because HttpListener sends the headers on
        // the first write.
        var bytes = Encoding.UTF8.GetBytes(text);
        context.Response.StatusCode = status;
        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
    }

    [Fact]
    public void LoginRequestIsJsonPostToSignIn()
    {
        var http = clsUtilities.GetLoginResquest();

        // A Timeout of 30000 means 30 seconds.
        Assert.Equal(("POST", "application/json", "application/json", 30000), (http.Method, http.ContentType, http.Accept, http.Timeout));
        // Only the scheme and path are checked, not the host.
        Assert.Equal(("https", "/accounts/sign_in"), (http.RequestUri.Scheme, http.RequestUri.AbsolutePath));
    }

    [Fact]
    public async Task JsonBodyIsPosted()
    {
        var body = JsonConvert.SerializeObject(new NoteList { note = new Note { body = "Hello", parent_id = "17" } });
        string seen = null;

        var answer = await ServeOnce(context =>
        {
            var request = context.Request;
            // Method, content type and body are joined into one string, so one equality checks all
            // three.
            seen = $"{request.HttpMethod} {request.ContentType} {new StreamReader(request.InputStream).ReadToEnd()}";
            Reply(context, 201, @"{""id"":""55""}");
        }, url =>
        {
            var http = clsUtilities.GetResquest(url);
            // The using closes the request stream before GetResponse sends the request and reads
            // the reply.
            using (var writer = new StreamWriter(http.GetRequestStream()))
                writer.Write(body);
            using (var response = http.GetResponse())
                return new StreamReader(response.GetResponseStream()).ReadToEnd();
        });

        Assert.Equal($"POST application/json {body}", seen);
        Assert.Equal(@"{""id"":""55""}", answer);
    }

    [Fact]
    public async Task ReplyIsDownloadedAsText()
    {
        // GetWebclientRequest fits Func<string, string>, so it is passed directly as the client
        // call.
        var text = await ServeOnce(context => Reply(context, 200, ContactTests.Page), clsUtilities.GetWebclientRequest);

        var root = JsonConvert.DeserializeObject<ContactRoot>(text);
        Assert.Equal(41, root.Totalcount);
        Assert.Equal("Byron", root.results[0].last_name);
    }

    [Fact]
    public async Task MissingAddressThrowsWebException()
    {
        // A 404 reply makes the download throw WebException, and ServeOnce lets it propagate.
        await Assert.ThrowsAsync<WebException>(() =>
            ServeOnce(context => Reply(context, 404, "not found"), clsUtilities.GetWebclientRequest));
    }

    [Fact]
    public void ReleaseIgnoresNullAndRefusesNonComObject()
    {
        // Release must return on null without throwing.
        clsUtilities.Release(null);

        var refused = Record.Exception(() => clsUtilities.Release(new object()));
        // Either exception type is accepted for a plain object that is not a COM object. If
        // nothing is thrown, refused is null and the message is empty.
        Assert.True(refused is PlatformNotSupportedException || refused is ArgumentException, refused?.ToString());
    }
}
