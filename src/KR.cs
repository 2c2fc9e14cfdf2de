/*
 * Holds shared helpers and an object pool. A PoolList value indexes Pool.prefabs, and GetPool
 * keeps every copy it makes in one static list shared by all Pool instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
namespace KR
{
	public enum PoolList { arrow }
	public class ReadOnlyAttribute : PropertyAttribute {}
	public static class Extensions
	{
		public static float clamp(this float value, float min, float max) => Math.Clamp(value, min, max);
		public static Vector3 set(this Vector3 v, float? x = null, float? y = null, float? z = null) => new(x ?? v.x, y ?? v.y, z ?? v.z);
	}
	public class Pool : MonoBehaviour
	{
		public GameObject[] prefabs;
		static List<(PoolList key, GameObject copy)> copies = new();
		/// <summary>Hands out a free copy of the key's prefab, making count more under parent when none is free.</summary>
		public static T GetPool<T>(PoolList key, bool active, int count, Transform parent)
		{
			// New copies are made only when no copy of this key is inactive, and then count of
			// them are made. The last inactive copy is handed out, and it becomes free again once
			// deactivated.
			if (!copies.Any(c => c.key == key && !c.copy.activeSelf))
				for (var prefab = FindObjectsOfType<Pool>()[0].prefabs[(int)key]; count-- > 0;)
					copies.Add((key, Instantiate(prefab, parent)));
			var free = copies.Last(c => c.key == key && !c.copy.activeSelf).copy;
			free.SetActive(active);
			return free.GetComponent<T>();
		}
	}
}
