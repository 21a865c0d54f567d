/*
 * Builds the scene the game's scripts expect as plain objects in code, then drives drags and
 * contacts on it the way the engine would. The constructor starts a fresh scene, then makes each
 * object with Make and adds the behaviours. It hands the scripts their references through public
 * fields on GameManager, ShopItem, DragMoveCashier and the camera scripts. AddComponent already
 * runs Awake, so anything set after it counts only from Start on, which the first Engine.Frames
 * call runs. DragFromShelf and DragItem call a handler's begin, drag and end methods in order.
 * Between drag and end they can fire an Engine.Touch contact, as if the item passed over the
 * target mid-drag.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The engine's part: builds in code the scene that the scripts expect, and gives its drags and contacts.
/// </summary>
public class GameScene {
	public GameObject camera, follower, managers, content, shelfItem, prefab, cart, shopItems, cartMask, cartFront, finishLine;
	public GameObject counter, belt, beltCashier, scannerCashier, bread, bag, bagFront, itemLocation;
	public GameManager game;
	public SoundManager sound;
	public MasterCenter master;

	public GameScene() {
		Engine.NewScene();
		camera = Make("Main Camera", new Vector3(0, 0, -10), null);
		// The camera is the first made after NewScene cleared Camera.main, so it becomes
		// Camera.main.
		camera.AddComponent<Camera>();
		managers = Make("Managers", Vector3.zero, null);
		game = managers.AddComponent<GameManager>();
		sound = managers.AddComponent<SoundManager>();
		// GetFields with no flags gives only public fields, so each public AudioSource field of
		// SoundManager gets its own source. SoundManager's Awake has already run without them, so
		// only its Start and later calls can use them.
		foreach (FieldInfo f in typeof(SoundManager).GetFields()) {
			if (f.FieldType == typeof(AudioSource)) {
				f.SetValue(sound, managers.AddComponent<AudioSource>());
			}
		}
		master = managers.AddComponent<MasterCenter>();
		master.isTest = false;
		master.AppLovinSdkKey = "example-key";

		cart = Make("Cart", new Vector3(-6, -2), null, true);
		cart.AddComponent<DragSprite>();
		cart.AddComponent<CartHit>();
		shopItems = Make("ShopItems", Vector3.zero, cart.transform);
		cartMask = Make("CartMask", Vector3.zero, shopItems.transform);
		game.cartMask = cartMask;
		// Two slots, at local (-0.5, 0.5) and (0.5, 0.5) from the cart, so the cart holds two
		// items.
		game.itemsInCart = new List<Transform> { Make("Slot0", new Vector3(-0.5f, 0.5f), cart.transform).transform, Make("Slot1", new Vector3(0.5f, 0.5f), cart.transform).transform };
		cartFront = Make("CartFront", new Vector3(1, 0), cart.transform, true);
		finishLine = Make("FinishLine", new Vector3(2, -2), null, true);
		finishLine.AddComponent<FinishLine>();
		// GameManager.Update moves this camera through SmoothCamera2D.instance only once
		// checkingOut is set, so the camera stays put during shopping.
		camera.AddComponent<SmoothCamera2D>().target = cart.transform;
		follower = Make("Follower", new Vector3(0, 0, -10), null);
		follower.AddComponent<SmoothFollowCSharp>().target = cart.transform;

		counter = Make("Counter", new Vector3(10, 0), null);
		belt = Make("Belt", new Vector3(-2, -1), counter.transform, true);
		beltCashier = Make("BeltCashier", new Vector3(-2, -0.5f), counter.transform);
		scannerCashier = Make("ScannerCashier", new Vector3(1, -0.5f), counter.transform);
		game.beltCashier = beltCashier;
		game.scannerCashier = scannerCashier;
		bag = Make("Bag", new Vector3(14, -1), null);
		bagFront = Make("BagFront", new Vector3(0, -0.5f), bag.transform, true);
		itemLocation = Make("ItemLocation", new Vector3(0, 0.5f), bag.transform);
		game.itemLocation = itemLocation;
		game.registerBtnAnimations = new[] { Make("RegisterBtn", new Vector3(12, 2), null).AddComponent<Animation>(), Make("RegisterBtnLarge", new Vector3(12, 3), null).AddComponent<Animation>() };

		// The prefab is a live scene object parked at y -20. ShopItem makes copies of it, named
		// "Item(Clone)" by Instantiate.
		prefab = Make("Item", new Vector3(0, -20), null, true, true);
		prefab.AddComponent<Rigidbody2D>();
		DragMoveCashier drag = prefab.AddComponent<DragMoveCashier>();
		drag.parentTransform = counter.transform;
		drag.bagTransform = bag.transform;
		prefab.AddComponent<ShopItemCashier>();
		// The copy gets a memberwise clone of each component, so it shares the prefab's counter
		// and bag references. Setting its parent afterwards keeps the world point (11, 1), which
		// makes it local (1, 1) under the counter at (10, 0).
		bread = Object.Instantiate(prefab, new Vector3(11, 1), Quaternion.identity);
		bread.name = "Bread";
		bread.transform.parent = counter.transform;

		GameObject shelf = Make("Shelf", new Vector3(-4, 3), null);
		ScrollRect scroll = shelf.AddComponent<ScrollRect>();
		// The rect flag gives Content a RectTransform, which the next line needs, since
		// ScrollRect.content takes nothing else.
		content = Make("Content", Vector3.zero, shelf.transform, false, true);
		scroll.content = content.GetComponent<RectTransform>();
		shelfItem = Make("Apple", new Vector3(1, 0), content.transform);
		ShopItem shopItem = shelfItem.AddComponent<ShopItem>();
		shopItem.shopItem = prefab;
		shopItem.parentTransform = shopItems.transform;
		shelfItem.AddComponent<DragNoMove>().scrollRect = scroll;
	}

	static GameObject Make(string name, Vector3 at, Transform parent, bool collider = false, bool rect = false) {
		GameObject o = new GameObject(name);
		// The RectTransform goes on first, before the parent and position are set, because it
		// replaces the Transform and starts with no parent at the origin.
		if (rect) {
			o.AddComponent<RectTransform>();
		}
		if (collider) {
			o.AddComponent<BoxCollider2D>();
		}
		o.transform.parent = parent;
		o.transform.localPosition = at;
		return o;
	}

	/// <summary>
	/// Drags from the shelf item to the pointer, touching the cart on the way or not, and drops; returns the
	/// copy that the drag made, if any, renamed after its drop.
	/// </summary>
	public GameObject DragFromShelf(bool intoCart) {
		ShopItem shop = shelfItem.GetComponent<ShopItem>();
		PointerEventData pointer = Pointer(new Vector2(300, 200));
		shop.OnBeginDrag(pointer);
		shop.OnDrag(pointer);
		GameObject copy = GameObject.Find("Item(Clone)");
		if (copy && intoCart) {
			Engine.Touch(copy, cart);
		}
		shop.OnEndDrag(pointer);
		// If OnEndDrag destroyed the copy, it tests false here and is returned still false, so a
		// caller can check the result as a bool.
		if (copy) {
			copy.name = "Bought";
		}
		return copy;
	}

	/// <summary>
	/// Drags a checkout item to the pointer, touching onto on the way when it is given, and drops it.
	/// </summary>
	public void DragItem(GameObject item, GameObject onto) {
		// The contact is fired between OnDrag and OnEndDrag, so the item is still being dragged
		// when it touches the target. A null target gives a plain pick-up and drop.
		DragMoveCashier drag = item.GetComponent<DragMoveCashier>();
		PointerEventData pointer = Pointer(new Vector2(600, 250));
		drag.OnBeginDrag(pointer);
		drag.OnDrag(pointer);
		if (onto) {
			Engine.Touch(item, onto);
		}
		drag.OnEndDrag(pointer);
	}

	public static PointerEventData Pointer(Vector2 at) {
		// Sets Input.mousePosition and the event to the same point, so a handler sees one spot
		// whichever it reads.
		Input.mousePosition = at;
		return new PointerEventData { position = at };
	}
}
