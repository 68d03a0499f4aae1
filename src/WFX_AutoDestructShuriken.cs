/*
 * Polls every half second while enabled. Once the particle system and all its children have
 * finished, it deactivates or destroys the object, depending on OnlyDeactivate.
 */
using System.Collections;
using UnityEngine;

[RequireComponent(typeof(ParticleSystem))]
public class WFX_AutoDestructShuriken : MonoBehaviour {

	public bool OnlyDeactivate;

	void OnEnable() {
		StartCoroutine("CheckIfAlive");
	}

	IEnumerator CheckIfAlive () {

		while(true) {
			yield return new WaitForSeconds(0.5f);
			if(!GetComponent<ParticleSystem>().IsAlive(true)) {
				if(OnlyDeactivate) { if (gameObject!= null) { gameObject.SetActive(false); } }
				else { if (gameObject != null) { Destroy(gameObject); }}
				break;
			}
		}
	}
}
