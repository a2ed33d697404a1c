// Stand-in for the Google Analytics plugin: sends nothing, prints each screen it is asked to log.
using System;

public class GoogleAnalytics : UnityEngine.Object
{
    public static GoogleAnalytics instance = new GoogleAnalytics();

    public void LogScreen(string title)
    {
        Console.WriteLine("Analytics: screen " + title);
    }
}
