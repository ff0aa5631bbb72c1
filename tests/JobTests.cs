/*
 * Drives one shared Scene with typed lines, checking the text Frame returns and the request that
 * reaches a local HttpListener in the strip's place. Static fields initialise in order, so the
 * listener runs before the Scene gets its URL.
 */
using System.Net;
using Xunit;

public class JobTests
{
    const string url = "http://127.0.0.1:8157";
    const string buttons = "buttons: rainbow colour wave off";
    static readonly HttpListener strip = Listen();
    // One scene for all tests: Find sees every object that the process ever made.
    static readonly Scene scene = new(url);

    static HttpListener Listen() {
        var listener = new HttpListener();
        listener.Prefixes.Add(url + "/");
        listener.Start();
        return listener;
    }

    /// <summary>
    /// Answers the next request and returns its path and query, or fails with a TimeoutException
    /// after five seconds.
    /// </summary>
    static async Task<string> Received() {
        var context = await strip.GetContextAsync().WaitAsync(TimeSpan.FromSeconds(5));
        context.Response.Close();
        return context.Request.Url.PathAndQuery;
    }

    [Fact]
    public async Task RainbowSendsItsFade() {
        scene.Frame("rainbow");
        Assert.Equal("/rainbow?fade=3000", await Received());
    }

    [Theory]
    [InlineData("colour", "Colour Picker", "/setleds?r=200&g=10&b=0&fade=1000")]
    [InlineData("wave", "Wave Picker", "/wave?r=200&g=10&b=0&fade=5000")]
    public async Task ConfirmSendsTheSlidersAndHides(string button, string picker, string request) {
        scene.Frame(button);
        // 200.7 is expected to show as r = 200, with the fraction dropped.
        scene.Frame("red 200.7");
        scene.Frame("green 10");
        Assert.Equal(picker + ": Color32 { r = 200, g = 10, b = 0, a = 255 }", scene.Frame("blue 0"));
        Assert.Equal(buttons, scene.Frame("confirm"));
        Assert.Equal(request, await Received());
    }

    [Theory]
    [InlineData("colour")]
    [InlineData("wave")]
    public async Task EscapeHidesThePickerAndSendsNothingBeforeOff(string button) {
        scene.Frame(button);
        Assert.Equal(buttons, scene.Frame("escape"));
        // Received takes the first request, so a request sent on escape would show up here instead
        // of ledsoff.
        scene.Frame("off");
        Assert.Equal("/ledsoff?fade=500", await Received());
    }
}
