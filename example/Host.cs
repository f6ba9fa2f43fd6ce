// The host, in Unity's place: builds the menu scene, then plays typed lines (see README.md).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host {

	static void Main () {
		BuildScene();
		string line;
		while ((line = Console.ReadLine()) != null)
			Run(line);
	}

	public static void BuildScene () {
		GameObject.DestroyAll();
		// Each MonoBehaviour type declared outside any namespace gets its own object named after
		// the type, so Run can find it by that name.
		foreach (Type type in typeof(Host).Assembly.GetTypes())
			if (type.IsSubclassOf(typeof(MonoBehaviour)) && type.Namespace == null)
				new GameObject(type.Name).AddComponent(type);
		// These run after the Awake calls above have set the static references;
		// Children("LevelLock", 5) gives LevelLock1 to LevelLock5.
		PlusButtonsAPIExample.mee.Buttons = Children("GPlusButton", 2);
		LevelUnlockSystem.Instance.LevelLocks = Children("LevelLock", 5);
		CarSelectionHandler.Instance.CarLocks = Children("CarLock", CarSelectionHandler.UNLOCKALLCARS.Length);
		FBLoginButton.Obj.LoginText = (TextMesh)FBLoginButton.Obj.gameObject.AddComponent(typeof(TextMesh));
		FBLoginButton.Obj.RefBtn = new GameObject[0];
		FBLoginButton.Obj.ShouldBeActive = true;
		// Zero seconds runs the pending Start calls, and any Invoke already due, without moving
		// the clock.
		MonoBehaviour.RunFrames(0);
	}

	static GameObject[] Children (string name, int count) {
		return Enumerable.Range(1, count).Select(i => new GameObject(name + i)).ToArray();
	}

	public static void Run (string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// An empty line, a missing word, a bad number or a hidden or unknown object throws here
		// and prints the usage line.
		try {
			if (words[0] == "wait")
				MonoBehaviour.RunFrames(float.Parse(words[1], CultureInfo.InvariantCulture));
			else
				GameObject.Find(words[0]).SendMessage(words[1], words[2..]);
		}
		catch (Exception) {
			Console.WriteLine("Type OBJECT METHOD [ARG ...] or wait SECONDS");
		}
	}
}
