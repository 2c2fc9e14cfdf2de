/*
 * Moves a projectile from InitPosition toward its target using a progress value t. On arrival it
 * applies the owner's damage and deactivates itself for reuse. Update advances t each frame and
 * asks the owner for a new target if the target vanishes mid-flight. Whenever the owner is
 * cleared, the projectile deactivates.
 */
using System;
using KR;
using UnityEngine;
using Random = UnityEngine.Random;

public class Projectile : MonoBehaviour
{
    public float projectileSpeed;
    [ReadOnly] public Unit owner;
    [ReadOnly] public Transform target;
    float t;
    public Vector3 InitPosition { get; set; }
    public float targetHeight = .5f;

    protected virtual void Update()
    {
        if (target && owner)
        {
            // The rate is deltaTime divided by the absolute z distance clamped to 0.1..2, times
            // speed. For example, a distance of 4 at speed 1 adds deltaTime/2 per frame, so it
            // arrives after about 2 seconds.
            t += Time.deltaTime / Mathf.Sqrt(Mathf.Pow(owner.transform.position.z - target.position.z,2))
                .clamp(.1f, 2) * projectileSpeed;
            transform.position = Vector3.Lerp(InitPosition, target.position.set(y:targetHeight), t);
            transform.LookAt(target);

            if (t >= 1)
            {
                t=0;
                // Damage goes to the target's Unit, and clearing owner leaves the object inactive
                // until it is reassigned.
                target.gameObject.GetComponent<Unit>().lives -= owner.damage;
                InitPosition = Vector3.zero;
                owner = null;
                gameObject.SetActive(false);
            }
        }

        if (owner == null)
        {
            t = 0;
            gameObject.SetActive(false);
        }

        // Only a projectile already in flight (t above zero) retargets.
        if (target==null && t>0 && owner != null)
        {
            target = owner.findCurrentTarget();
        }
    }
    
}
