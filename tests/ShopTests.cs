/*
 * Tests for the shop's drag-and-drop, shelf scrolling, sprite dragging and checkout trigger. They
 * drive the game through the scene's helpers and through Engine.Frames and Engine.Touch. Each test
 * checks positions, playing sounds and the game's counters afterwards.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class ShopTests : SceneTest {
	[Fact]
	public void CopiesDroppedAfterACartHitFillTheSlotsInOrderAndTheRestAreDestroyed() {
		Engine.Frames(1);
		GameManager game = scene.game;
		// Each copy placed with true takes the next free cart slot, and both cart sounds start.
		GameObject first = scene.DragFromShelf(true);
		Assert.True(scene.sound.itemIntoCart.isPlaying && scene.sound.itemadded.isPlaying);
		GameObject second = scene.DragFromShelf(true);
		Assert.Equal(game.itemsInCart[0].position, first.transform.position);
		Assert.Equal(game.itemsInCart[1].position, second.transform.position);
		Assert.Equal(2, game.NumItems);
		// A placed copy becomes kinematic and is parented under shopItems.
		Assert.True(second.GetComponent<Rigidbody2D>().isKinematic);
		Assert.Equal(scene.shopItems.transform, second.transform.parent);
		// A destroyed Unity object converts to false. A copy dropped without the flag is
		// destroyed, and so is a third copy when only two slots exist.
		Assert.False((bool)scene.DragFromShelf(false));
		Assert.False((bool)scene.DragFromShelf(true));
		Assert.Equal(2, scene.cartMask.transform.GetSiblingIndex());
		Assert.Equal(2, game.NumItems);
		game.checkingOut = true;
		// During checkout no copy is made, so null comes back.
		Assert.Null(scene.DragFromShelf(true));
	}

	[Fact]
	public void DraggingTheShelfItemScrollsTheShelfAndTheItemStaysInIt() {
		DragNoMove shelf = scene.shelfItem.GetComponent<DragNoMove>();
		PointerEventData swipe = new PointerEventData { delta = new Vector2(-2, 1) };
		shelf.OnBeginDrag(swipe);
		shelf.OnDrag(swipe);
		shelf.OnEndDrag(swipe);
		// The drag delta (-2, 1) moves the content by the whole amount, while the item ends at
		// local (1, 0).
		Assert.Equal(new Vector3(-2, 1), scene.content.transform.localPosition);
		Assert.Equal(new Vector3(1, 0), scene.shelfItem.transform.localPosition);
	}

	[Fact]
	public void ASpriteMovesByThePointerOffsetUntilReleased() {
		DragSprite drag = scene.cart.GetComponent<DragSprite>();
		drag.OnPointerDown(GameScene.Pointer(new Vector2(400, 300)));
		// Moving the pointer from (400, 300) to (460, 330) is applied on the next frame and puts
		// the cart at (-5, -1.5).
		GameScene.Pointer(new Vector2(460, 330));
		Engine.Frames(1);
		Assert.Equal(new Vector3(-5, -1.5f), scene.cart.transform.position);
		// After release, another frame leaves the cart where it was.
		drag.OnPointerUp(GameScene.Pointer(new Vector2(500, 300)));
		Engine.Frames(1);
		Assert.Equal(new Vector3(-5, -1.5f), scene.cart.transform.position);
	}

	[Fact]
	public void OnlyTheCartFrontCrossingTheFinishLineBeginsCheckoutAndTheCameraEasesToTheCart() {
		Engine.Frames(1);
		// Only the cart body touches the line here, so four frames later checkout has not begun
		// and the camera is still at (0, 0, -10).
		Engine.Touch(scene.cart, scene.finishLine);
		Engine.Frames(4);
		Assert.False(scene.game.checkingOut || scene.sound.endCust.isPlaying);
		Assert.Equal(new Vector3(0, 0, -10), scene.camera.transform.position);
		Engine.Touch(scene.cartFront, scene.finishLine);
		Assert.True(scene.game.checkingOut && scene.sound.endCust.isPlaying);
		// After 40 frames the camera's x reaches -5.95 to three decimals, while y and z are
		// unchanged.
		Engine.Frames(40);
		Vector3 at = scene.camera.transform.position;
		Assert.Equal(-5.95f, at.x, 3);
		Assert.Equal(0, at.y);
		Assert.Equal(-10, at.z);
	}
}
