// A stand-in for the Clickatell gateway, serving one account.
using System.Net;
using System.Text;

var listener = new HttpListener();
listener.Prefixes.Add(args[0]);
listener.Start();
int count = 0;
while (true)
{
    var context = listener.GetContext();
    var query = context.Request.QueryString;
    string answer = "ERR: 001, Authentication failed";
    // Only the one account given as arguments 1 to 3 is accepted here, while the real gateway
    // checks the credentials of each of its accounts.
    if (query["user"] == args[1] && query["password"] == args[2] && query["api_id"] == args[3])
    {
        answer = "ID: " + ++count;
        Console.WriteLine(query["to"] + ": " + query["text"]);
    }
    Console.WriteLine(answer);
    context.Response.Close(Encoding.UTF8.GetBytes(answer), false);
}
