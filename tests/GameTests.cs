using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its state in statics: these tests run one at a time, in one class.
public class GameTests
{
	static float Spin() => Engine.Objects.First(o => o.components.Any(c => c is Turn or startturn)).transform.rotation.eulerAngles.z;

	static StringWriter Capture()
	{
		var output = new StringWriter();
		Console.SetOut(output);
		return output;
	}

	[Fact]
	public void StartButtonOpensPlaySceneAndKeepsScreenAwake()
	{
		Screen.sleepTimeout = 0;
		Program.Begin();
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Program.Line("start");
		Assert.Equal("yuvarlak", Application.loadedLevelName);
	}
}
