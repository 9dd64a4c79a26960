using System;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world: tests run one at a time, each from a clean engine.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class EngineTest
{
	protected EngineTest()
	{
		EngineHost.Reset();
	}

	protected static T Build<T>(string name, Action<T> set = null, Transform parent = null) where T : Component
	{
		return EngineHost.Build(name, set, parent);
	}

	// A press and release of a key over two frames.
	protected static void Press(KeyCode key)
	{
		EngineHost.SetKey(key, true);
		EngineHost.Frame();
		EngineHost.SetKey(key, false);
		EngineHost.Frame();
	}

	// The kit's headset buttons (MVRInput with its left and right MVRButton).
	protected static MVRInput Headset()
	{
		return Build<MVRInput>("MVRInput", i => {
			i._leftButton = Build<MVRButton>("LeftButton", null, i.transform);
			i._rightButton = Build<MVRButton>("RightButton", null, i.transform);
		});
	}

	protected static bool Logged(string text)
	{
		return Debug.lines.Exists(l => l.Contains(text));
	}
}
