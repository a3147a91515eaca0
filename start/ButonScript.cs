using System;
using UnityEngine;

/// <summary>
/// An on-screen button of the start program's scenes: a tap calls what the button was wired to in
/// the scene, as a UI button's click list would.
/// </summary>
public class ButonScript : Behaviour
{
    public Action tiklama;
}
