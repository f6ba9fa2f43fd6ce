// Stand-in for the Facebook SDK, which can't be reached here: logs in at once, prints posts and requests, finds no friends.
using System;

public static class FB
{
	public static bool IsLoggedIn { get; private set; }

	public static void Login(string scope, Action callback = null)
	{
		IsLoggedIn = true;
		Console.WriteLine("Facebook: logged in (" + scope + ")");
		callback?.Invoke();
	}

	public static void Logout() { IsLoggedIn = false; Console.WriteLine("Facebook: logged out"); }

	public static void Feed(string link, string caption) => Console.WriteLine("Facebook: posted \"" + caption + "\" " + link);

	public static void AppRequest(string message, Action callback)
	{
		Console.WriteLine("Facebook: asked friends \"" + message + "\"");
		callback();
	}

	public static void API(string query, Action<string[]> callback) { callback(new string[0]); }
}
