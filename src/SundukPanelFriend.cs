/*
 * Opens the friend-invite chest window in place of the central button and shows invite progress
 * from DATAMenu. It shows the get button when the invite count has reached the required number,
 * and the invite button otherwise. CloseWindows brings the central button back.
 */
using UnityEngine;

public class SundukPanelFriend : MonoBehaviour {
	public GameObject windows;
	public GameObject centralButton;
	public TextMesh descr1;
	public TextMesh descr2;

	public SpriteRenderer buttonInvite;
	public SpriteRenderer buttonNoInvite;
	public SpriteRenderer buttonGet;
	
	public TextMesh buttonInviteTx;
	public TextMesh buttonNoInviteTx;
	public TextMesh buttonGetTx;
	
	public FontMenu fontMenu;
	
	public void OpenWindows() {
		windows.SetActive(true);
		centralButton.SetActive(false);
		descr1.text=fontMenu.forMenuAboutTXT[24];
		// Progress reads current over required; for example, 2 invites with 5 required ends in "2
		// / 5", with the required count cast to int for display.
		descr2.text=fontMenu.forMenuAboutTXT[25]+DATAMenu.inviteFriend+" / "+(int)DATAMenu.inviteFriendNumSund;
		if(DATAMenu.inviteFriend>=DATAMenu.inviteFriendNumSund){
			buttonGet.gameObject.SetActive(true);
			buttonInvite.gameObject.SetActive(false);
			buttonGetTx.text=fontMenu.forMenuAboutTXT[23];
		}else{
			buttonGet.gameObject.SetActive(false);
			buttonInvite.gameObject.SetActive(true);
			buttonInviteTx.text=fontMenu.forMenuAboutTXT[19];	
		}
		// The no-invite label is always set, but its visibility is not changed here.
		buttonNoInviteTx.text=fontMenu.forMenuAboutTXT[11];
	}
	
	public void CloseWindows() {
		windows.SetActive(false);
		centralButton.SetActive(true);
	}
}
