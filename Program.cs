// The start: does the engine's part for the three scripts, and sends each line read as a pressed button.
using System;
using System.Threading;
using UnityEngine;

TimetoGotoScene timer = new TimetoGotoScene();
timer.SceneName = args[0];
MonoBehaviour[] scripts = { new AndroidGoogleAd(), new iAd(), timer };

void Send(string message)
{
	foreach(MonoBehaviour script in scripts)
	{
		script.SendMessage(message);
	}
}

Send("Awake");
Send("Start");
string line;
while((line = Console.ReadLine()) != null)
{
	Send(line);
}
SpinWait.SpinUntil(() => Application.loadedLevelName != null);
