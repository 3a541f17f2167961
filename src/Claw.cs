/*
 * Plays a one-second hit effect when spawned: the object scales in from triple size over 0.1 s,
 * shakes for one second, then destroys itself.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class Claw : MonoBehaviour {

    void Start () {
        StartCoroutine(Process());
    }

    IEnumerator Process () {
        transform.DOScale(new Vector2(3, 3), 0.1f).From();
        transform.DOShakePosition(1, 80f).SetDelay(0.1f);
        yield return new WaitForSeconds(1f);
        Destroy(gameObject);
    }
}
