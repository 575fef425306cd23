/*
 * Shows the mutant object when any collider enters this trigger.
 */
using UnityEngine;

public class MutantTrig : MonoBehaviour {
	public GameObject mutant;
	private void OnTriggerEnter(Collider other) 
	{
		mutant.SetActive (true);
	}
}
