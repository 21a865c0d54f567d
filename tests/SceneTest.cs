using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test begins with nothing stored and the example's scene, and reads the scripts' log.
/// </summary>
public abstract class SceneTest {
	protected readonly StringWriter log = new StringWriter();
	protected GameScene scene;

	protected SceneTest() {
		PlayerPrefs.DeleteAll();
		Console.SetOut(log);
		scene = new GameScene();
	}

	protected void AssertLogged(params string[] lines) {
		foreach (string line in lines) {
			Assert.Contains(line, log.ToString());
		}
	}
}
