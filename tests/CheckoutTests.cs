/*
 * Runs the checkout through GameScene's drags and Engine frames. An item put on the belt eases to
 * the scanner and rings up, and other drags wait while the belt is busy. A scanned item can then
 * be dropped into the bag. A dropped item settles once its body sleeps, but never one named Cart.
 */
using UnityEngine;
using Xunit;

public class CheckoutTests : SceneTest {
	[Fact]
	public void AnItemOnTheBeltEasesToTheScannerAndRingsUpWhileOtherDragsWait() {
		Engine.Frames(1);
		GameManager game = scene.game;
		GameObject first = scene.DragFromShelf(true), second = scene.DragFromShelf(true);
		Vector3 belt = scene.beltCashier.transform.position, scanner = scene.scannerCashier.transform.position;
		Vector3 waiting = second.transform.position;
		scene.DragItem(first, scene.belt);
		Assert.True(game.cashierItemOnBelt);
		// While the belt is busy, a drop leaves the second item in the cart, exactly where it was.
		scene.DragItem(second, null);
		Assert.Equal(scene.shopItems.transform, second.transform.parent);
		Assert.Equal(waiting, second.transform.position);
		Engine.Frames(4);
		// Four frames of 0.25 s give 1 s. Only a 2 s cosine ease is at (1 - cos(π/2)) / 2 = 0.5
		// then, and the next four frames finish it at the scanner.
		Assert.Equal((belt.x + scanner.x) / 2, first.transform.position.x, 3);
		Engine.Frames(4);
		Assert.Equal(scanner, first.transform.position);
		Assert.True(scene.sound.scanRegister.isPlaying);
		Assert.False(game.registerBtnAnimations[0].isPlaying);
		Engine.Frames(4);
		Assert.Equal(1, game.NumItems);
		Assert.True(game.registerBtnAnimations[1].isPlaying);
		Assert.False(game.cashierItemOnBelt);

		// A belt contact after the first item rang up marks the item triggered but leaves the belt
		// free. Together with a drop that touches nothing, it is enough to bring the item to the
		// scanner.
		Engine.Touch(second, scene.belt);
		Assert.True(second.GetComponent<ShopItemCashier>().alreadyTriggered);
		Assert.False(game.cashierItemOnBelt);
		scene.DragItem(second, null);
		Engine.Frames(8);
		Assert.Equal(scanner, second.transform.position);
	}

	[Fact]
	public void AScannedItemDroppedIntoTheBagLandsNearItemLocation() {
		Engine.Frames(1);
		GameObject item = scene.DragFromShelf(true);
		scene.DragItem(item, scene.belt);
		Engine.Frames(12);
		scene.DragItem(item, scene.bagFront);
		Assert.True(item.GetComponent<ShopItemCashier>().inBag && scene.sound.itemIntoBag.isPlaying);
		Assert.Equal(scene.bag.transform, item.transform.parent);
		float y = scene.itemLocation.transform.localPosition.y;
		Assert.InRange(item.transform.localPosition.y, y - 10, y + 2);
	}

	[Fact]
	public void ADraggedItemSettlesOnceWhenItsBodyRestsAndTheCartNever() {
		GameObject bread = scene.bread;
		Rigidbody2D body = bread.GetComponent<Rigidbody2D>();
		Engine.Frames(1);
		Assert.False(body.isKinematic);
		// Named Cart, the item stays dynamic after a drag even though its zero velocity makes
		// IsSleeping true.
		bread.name = "Cart";
		scene.DragItem(bread, null);
		Engine.Frames(1);
		Assert.False(body.isKinematic);
		bread.name = "Bread";
		body.velocity = new Vector2(0, -1);
		Engine.Frames(1);
		Assert.False(body.isKinematic);
		body.velocity = new Vector2(0, 0);
		// After a frame at rest, the bread is kinematic, its collider a trigger, and it is counted
		// once. It sits first among the counter's children.
		Engine.Frames(2);
		Assert.True(body.isKinematic && bread.GetComponent<BoxCollider2D>().isTrigger);
		Assert.Equal(1, scene.game.NumItems);
		Assert.Equal(scene.counter.transform, bread.transform.parent);
		Assert.Equal(0, bread.transform.GetSiblingIndex());
	}
}
