/*
 * Fires one projectile per loop of the layer-0 animation while the Animator's "Attacking" flag is
 * set, and shows the held weapon model mid-loop; subclasses create the projectile and Shoot sets
 * its owner, target and start position.
 */
using UnityEngine;

public abstract class RangeAttack : MonoBehaviour {

	public Transform spawnPosition;
	public GameObject dummyWeapon;
	protected Animator animator;
	protected bool shooted = false;

	void Start() {
		animator = GetComponent<Animator>();
	}

	void Update() {
		if (!shooted && animator.GetBool("Attacking")) {
			// Fraction of the current loop, e.g. normalizedTime 2.96 gives 0.96, so the shot fires
			// near the loop's end.
			if ((animator.GetCurrentAnimatorStateInfo(0).normalizedTime % 1) >= 0.95f) {
				shooted = true;
				Shoot();
			}
		}

		// Between 0.25 and 0.95 the flag is cleared, so the next loop can fire again.
		if ((animator.GetCurrentAnimatorStateInfo(0).normalizedTime % 1) > 0.25f && (animator.GetCurrentAnimatorStateInfo(0).normalizedTime % 1) < 0.95f) {
			shooted = false;
			dummyWeapon.SetActive(true);
		} else
			dummyWeapon.SetActive(false);
	}

    protected virtual void Shoot() {
		Projectile projectile = GetProjectile();

        projectile.owner = GetComponent<Unit>();
		projectile.target = GetComponent<Unit>().currentTarget;
        projectile.InitPosition = spawnPosition.position;
    }

    protected abstract Projectile GetProjectile();
}
