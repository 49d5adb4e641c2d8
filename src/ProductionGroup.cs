/*
 * Holds scene references for one production panel's status objects and number labels; it has no
 * behaviour of its own.
 */
using UnityEngine;

public class ProductionGroup : MonoBehaviour {
	
	public GameObject resYes;
	public GameObject resNo;
	public GameObject resComp;
	public TextMesh numResProdGot;
	public TextMesh numResProdNeed;
	public TextMesh numResProdSubstract;
	public TextMesh numResProdComplete;
	
	
}
