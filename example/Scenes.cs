/*
 * Builds each named scene's objects from code. Build picks a builder by name and logs names it
 * does not know. Each builder creates objects through Make, which parents, positions and sets
 * their active flag, and through the Sprite, Item, Button and Category helpers. It then wires the
 * created objects into the fields of the scene's scripts. Buttons are colliders with a tk2dButton
 * that sends a named message to a target, mostly the scene's main script.
 */
using UnityEngine;

public static class Scenes
{
	public static void Build(string scene)
	{
		switch (scene)
		{
			case "Main Menu": MainMenuScene(); break;
			case "MaskMakingScene": MaskMakingScene(); break;
			case "CleaningScene": CleaningScene(); break;
			case "DressUpScene": DressUpScene(); break;
			default: Debug.Log("no scene named " + scene + " in this project"); break;
		}
	}

	static void MainMenuScene()
	{
		var menu = Make("MainMenu", 0, 0).AddComponent<MainMenu>();
		Button("Play", 0, 1.5f, menu.gameObject, "onPlayClick");
		Button("MoreFun", -1.5f, -1, menu.gameObject, "onMoreFun");
		Button("RateUs", 1.5f, -1, menu.gameObject, "onRateUs");
		// The exit screen starts hidden and is the parent of the Exit button, so Engine.Press can
		// hit that button only while the screen is active.
		menu.ExitScreen = Make("ExitScreen", 0, 0, null, false);
		Button("Exit", 0, -3, menu.gameObject, "onExitClick", menu.ExitScreen);
		menu.loadingImage = Make("Loading", 0, 0);
		menu.loadingImage.AddComponent<LoadingScreen>();
		// The bar is a child of the loading object and starts with an x scale of 0.
		Make("Bar", 0, -4, menu.loadingImage).transform.localScale = new Vector3(0, 1, 1);
		var music = Make("Music", 0, 0);
		music.AddComponent<AudioSource>();
		music.AddComponent<DontDestoryObject>();
	}

	static void MaskMakingScene()
	{
		var mask = Make("MaskMaking", 0, 0).AddComponent<MaskMaking>();
		var bowl = Make("Bowl", 0.3f, -3.3f);
		// The collider is 2.4 by 1.6 around (0.3, -3.3), so it spans x -0.9 to 1.5 and y -4.1 to
		// -2.5; the tests drop every item at its centre.
		bowl.AddComponent<BoxCollider>().size = new Vector3(2.4f, 1.6f, 1);
		// One hidden star object is shared by every drag script below.
		var star = Make("StarParticle", 0, 0, null, false);
		// Only the flower is built with its collider and ScaleTo on; the egg, peach and bottle
		// start with both off.
		var egg = Item("Egg", 1.1f, 2.6f, false);
		var peach = Item("Peach", -1.12f, 0.72f, false);
		var bottle = Item("Bottle", 1.23f, 0.94f, false);
		mask.Flower = Item("Flower", -0.96f, 2.76f, true);
		// Each drag script is given the next item in line: the flower's gets the egg, the egg's
		// gets the peach, and the peach's gets the bottle.
		var dragFlower = mask.Flower.AddComponent<DragFlower>();
		dragFlower.Pointer = Make("FlowerPointer", 0, 0, null, false);
		dragFlower.Bowl = bowl;
		dragFlower.Egg = egg;
		dragFlower.StarParticle = star;
		var dragEgg = egg.AddComponent<DragEgg>();
		dragEgg.Pointer = Make("EggPointer", 0, 0, null, false);
		dragEgg.Bowl = bowl;
		dragEgg.Peach = peach;
		dragEgg.EggAnim = Make("EggAnim", 0.3f, -3.3f, null, false);
		dragEgg.StarParticle = star;
		var dragPeach = peach.AddComponent<DragPeach>();
		dragPeach.Pointer = Make("PeachPointer", 0, 0, null, false);
		dragPeach.Bowl = bowl;
		dragPeach.Bottle = bottle;
		dragPeach.PeachAnim = Make("PeachAnim", 0.3f, -3.3f, null, false);
		dragPeach.StarParticle = star;
		bottle.AddComponent<AudioSource>().enabled = false;
		var dragBottle = bottle.AddComponent<DragBottle>();
		dragBottle.Pointer = Make("BottlePointer", 0, 0, null, false);
		dragBottle.Bowl = bowl;
		dragBottle.BottleParticle = Make("BottleParticle", 0.3f, -3.3f, null, false);
		// The chained assignments give DragBottle and MaskMaking the same mixture, brush pointer
		// and brush objects.
		dragBottle.Mixture = mask.BottleMixture = Sprite("BottleMixture", 0.3f, -3.3f, 0);
		dragBottle.BrushPointer = mask.Brushpointer = Make("BrushPointer", 0, 0, null, false);
		// Brush is a button that sends onBrushClick, but its collider is switched off just below,
		// so it cannot be pressed when the scene starts.
		dragBottle.Brush = mask.Brush = Button("Brush", -1.8f, -1.5f, mask.gameObject, "onBrushClick");
		dragBottle.StarParticle = star;
		mask.Brush.GetComponent<BoxCollider>().enabled = false;
		mask.Brush.AddComponent<ScaleTo>().enabled = false;
		mask.Brush.AddComponent<Animator>().enabled = false;
		mask.Mixture = Sprite("Mask", 0, 1.5f, 0);
		// Next is built at x 8, outside Engine.Press's hit area of |x| ≤ 2.8 and |y| ≤ 5, so it
		// cannot be pressed where it starts.
		mask.Next = Button("Next", 8, -4.4f, mask.gameObject, "onNextClick");
		Button("Back", -2.2f, 4.4f, mask.gameObject, "onBackClick");
		mask.Baloons = Make("Baloons", 0, 0, null, false);
		mask.loadingImage = Make("Loading", 0, 0, null, false);
	}

	static void CleaningScene()
	{
		var star = Make("StarParticle", 0, 0, null, false);
		var soap = Item("Soap", 0, -4.28f, true).AddComponent<DragSoap>();
		soap.gameObject.AddComponent<AudioSource>().enabled = false;
		soap.Soappointer = Make("Soappointer", 0, 0, null, false);
		soap.StarParticle = star;
		soap.SoapEffect = Make("SoapEffect", 0, 0);
		// Builds 37 transparent foam sprites in a grid 7 wide with 0.2 spacing from (-0.6, 0.4),
		// each with a 0.2-square collider. For example, i = 36 gives column 1, row 5, at (-0.4,
		// 1.4).
		for (int i = 0; i < 37; i++)
			Sprite("Foam" + i, -0.6f + 0.2f * (i % 7), 0.4f + 0.2f * (i / 7), 0, soap.SoapEffect).AddComponent<BoxCollider>().size = new Vector3(0.2f, 0.2f, 1);
		soap.EyeBlinking = Make("EyeBlinking", 0, 1.5f);
		soap.EyeBlinking.AddComponent<Animator>();
		soap.EyeBlinking.AddComponent<MeshRenderer>().enabled = false;
		// Shower starts at x 8 and is the parent of the towel and its effects, so their world
		// positions move with it.
		soap.Shower = Make("Shower", 8, 0);
		// The towel's local (0, -4.28) under the shower gives a world position of (8, -4.28),
		// outside the hit area until the shower moves.
		var towel = Item("Towel", 0, -4.28f, true, soap.Shower).AddComponent<DragTowel>();
		towel.gameObject.AddComponent<MeshRenderer>();
		towel.gameObject.AddComponent<AudioSource>().enabled = false;
		towel.ShowerEffect = Sprite("ShowerEffect", 0, 1, 1, soap.Shower);
		towel.ShowerEffect.AddComponent<BoxCollider>().size = new Vector3(2, 2, 1);
		towel.TowelPointer = Make("TowelPointer", 0, 0, soap.Shower, false);
		towel.TowelAfterPick = Make("TowelAfterPick", 0, 0, soap.Shower, false);
		towel.Pbar = Make("Pbar", 2.3f, 0, null, false);
		// The fill starts with a y scale of 0 under the hidden progress bar.
		Make("Fill", 0, 0, towel.Pbar).transform.localScale = new Vector3(1, 0, 1);
		towel.PimpleRemover = Make("PimpleRemover", 8, 0);
		towel.StarParticle = star;
	}

	static void DressUpScene()
	{
		var dressUp = Make("DressUpScene", 0, 0).AddComponent<DressUpScene>();
		dressUp.Hairs = Category("Hairs");
		dressUp.Dresses = Category("Dresses");
		dressUp.Crowns = Category("Crowns");
		dressUp.Neckless = Category("Neckless");
		dressUp.Wings = Category("Wings");
		dressUp.Buttons = Make("Buttons", 0, 0);
		// Button and message names are built from these words, which differ from the category
		// names. For example, index 3 gives NecklesButton at y 4 - 4.5 = -0.5, sending
		// onNecklesClick.
		string[] categories = { "Hair", "Dress", "Crown", "Neckles", "Wings" };
		for (int i = 0; i < categories.Length; i++)
			Button(categories[i] + "Button", -2.3f, 4 - 1.5f * i, dressUp.gameObject, "on" + categories[i] + "Click", dressUp.Buttons);
		// Camera is built at x -8, outside the hit area.
		Button("Camera", -8, -3.5f, dressUp.gameObject, "onCameraClick", dressUp.Buttons);
		dressUp.Frame = Make("Frame", 0, 0, null, false);
		dressUp.Baloons = Make("Baloons", 0, 0, null, false);
		dressUp.StarParticle = Make("StarParticle", 0, 0, null, false);
		dressUp.AreYou = Make("AreYou", 0, 0, null, false);
		// Yes is a child of the hidden AreYou object, so it can be pressed only while AreYou is
		// active.
		Button("Yes", 0, -1, dressUp.gameObject, "Yes", dressUp.AreYou);
		Button("Home", 2.3f, 4.4f, dressUp.gameObject, "onHomeClick");
		Button("Back", 2.3f, 3, dressUp.gameObject, "onBackClick");
		Button("MoreFun", 2.3f, -3, dressUp.gameObject, "onMoreFun");
		Button("RateUs", 2.3f, -4.4f, dressUp.gameObject, "onRateUs");
	}

	/// <summary>
	/// Makes a parent with three children named 0, 1 and 2, of which only child 0 starts active.
	/// </summary>
	static GameObject Category(string name)
	{
		var category = Make(name, 0, 0);
		for (int i = 0; i < 3; i++)
			Make(i.ToString(), 0, 0, category, i == 0);
		return category;
	}

	/// <summary>
	/// The sprite is white, and its alpha is set by the alpha argument.
	/// </summary>
	static GameObject Sprite(string name, float x, float y, float alpha, GameObject parent = null)
	{
		var sprite = Make(name, x, y, parent);
		sprite.AddComponent<tk2dSprite>().color = new Color(1, 1, 1, alpha);
		return sprite;
	}

	/// <summary>
	/// The item is an opaque sprite; on switches its collider and its ScaleTo on or off together.
	/// </summary>
	static GameObject Item(string name, float x, float y, bool on, GameObject parent = null)
	{
		var item = Sprite(name, x, y, 1, parent);
		item.AddComponent<BoxCollider>().enabled = on;
		item.AddComponent<ScaleTo>().enabled = on;
		return item;
	}

	/// <summary>
	/// The position is local, so under a parent it is an offset from the parent; a null parent
	/// leaves the object at the root.
	/// </summary>
	static GameObject Make(string name, float x, float y, GameObject parent = null, bool active = true)
	{
		var gameObject = new GameObject(name);
		gameObject.transform.SetParent(parent?.transform);
		gameObject.transform.localPosition = new Vector3(x, y, 0);
		gameObject.SetActive(active);
		return gameObject;
	}

	/// <summary>
	/// The collider keeps its default size of one unit around the button's position.
	/// </summary>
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
