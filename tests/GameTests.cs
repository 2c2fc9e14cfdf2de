/*
 * Drives the example's scene through the stub engine and checks the outcomes: pool reuse, the
 * enemies' lives, sound plays and the delayed scene load.
 */
using KR;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
public class GameTests
{
	[Fact]
	public void ArcherKillsNearEnemyThenTurnsToFarOne()
	{
		var archer = Program.NewArcher();
		var arrow = Pool.GetPool<Arrow>(PoolList.arrow, true, 5, null);
		arrow.gameObject.SetActive(false);
		// The first call made five inactive copies and activated the last one. Once that copy is
		// deactivated it is again the last free copy, so it is returned again.
		Assert.Same(arrow, Pool.GetPool<Arrow>(PoolList.arrow, true, 5, null));
		Unit near = Program.NewUnit("Enemy", 4, 2), far = Program.NewUnit("Enemy", 6, 3);
		Engine.Run(5.2f);
		Assert.True(near == null);
		Assert.Equal(2, far.lives);
		Assert.Equal(5, archer.GetComponent<AudioSource>().plays);
		Object.Destroy(archer.gameObject);
		Program.NewArcher();
		Engine.Run(2.5f);
		Assert.Equal(2, far.lives);
	}
	[Fact]
	public void BackToMenuFadesThenLoadsSceneZero()
	{
		var menu = new GameObject().AddComponent<BackToMenu>();
		menu.transition = menu.gameObject.AddComponent<Animator>();
		menu.back();
		Assert.True(menu.transition.GetBool("fade"));
		// The scene is still unloaded after 20 frames but loaded after 30, so the load lands
		// between 0.4 and 0.6 seconds.
		Engine.Run(.4f);
		Assert.Equal(-1, SceneManager.loadedScene);
		Engine.Run(.2f);
		Assert.Equal(0, SceneManager.loadedScene);
	}
}
