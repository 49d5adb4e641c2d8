/*
 * Drives a three-window social panel (auth, home and friend invite) drawn with TextMesh and
 * SpriteRenderer objects and clicked through Collider2D hit tests. The Open methods switch which
 * panel GameObject is active and fill labels from fontMenu.forMenuAboutTXT by fixed index. Update
 * tests each left press against the ten friend slots on each of the four vkFriendList pages and
 * the two arrow buttons. It stores what was hit in the IDbut fields and finishes the action on
 * release. Paging moves stranica through PressLeft or PressRight into CalculateStrVisible, which
 * updates the arrows, the page label, inviteFriendsView and the selected friend name.
 */
using UnityEngine;
using Assets.Project.Script.MainMap.Vk;

public class VKpanelControl : MonoBehaviour {

	public GameObject panelAuth;
	public GameObject panelHome;
	public GameObject panelFriends;
	public GameObject logo;

	[Header("Window - Auth")]
	public TextMesh nameWindowsAu;
	public TextMesh description1Au;
	public TextMesh description2Au;
	public TextMesh description3Au;

	public TextMesh descrGroupKingTx;
	public TextMesh descrGroupVKTx;

	public SpriteRenderer buttonAuCancel;
	public SpriteRenderer buttonAuLogin;
	public SpriteRenderer buttonAuGroupKing;
	public SpriteRenderer buttonAuGroupVK;

	public TextMesh buttonAuCancelTx;
	public TextMesh buttonAuLoginTx;
	public TextMesh buttonAuGroupKingTx;
	public TextMesh buttonAuGroupVKTx;

	[Header("Window - Home")]
	public TextMesh nameWindowsHo;
	public TextMesh namePlayer;
	public TextMesh descrButGroup;
	public TextMesh descrButGames;
	public TextMesh descrFriendCount;

	public SpriteRenderer avaPlayer;
	public SpriteRenderer buttonHoLogout;
	public SpriteRenderer buttonHoGroupGame;
	public SpriteRenderer buttonHoVKGames;
	public SpriteRenderer buttonHoInviteFriends;
	public SpriteRenderer buttonHoInviteFriendsInv;
	public SpriteRenderer buttonHoCancel;

	public TextMesh buttonHoLogoutTx;
	public TextMesh buttonHoGroupGameTx;
	public TextMesh buttonHoInviteFriendsTx;
	public TextMesh buttonHoInviteFriendsInvTx;
	public TextMesh buttonHoVKGamesTx;
	public TextMesh buttonHoCancelTx;

	[Header("Window - Invite Friends")]
	public TextMesh nameWindowsIn;

	public SpriteRenderer buttonInInvite;
	public SpriteRenderer buttonInLeft;
	public SpriteRenderer buttonInRight;
	public SpriteRenderer buttonInCancel;

	public TextMesh buttonInInviteTx;
	public TextMesh countStranic;
	public TextMesh nameFriendInvite;

	/// <summary>
	/// Becomes true the first time inviteFriendsView reports calculateName; from then on, every
	/// page change also refreshes the selected friend's name.
	/// </summary>
	private bool setNameFriend = false;

	/// <summary>
	/// Current page, kept within 1..4 by PressLeft and PressRight; passed as-is to GetNameSelected
	/// and minus one as the vkFriendList index in InviteButton.
	/// </summary>
	public int stranica = 1;

	[Header("Add parameters")]
	public GameObject butVK;
	public GameObject prizeAuthVK;

	/// <summary>
	/// Zero-based slot (0..9) within a page; a page change does not reset it, so the same slot
	/// position stays selected on the new page.
	/// </summary>
	public int numFriendOnSelect = 0;

	public FontMenu fontMenu;

	public InviteFriendsView inviteFriendsView;

	public Camera cam;

	// Use this for initialization
	void Start () {
		CalculateButtonVK();
	}

	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a missing key, so a first run takes the first branch: the
	/// button sits higher and the prize marker shows. Being public, it can be called again to
	/// reapply the layout after the flag changes.
	/// </summary>
	public void CalculateButtonVK() {
		if (PlayerPrefs.GetInt("completeVK") == 0) {
			butVK.transform.localPosition = new Vector3(-2.646f, -2.059f, 0.1f);
			prizeAuthVK.SetActive(true);
		} else {
			butVK.transform.localPosition = new Vector3(-2.646f, -2.25f, 0.1f);
			prizeAuthVK.SetActive(false);
		}
	}

	/// <summary>
	/// Each IDbut field holds the pressed slot on one page as slot index plus one, so 0 means no
	/// press; e.g. slot 3 on the second page gives IDbut2 = 4. IDbutAdd is 1 for the left arrow and
	/// 2 for the right. They carry the press from mouse-down to mouse-up.
	/// </summary>
	byte IDbut1 = 0;
	byte IDbut2 = 0;
	byte IDbut3 = 0;
	byte IDbut4 = 0;
	byte IDbutAdd = 0;

	// Update is called once per frame
	void Update () {

		// The setNameFriend guard makes this initial name fill run once instead of every frame
		// once names are ready.
		if (inviteFriendsView.calculateName == true && setNameFriend == false) {
			setNameFriend = true;
			SetInviteName();
		}

		if (Input.GetMouseButtonDown(0))
		{
			// Converts the click to world space and drops z, because Collider2D.OverlapPoint tests
			// points in the 2D world plane.
			Vector3 m_MouseWorldPos = cam.ScreenToWorldPoint(Input.mousePosition);
			Vector2 point = new Vector2(m_MouseWorldPos.x, m_MouseWorldPos.y);

			// The else-if chain records at most one slot per page. This indexing needs at least
			// four pages in vkFriendList, each with ten holders carrying a Collider2D, or it
			// throws.
			if (inviteFriendsView.vkFriendList[0].friendHolder[0].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[0].SetSelectedStart(0);
				IDbut1 = 1;
			} else if (inviteFriendsView.vkFriendList[0].friendHolder[1].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[0].SetSelectedStart(1);
				IDbut1 = 2;
			} else if (inviteFriendsView.vkFriendList[0].friendHolder[2].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[0].SetSelectedStart(2);
				IDbut1 = 3;
			} else if (inviteFriendsView.vkFriendList[0].friendHolder[3].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[0].SetSelectedStart(3);
				IDbut1 = 4;
			} else if (inviteFriendsView.vkFriendList[0].friendHolder[4].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[0].SetSelectedStart(4);
				IDbut1 = 5;
			} else if (inviteFriendsView.vkFriendList[0].friendHolder[5].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[0].SetSelectedStart(5);
				IDbut1 = 6;
			} else if (inviteFriendsView.vkFriendList[0].friendHolder[6].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[0].SetSelectedStart(6);
				IDbut1 = 7;
			} else if (inviteFriendsView.vkFriendList[0].friendHolder[7].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[0].SetSelectedStart(7);
				IDbut1 = 8;
			} else if (inviteFriendsView.vkFriendList[0].friendHolder[8].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[0].SetSelectedStart(8);
				IDbut1 = 9;
			} else if (inviteFriendsView.vkFriendList[0].friendHolder[9].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[0].SetSelectedStart(9);
				IDbut1 = 10;
			}

			// Same test for list index 1 into IDbut2; indices 2 and 3 follow below into IDbut3 and
			// IDbut4.
			if (inviteFriendsView.vkFriendList[1].friendHolder[0].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[1].SetSelectedStart(0);
				IDbut2 = 1;
			} else if (inviteFriendsView.vkFriendList[1].friendHolder[1].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[1].SetSelectedStart(1);
				IDbut2 = 2;
			} else if (inviteFriendsView.vkFriendList[1].friendHolder[2].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[1].SetSelectedStart(2);
				IDbut2 = 3;
			} else if (inviteFriendsView.vkFriendList[1].friendHolder[3].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[1].SetSelectedStart(3);
				IDbut2 = 4;
			} else if (inviteFriendsView.vkFriendList[1].friendHolder[4].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[1].SetSelectedStart(4);
				IDbut2 = 5;
			} else if (inviteFriendsView.vkFriendList[1].friendHolder[5].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[1].SetSelectedStart(5);
				IDbut2 = 6;
			} else if (inviteFriendsView.vkFriendList[1].friendHolder[6].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[1].SetSelectedStart(6);
				IDbut2 = 7;
			} else if (inviteFriendsView.vkFriendList[1].friendHolder[7].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[1].SetSelectedStart(7);
				IDbut2 = 8;
			} else if (inviteFriendsView.vkFriendList[1].friendHolder[8].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[1].SetSelectedStart(8);
				IDbut2 = 9;
			} else if (inviteFriendsView.vkFriendList[1].friendHolder[9].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[1].SetSelectedStart(9);
				IDbut2 = 10;
			}

			if (inviteFriendsView.vkFriendList[2].friendHolder[0].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[2].SetSelectedStart(0);
				IDbut3 = 1;
			} else if (inviteFriendsView.vkFriendList[2].friendHolder[1].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[2].SetSelectedStart(1);
				IDbut3 = 2;
			} else if (inviteFriendsView.vkFriendList[2].friendHolder[2].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[2].SetSelectedStart(2);
				IDbut3 = 3;
			} else if (inviteFriendsView.vkFriendList[2].friendHolder[3].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[2].SetSelectedStart(3);
				IDbut3 = 4;
			} else if (inviteFriendsView.vkFriendList[2].friendHolder[4].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[2].SetSelectedStart(4);
				IDbut3 = 5;
			} else if (inviteFriendsView.vkFriendList[2].friendHolder[5].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[2].SetSelectedStart(5);
				IDbut3 = 6;
			} else if (inviteFriendsView.vkFriendList[2].friendHolder[6].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[2].SetSelectedStart(6);
				IDbut3 = 7;
			} else if (inviteFriendsView.vkFriendList[2].friendHolder[7].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[2].SetSelectedStart(7);
				IDbut3 = 8;
			} else if (inviteFriendsView.vkFriendList[2].friendHolder[8].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[2].SetSelectedStart(8);
				IDbut3 = 9;
			} else if (inviteFriendsView.vkFriendList[2].friendHolder[9].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[2].SetSelectedStart(9);
				IDbut3 = 10;
			}

			if (inviteFriendsView.vkFriendList[3].friendHolder[0].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[3].SetSelectedStart(0);
				IDbut4 = 1;
			} else if (inviteFriendsView.vkFriendList[3].friendHolder[1].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[3].SetSelectedStart(1);
				IDbut4 = 2;
			} else if (inviteFriendsView.vkFriendList[3].friendHolder[2].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[3].SetSelectedStart(2);
				IDbut4 = 3;
			} else if (inviteFriendsView.vkFriendList[3].friendHolder[3].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[3].SetSelectedStart(3);
				IDbut4 = 4;
			} else if (inviteFriendsView.vkFriendList[3].friendHolder[4].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[3].SetSelectedStart(4);
				IDbut4 = 5;
			} else if (inviteFriendsView.vkFriendList[3].friendHolder[5].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[3].SetSelectedStart(5);
				IDbut4 = 6;
			} else if (inviteFriendsView.vkFriendList[3].friendHolder[6].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[3].SetSelectedStart(6);
				IDbut4 = 7;
			} else if (inviteFriendsView.vkFriendList[3].friendHolder[7].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[3].SetSelectedStart(7);
				IDbut4 = 8;
			} else if (inviteFriendsView.vkFriendList[3].friendHolder[8].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[3].SetSelectedStart(8);
				IDbut4 = 9;
			} else if (inviteFriendsView.vkFriendList[3].friendHolder[9].GetComponent<Collider2D>().OverlapPoint(point)) {
				inviteFriendsView.vkFriendList[3].SetSelectedStart(9);
				IDbut4 = 10;
			}

			// An arrow reacts only while its accessPress flag allows moving that way. It is dimmed
			// to half alpha while held; the page change itself happens on release.
			if (buttonInLeft.GetComponent<Collider2D>().OverlapPoint(point) && (accessPressLeft == true)) {
				buttonInLeft.color = new Color(1f, 1f, 1f, 0.5f);
				IDbutAdd = 1;
			} else if (buttonInRight.GetComponent<Collider2D>().OverlapPoint(point) && (accessPressRight == true)) {
				buttonInRight.color = new Color(1f, 1f, 1f, 0.5f);
				IDbutAdd = 2;
			}

			// Takes the first page with a hit in order and stores its zero-based slot; e.g. IDbut3
			// = 7 gives numFriendOnSelect = 6. stranica is not changed here, so the shown name
			// comes from the current page.
			if (IDbut1 > 0) {
				numFriendOnSelect = IDbut1 - 1;
				SetInviteName();
			} else if (IDbut2 > 0) {
				numFriendOnSelect = IDbut2 - 1;
				SetInviteName();
			} else if (IDbut3 > 0) {
				numFriendOnSelect = IDbut3 - 1;
				SetInviteName();
			} else if (IDbut4 > 0) {
				numFriendOnSelect = IDbut4 - 1;
				SetInviteName();
			}
		}
			
		// Ends the selection on the first page with a stored hit, runs the pending arrow action,
		// then clears all IDs so the next press starts empty.
		if (Input.GetMouseButtonUp(0))
		{
			if (IDbut1 > 0) {
				inviteFriendsView.vkFriendList[0].SetSelectedEnd(IDbut1 - 1);
			} else if (IDbut2 > 0) {
				inviteFriendsView.vkFriendList[1].SetSelectedEnd(IDbut2 - 1);
			} else if (IDbut3 > 0) {
				inviteFriendsView.vkFriendList[2].SetSelectedEnd(IDbut3 - 1);
			} else if (IDbut4 > 0) {
				inviteFriendsView.vkFriendList[3].SetSelectedEnd(IDbut4 - 1);
			} 

			switch (IDbutAdd)
			{
			case 1:
				buttonInLeft.color = new Color(1f, 1f, 1f, 1f);
				PressLeft();
				break;
			case 2:
				buttonInRight.color = new Color(1f, 1f, 1f, 1f);
				PressRight();
				break;
			}
				
			IDbut1 = 0;
			IDbut2 = 0;
			IDbut3 = 0;
			IDbut4 = 0;
			IDbutAdd = 0;

		}

	}

	/// <summary>
	/// Both flags start false, so the arrows ignore clicks until CalculateStrVisible runs, for
	/// example from OpenFriend.
	/// </summary>
	private bool accessPressRight = false;
	private bool accessPressLeft = false;
	/// <summary>
	/// Steps back one page and clamps at 1; the refresh still runs after a clamp.
	/// </summary>
	private void PressLeft() {
		stranica--;
		if (stranica < 1) {
			stranica = 1;
		}
		CalculateStrVisible();
	}

	/// <summary>
	/// Steps forward one page and clamps at 4, the page count shown in the label.
	/// </summary>
	private void PressRight() {
		stranica++;
		if (stranica > 4) {
			stranica = 4;
		}
		CalculateStrVisible();
	}

	/// <summary>
	/// Derives arrow state from stranica: right is disabled on page 4 and left on page 1, each
	/// drawn at quarter alpha when disabled. E.g. page 1 gives left off, right on and label "1 /
	/// 4".
	/// </summary>
	private void CalculateStrVisible() {
		if (stranica > 3) {
			accessPressRight = false;
			buttonInRight.color = new Color(1f, 1f, 1f, 0.25f);
		} else {
			accessPressRight = true;
			buttonInRight.color = new Color(1f, 1f, 1f, 1f);
		}

		if (stranica < 2) {
			accessPressLeft = false;
			buttonInLeft.color = new Color(1f, 1f, 1f, 0.25f);
		} else {
			accessPressLeft = true;
			buttonInLeft.color = new Color(1f, 1f, 1f, 1f);
		}

		countStranic.text = stranica + " / 4";

		// Syncs the view to the new page before the name lookup below, so the lookup reads the
		// page just set.
		inviteFriendsView.SetStranica(stranica);

		if (setNameFriend == true) {
			SetInviteName();
		}

	}

	/// <summary>
	/// Hides all three panels and shows the logo; each Open method does the opposite, showing one
	/// panel and hiding the logo.
	/// </summary>
	public void CloseWindows() {
		panelHome.SetActive(false);
		panelFriends.SetActive(false);
		panelAuth.SetActive(false);
		logo.SetActive(true);
	}

	/// <summary>
	/// Every label text is a fixed index into forMenuAboutTXT, so reordering that array changes
	/// these labels. This also sets the two home-window button captions.
	/// </summary>
	public void OpenAuth() {
		panelHome.SetActive(false);
		panelFriends.SetActive(false);
		panelAuth.SetActive(true);
		logo.SetActive(false);

		nameWindowsAu.text = fontMenu.forMenuAboutTXT[8];
		description1Au.text = fontMenu.forMenuAboutTXT[9];
		descrGroupKingTx.text = fontMenu.forMenuAboutTXT[20];
		descrGroupVKTx.text = fontMenu.forMenuAboutTXT[21];

		buttonAuGroupKingTx.text = fontMenu.forMenuAboutTXT[15];
		buttonAuGroupVKTx.text = fontMenu.forMenuAboutTXT[15];

		description2Au.text = fontMenu.forMenuAboutTXT[24];
		// Shows "count / limit" with limit = inviteFriendNumSund * 10; e.g. inviteFriend 3 and
		// inviteFriendNumSund 2 give "3 / 20" after the prefix text.
		description3Au.text = fontMenu.forMenuAboutTXT[25] + DATAMenu.inviteFriend + " / " + (DATAMenu.inviteFriendNumSund * 10);
		buttonAuCancelTx.text = fontMenu.forMenuAboutTXT[11];
		buttonAuLoginTx.text = fontMenu.forMenuAboutTXT[12];

		buttonHoInviteFriendsTx.text = fontMenu.forMenuAboutTXT[19];
		buttonHoCancelTx.text = fontMenu.forMenuAboutTXT[18];
	}

	/// <summary>
	/// Calling CalculateStrVisible here enables the arrows, writes the page label and pushes the
	/// current page to inviteFriendsView.
	/// </summary>
	public void OpenFriend() {
		panelHome.SetActive(false);
		panelFriends.SetActive(true);
		panelAuth.SetActive(false);
		logo.SetActive(false);

		nameWindowsIn.text = fontMenu.forMenuAboutTXT[17];
		buttonInInviteTx.text = fontMenu.forMenuAboutTXT[19];

		CalculateStrVisible();
	}

	/// <summary>
	/// Looks up the name for slot numFriendOnSelect on page stranica; it is called after clicks,
	/// page changes and the first name calculation.
	/// </summary>
	public void SetInviteName() {
		nameFriendInvite.text = inviteFriendsView.GetNameSelected(numFriendOnSelect, stranica);
	}

	/// <summary>
	/// Converts the 1-based page to a list index; e.g. page 2, slot 4 invites through
	/// vkFriendList[1].friendHolder[4].
	/// </summary>
	public void InviteButton() {
		inviteFriendsView.vkFriendList[stranica-1].friendHolder[numFriendOnSelect].InviteButtonOnClick();

	}

	public void OpenHome() {
		panelHome.SetActive(true);
		panelFriends.SetActive(false);
		panelAuth.SetActive(false);
		logo.SetActive(false);

		nameWindowsHo.text = fontMenu.forMenuAboutTXT[8];
		buttonHoLogoutTx.text = fontMenu.forMenuAboutTXT[13];
		descrButGroup.text = fontMenu.forMenuAboutTXT[16];
		descrButGames.text = fontMenu.forMenuAboutTXT[21];

		descrFriendCount.text = fontMenu.forMenuAboutTXT[26] + DATAMenu.inviteFriend + "/" + (DATAMenu.inviteFriendNumSund * 10);

		// When the invited count reaches the limit, the regular invite button is swapped for the
		// alternate one; e.g. 20 invites with inviteFriendNumSund 2 (limit 20) takes this branch.
		if (DATAMenu.inviteFriend >= (DATAMenu.inviteFriendNumSund * 10)) {
			buttonHoInviteFriends.gameObject.SetActive(false);
			buttonHoInviteFriendsInv.gameObject.SetActive(true);

			buttonHoInviteFriendsInvTx.text = fontMenu.forMenuAboutTXT[23];


		} else {
			buttonHoInviteFriends.gameObject.SetActive(true);
			buttonHoInviteFriendsInv.gameObject.SetActive(false);
			buttonHoInviteFriendsTx.text = fontMenu.forMenuAboutTXT[19];
		}



	}

	public void SetHomeNamePlayer(string firstName, string lastName) {
		namePlayer.text = firstName + " " + lastName;
	}

	public void SetHomeAvaPlayer(Sprite avatar) {
		// Resets alpha to opaque so the avatar shows once a sprite is assigned.
		avaPlayer.color = new Color (1f, 1f, 1f, 1f);
		avaPlayer.sprite = avatar;
	}

	/// <summary>
	/// join true shows text 15, otherwise text 14; SetHomeGroupVKGame below follows the same rule
	/// for its own button.
	/// </summary>
	public void SetHomeGroupGame(bool join) {
		if (join) {
			buttonHoGroupGameTx.text = fontMenu.forMenuAboutTXT[15];
		} else {
			buttonHoGroupGameTx.text = fontMenu.forMenuAboutTXT[14];
		}
	}

	public void SetHomeGroupVKGame(bool join) {
		if (join) {
			buttonHoVKGamesTx.text = fontMenu.forMenuAboutTXT[15];
		} else {
			buttonHoVKGamesTx.text = fontMenu.forMenuAboutTXT[14];
		}
	}
		
}
