/*
 * Checks, on a fresh GameScene, that the follower eases behind and above a turned cart and faces
 * it, and stands still once it has no target. It also checks that SoundChange silences the sound
 * calls, and that the choice, kept in PlayerPrefs, carries into a newly built scene.
 */
using UnityEngine;
using Xunit;

public class CameraAndSoundTests : SceneTest {
	[Fact]
	public void TheFollowerEasesBehindAndAboveItsTargetAndLooksAtIt() {
		scene.cart.transform.rotation = Quaternion.Euler(0, 90, 0);
		Engine.Frames(40);
		Transform follower = scene.follower.transform;
		// The cart sits at (-6, -2) facing +x, and the follower ends 10 behind it and 5 above. So
		// the look direction is (10, -5, 0), which gives yaw atan2(10, 0) = 90 and pitch
		// -atan2(-5, 10) = 26.565 degrees.
		Assert.Equal(-16, follower.position.x, 3);
		Assert.Equal(3, follower.position.y, 3);
		Assert.Equal(0, follower.position.z, 3);
		Assert.Equal(90, follower.eulerAngles.y, 3);
		Assert.Equal(26.565f, follower.eulerAngles.x, 2);
		follower.GetComponent<SmoothFollowCSharp>().target = null;
		follower.position = Vector3.zero;
		Engine.Frames(1);
		Assert.Equal(Vector3.zero, follower.position);
	}

	[Fact]
	public void SoundChangeSilencesThePlayMethodsAndIsStoredForTheNextStart() {
		Engine.Frames(1);
		SoundManager sound = scene.sound;
		Assert.True(sound.bgMusic.isPlaying);
		sound.SoundChange();
		sound.PlayItemIntoBag();
		Assert.False(sound.bgMusic.isPlaying || sound.itemIntoBag.isPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt("SoundOff"));
		// A new scene keeps PlayerPrefs, so SoundOff 1 mutes it from its first frame.
		sound = new GameScene().sound;
		Engine.Frames(1);
		sound.PlayItemIntoBag();
		Assert.False(sound.bgMusic.isPlaying || sound.itemIntoBag.isPlaying);
		sound.SoundChange();
		sound.PlayItemIntoBag();
		Assert.True(sound.bgMusic.isPlaying && sound.itemIntoBag.isPlaying);
		Assert.Equal(0, PlayerPrefs.GetInt("SoundOff"));
	}
}
