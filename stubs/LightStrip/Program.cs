// Stand-in for the light strip: prints each request's path and query, answers an empty 200.
using System.Net;

var listener = new HttpListener();
listener.Prefixes.Add(args[0] + "/");
listener.Start();
while (true) {
    var context = listener.GetContext();
    Console.WriteLine(context.Request.Url.PathAndQuery);
    context.Response.Close();
}
