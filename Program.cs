// The start: does the engine's part for the three scripts, and sends each line read as a pressed button.
using System;
using System.Threading;
using UnityEngine;

MonoBehaviour[] scripts = { new AndroidGoogleAd(), new iAd(), new TimetoGotoScene { SceneName = args[0] } };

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
