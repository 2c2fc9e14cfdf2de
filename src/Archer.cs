/*
 * Ranged attacker that takes its projectiles as Arrow objects from the shared pool.
 */
using System;
using KR;
using UnityEngine;
using Random = UnityEngine.Random;

public class Archer : RangeAttack
{
    protected override Projectile GetProjectile()
    {
        return Pool.GetPool<Arrow>(PoolList.arrow, true, 5, null);
    }
}
