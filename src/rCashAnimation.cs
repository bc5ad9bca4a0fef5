/*
 * Holds the scene references that the coin animation view moves and plays.
 */
using UnityEngine;
using DG.Tweening;

public class rCashAnimation : MonoBehaviour {

    public Transform imagesContainer;
    public ParticleSystem coinParticle;

    public rCashAnimation() {
    }
}
