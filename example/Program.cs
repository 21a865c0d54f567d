// The start: does Unity's part for the game's scripts (the scene, frames, drags, contacts and button presses)
// and plays each job once, printing the scripts' own log and what each step changed.
using System;
using UnityEngine;
using UnityEngine.EventSystems;

GameScene scene = new GameScene();
GameManager game = scene.game;
MasterCenter master = scene.master;

// Start runs only within a frame, so the music the next line reports, and anything else the
// scripts begin in Start, starts here.
Engine.Frames(1);
Console.WriteLine("== Started: music playing " + scene.sound.bgMusic.isPlaying);

// The first two copies touch the cart during the drag and fill its two slots. The third is dropped
// without touching it.
GameObject apple = scene.DragFromShelf(true);
GameObject pear = scene.DragFromShelf(true);
GameObject dropped = scene.DragFromShelf(false);
Console.WriteLine("== Filled the cart: NumItems " + game.NumItems + ", items at " + apple.transform.position + " and " + pear.transform.position + " under " + pear.transform.parent.name + "; the one dropped off the cart is kept: " + (bool)dropped);

DragNoMove shelf = scene.shelfItem.GetComponent<DragNoMove>();
PointerEventData swipe = GameScene.Pointer(new Vector2(100, 500));
swipe.delta = new Vector2(-2, 0);
shelf.OnBeginDrag(swipe);
shelf.OnDrag(swipe);
shelf.OnEndDrag(swipe);
Console.WriteLine("== Scrolled the shelf: content at " + scene.content.transform.localPosition + ", the shelf item at " + scene.shelfItem.transform.localPosition + " in it");

DragSprite push = scene.cart.GetComponent<DragSprite>();
push.OnPointerDown(GameScene.Pointer(new Vector2(100, 300)));
// No event carries this move; only Input.mousePosition changes, from x 100 to 520, before the
// frame runs the behaviours.
GameScene.Pointer(new Vector2(520, 300));
Engine.Frames(1);
// The cart's front reaches the finish line while the pointer is still held. The 12 frames after
// the release give 3 seconds at 0.25 s each for the camera and follower to ease.
Engine.Touch(scene.cartFront, scene.finishLine);
push.OnPointerUp(GameScene.Pointer(new Vector2(520, 300)));
Engine.Frames(12);
Console.WriteLine("== Pushed the cart over the finish line: cart at " + scene.cart.transform.position + ", checkingOut " + game.checkingOut + ", camera at " + scene.camera.transform.position + ", follower at " + scene.follower.transform.position);

// The pear touches the belt while still in the cart. This sets its alreadyTriggered but does not
// take the belt, as the print shows.
Engine.Touch(pear, scene.belt);
scene.DragItem(apple, scene.belt);
// Twelve frames of 0.25 s are enough for the item to ease to the scanner and ring up, as
// CheckoutTests checks frame by frame.
Engine.Frames(12);
Console.WriteLine("== Scanned the first item: at " + apple.transform.position + " under " + apple.transform.parent.name + ", NumItems " + game.NumItems + ", belt busy " + game.cashierItemOnBelt + "; the second touched the belt in the cart: alreadyTriggered " + pear.GetComponent<ShopItemCashier>().alreadyTriggered);
scene.DragItem(pear, null);
Engine.Frames(12);
Console.WriteLine("== Scanned the second item: at " + pear.transform.position + ", NumItems " + game.NumItems);
scene.DragItem(apple, scene.bagFront);
scene.DragItem(pear, scene.bagFront);
Console.WriteLine("== Bagged both: under " + apple.transform.parent.name + " at local y " + apple.transform.localPosition.y + " and " + pear.transform.localPosition.y);

Rigidbody2D body = scene.bread.GetComponent<Rigidbody2D>();
body.velocity = new Vector2(0, -1);
scene.DragItem(scene.bread, null);
Engine.Frames(1);
Console.WriteLine("== Dragged the bread while it falls: under " + scene.bread.transform.parent.name + ", kinematic " + body.isKinematic);
// Zero velocity makes IsSleeping true, and the next frame shows the bread settle.
body.velocity = new Vector2(0, 0);
Engine.Frames(1);
Console.WriteLine("== The bread came to rest: under " + scene.bread.transform.parent.name + " at sibling " + scene.bread.transform.GetSiblingIndex() + ", kinematic " + body.isKinematic + ", NumItems " + game.NumItems);

// Each SoundChange flips the sound and stores the choice under SoundOff in PlayerPrefs, so two
// calls restore it.
scene.sound.SoundChange();
Console.WriteLine("== Sound off: music playing " + scene.sound.bgMusic.isPlaying + ", SoundOff " + PlayerPrefs.GetInt("SoundOff"));
scene.sound.SoundChange();
Console.WriteLine("== Sound on: music playing " + scene.sound.bgMusic.isPlaying + ", SoundOff " + PlayerPrefs.GetInt("SoundOff"));

master.ShowBanner();
master.HideBanner();
master.ShowAd();
master.ShowIncentAd();
Console.WriteLine("== Watched a rewarded ad: coins " + game.NumCoins);
master.OnPurchase500Coins();
master.OnPurchase2000Coins();
Console.WriteLine("== Bought coins from an unpaid store: coins " + game.NumCoins);
master.OnRemoveAds();
master.OnRestore();
master.ShowAd();
Console.WriteLine("== Removed ads and restored from an unpaid store: RemoveAds stored " + PlayerPrefs.HasKey("RemoveAds"));
master.OnMoreGames();
master.OnRate();
