using UnityEngine;
using DG.Tweening;

public class WatchButtonAnimation : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // After a 0.1 s pause, the button pulses to 1.2x and back twice, taking 0.7 s in total.
        DOTween.Sequence().AppendInterval(0.1f).Append(transform.DOScale(1.2f,0.15f)).Append(transform.DOScale(1f,0.15f)).Append(transform.DOScale(1.2f,0.15f)).Append(transform.DOScale(1f,0.15f));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
