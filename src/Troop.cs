/*
 * Serializable entry pairing a deployable troop object with its cost, button sprite and runtime
 * button.
 */
using System;
using UnityEngine;

[Serializable]
public class Troop
{
    public GameObject deployableTroops;
    public int troopCosts;
    public Sprite buttonImage;
    [HideInInspector] public GameObject button;
}
