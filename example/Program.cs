/*
 * Builds a small battle scene by hand and runs it on the stub engine. NewArcher creates a Pool
 * holding an inactive arrow prefab, then a Player unit with the components it configures. Main
 * adds two Enemy units ahead of the archer and prints sound plays and lives after each of seven
 * seconds. It then calls back on a BackToMenu and prints the loaded scene index.
 */
using System;
using KR;
using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>Plays Unity's part: builds the battle scene and runs it.</summary>
public static class Program
{
	public static Unit NewUnit(string tag, float z, int lives)
	{
		var unit = new GameObject { tag = tag }.AddComponent<Unit>();
		unit.transform.position = new Vector3(0, 0, z);
		unit.lives = lives;
		unit.damage = 1;
		return unit;
	}
	public static Unit NewArcher()
	{
		var arrow = new GameObject().AddComponent<Arrow>();
		arrow.projectileSpeed = 1;
		// Inactive, so Engine.Run never ticks it, and its pooled copies start out free for
		// Pool.GetPool.
		arrow.gameObject.SetActive(false);
		new GameObject().AddComponent<Pool>().prefabs = new[] { arrow.gameObject };
		var archer = NewUnit("Player", 0, 1);
		archer.gameObject.AddComponent<Animator>();
		var range = archer.gameObject.AddComponent<Archer>();
		range.spawnPosition = archer.transform;
		range.dummyWeapon = new GameObject();
		var attack = archer.gameObject.AddComponent<AutoAttack>();
		attack.nomalizedSoundTime = .4f;
		attack.afterAttackDelay = .6f;
		archer.gameObject.AddComponent<AudioSource>();
		return archer;
	}
	public static void Main()
	{
		var source = NewArcher().GetComponent<AudioSource>();
		// Unit targets the nearest z gap first: near is 4 away from the archer at z 0, far is 6
		// away.
		Unit near = NewUnit("Enemy", 4, 2), far = NewUnit("Enemy", 6, 2);
		for (var second = 1; second <= 7; second++)
		{
			Engine.Run(1);
			Console.WriteLine($"{second} s: {source.plays} sounds, lives {near.lives} and {far.lives}");
		}
		var menu = new GameObject().AddComponent<BackToMenu>();
		menu.transition = menu.gameObject.AddComponent<Animator>();
		menu.back();
		Engine.Run(1);
		Console.WriteLine($"scene {SceneManager.loadedScene}");
	}
}
