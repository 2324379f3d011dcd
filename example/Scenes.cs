using UnityEngine;

public static class Scenes
{
	public static void Build(string scene)
	{
		switch (scene)
		{
			case "Main Menu": MainMenuScene(); break;
			default: Debug.Log("no scene named " + scene + " in this project"); break;
		}
	}

	static void MainMenuScene()
	{
		var menu = Make("MainMenu", 0, 0).AddComponent<MainMenu>();
		Button("Play", 0, 1.5f, menu.gameObject, "onPlayClick");
		Button("MoreFun", -1.5f, -1, menu.gameObject, "onMoreFun");
		Button("RateUs", 1.5f, -1, menu.gameObject, "onRateUs");
		menu.ExitScreen = Make("ExitScreen", 0, 0, null, false);
		Button("Exit", 0, -3, menu.gameObject, "onExitClick", menu.ExitScreen);
		menu.loadingImage = Make("Loading", 0, 0);
		menu.loadingImage.AddComponent<LoadingScreen>();
		Make("Bar", 0, -4, menu.loadingImage).transform.localScale = new Vector3(0, 1, 1);
		var music = Make("Music", 0, 0);
		music.AddComponent<AudioSource>();
		music.AddComponent<DontDestoryObject>();
	}

	static GameObject Make(string name, float x, float y, GameObject parent = null, bool active = true)
	{
		var gameObject = new GameObject(name);
		gameObject.transform.SetParent(parent?.transform);
		gameObject.transform.localPosition = new Vector3(x, y, 0);
		gameObject.SetActive(active);
		return gameObject;
	}

	static GameObject Button(string name, float x, float y, GameObject target, string message, GameObject parent = null)
	{
		var button = Make(name, x, y, parent);
		button.AddComponent<BoxCollider>();
		var tk2d = button.AddComponent<tk2dButton>();
		tk2d.targetObject = target;
		tk2d.messageName = message;
		return button;
	}
}
