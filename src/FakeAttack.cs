/*
 * Runs a looping attack animation with sound on realtime waits, so Time.timeScale has no effect on
 * it. Start turns the Animator off and waits the start delay. It then turns the Animator back on
 * with Attacking set and repeats a cycle: wait nomalizedSoundTime, call OnAttack, wait
 * afterAttackDelay. AutoAttack's OnAttack only plays the AudioSource.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using KR;
using UnityEngine;
using Random = UnityEngine.Random;

public abstract class FakeAttack : MonoBehaviour
{
    public float nomalizedSoundTime;
    public float afterAttackDelay;
    public float startDelay;

    protected Animator animator;
    protected AudioSource source;

    protected virtual IEnumerator Start()
    {
        animator = GetComponent<Animator>();
        source = GetComponent<AudioSource>();
        
        animator.enabled = false;
        
        // The delay is clamped into the range 0.016 to float.MaxValue before waiting.
        yield return new WaitForSecondsRealtime(startDelay.clamp(0.016f, float.MaxValue));
        animator.enabled = true;
        animator.SetBool("Attacking", true);

        // Each cycle lasts nomalizedSoundTime plus afterAttackDelay, and the loop ends only when
        // the coroutine stops.
        while (true)
        {
            yield return new WaitForSecondsRealtime(nomalizedSoundTime);
            OnAttack();
            yield return new WaitForSecondsRealtime(afterAttackDelay);
        }
    }

    public abstract void OnAttack();
}
public class AutoAttack : FakeAttack
{
    public override void OnAttack()
    {
        source.Play();
    }


}
