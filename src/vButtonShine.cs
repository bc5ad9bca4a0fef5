/*
 * Plays a UIShiny effect on the same GameObject in a loop: each cycle shows the shine for three of
 * its own cycles, resets it, then waits a random 20 to 40 seconds. The flag set by PlayShine
 * outlives disabling, so OnEnable restarts the loop.
 */
using System.Collections;
using System.Collections.Generic;
using Coffee.UIExtensions;
using UnityEngine;

public class vButtonShine : MonoBehaviour
{
    public UIShiny boostBtnUiShiny;
    private bool playShine = false;
    private Coroutine shineRoutine;

    private void Awake()
    {
        boostBtnUiShiny = GetComponent<UIShiny>();
    }
    private void OnEnable()
    {
        if (playShine)
        {
            shineRoutine = StartCoroutine(PlayShineAnimation());
        }

    }
    private void OnDisable()
    {
        if (shineRoutine != null)
        {
            StopCoroutine(shineRoutine);
            shineRoutine = null;
        }
    }
    public void PlayShine()
    {
        if (playShine == false)
        {
            playShine = true;
            // Coroutines cannot start on an inactive object; OnEnable starts it later.
            if (this.gameObject.activeInHierarchy)
            {
                shineRoutine = StartCoroutine(PlayShineAnimation());
            }
        }
    }
    IEnumerator PlayShineAnimation()
    {
        // For example, duration 1 and loopDelay 0.5 give 4.5 seconds.
        float delay = (boostBtnUiShiny.duration + boostBtnUiShiny.loopDelay) * 3;
        while (playShine)
        {
                  boostBtnUiShiny.Play();
                yield return new WaitForSeconds(delay);
                ResetShine();
                yield return new WaitForSeconds(UnityEngine.Random.Range(20f, 40f));
        }
      

    }
    public void StopShine()
    {
        playShine = false;
        if (shineRoutine != null)
        {
            StopCoroutine(shineRoutine);
        }
        ResetShine();
    }
    private void ResetShine()
    {
        // Moving the sweep back to its start and clearing play keeps the shine hidden between
        // cycles.
        boostBtnUiShiny.location = 0f;
        boostBtnUiShiny.play = false;
    }
}
