/*
 * Exposes eleven MeshRenderer references, one per resource field, set in the Inspector; the class
 * has no behaviour.
 */
using UnityEngine;

public class ResurseAccess : MonoBehaviour 
{
	public MeshRenderer resWood;
	public MeshRenderer resDosk;
	public MeshRenderer resValu;
	public MeshRenderer resBloc;
	public MeshRenderer resGlin;
	public MeshRenderer resPosu;
	public MeshRenderer resMeta;
	public MeshRenderer resZolo;
	public MeshRenderer resAlma;
	public MeshRenderer resKolc;	
	public MeshRenderer resCoin;	
}
