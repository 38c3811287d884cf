// Stand-in for the ad service: it shows no ads, and writes a console line for each request.
using System;

public class AdManager
{
    public static AdManager Instance = new AdManager();

    public void HideBanner() { Console.WriteLine("ad: hide banner"); }
    public void ShowSequence(int sequence) { Console.WriteLine("ad: full-screen ad " + sequence); }
    public void MediumRectBanner() { Console.WriteLine("ad: medium rectangle banner"); }
}
