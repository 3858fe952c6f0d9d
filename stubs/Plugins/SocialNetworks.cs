// Stand-in for the phone's share sheet: tells the host what would be shared; nothing is sent.
using UnityEngine;

public static class SocialNetworks
{
	public static void ShareURL(string title, string url)
	{
		Engine.tell("shares " + title + " " + url);
	}
}
