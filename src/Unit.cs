using System.Linq;
using UnityEngine;
public class Unit : MonoBehaviour
{
	public int lives;
	public int damage;
	public Transform currentTarget;
	/// <summary>Aims at the nearest unit by z gap that has lives left and another tag, or at none.</summary>
	public Transform findCurrentTarget()
	{
		return currentTarget = FindObjectsOfType<Unit>().Where(u => u.lives > 0 && u.gameObject.tag != gameObject.tag)
			.OrderBy(u => Mathf.Sqrt(Mathf.Pow(transform.position.z - u.transform.position.z, 2))).FirstOrDefault()?.transform;
	}
	void Update()
	{
		if (lives <= 0) Destroy(gameObject);
		else if (currentTarget == null) findCurrentTarget();
	}
}
