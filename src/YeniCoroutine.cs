/*
 * Waits a given number of real seconds, unaffected by Time.timeScale, so waits work while game
 * time is stopped.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class YeniCoroutine
{
    public static IEnumerator GercekZamaniBekle(float zaman)
    {
        float baslangic = Time.realtimeSinceStartup;
        // Checks once per frame; a duration of 0 or less ends at once without waiting a frame.
        while (Time.realtimeSinceStartup < baslangic + zaman)
        {
            yield return null;
        }
    }
}
