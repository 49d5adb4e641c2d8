/*
 * Highlights one row among the friendHolder entries. SetSelectedStart clears every highlight and
 * gives the chosen row a faint orange tint, and SetSelectedEnd raises that tint's alpha from 0.13
 * to 0.3137.
 */
using UnityEngine;
using Assets.Project.Script.MainMap.Vk;

public class VKFriendCell : MonoBehaviour
{
    public TextMesh nameFriend;
    public SpriteRenderer avaFriend;
    public GameObject selected;
}

public class VKFriendList : MonoBehaviour
{
    public FriendViewHolder [] friendHolder;

    public void SetSelectedStart(int IDsetSelected)
    {
        for (int i = 0; i < friendHolder.Length; i++)
        {
            friendHolder[i].selected.SetActive(false);
            // A row with accessSelected false stays unhighlighted, and an index outside the array
            // leaves every row cleared.
            if (i == IDsetSelected && friendHolder[i].accessSelected)
            {
                friendHolder[i].selected.SetActive(true);
                friendHolder[i].selected.GetComponent<SpriteRenderer>().color = new Color(0.9411f, 0.6588f, 0.0549f, 0.13f);
            }
        }
    }

    public void SetSelectedEnd(int IDsetSelected)
    {
        // IDsetSelected must be a valid index into friendHolder.
        if (friendHolder[IDsetSelected].accessSelected) friendHolder[IDsetSelected].selected.GetComponent<SpriteRenderer>().color = new Color(0.9411f, 0.6588f, 0.0549f, 0.3137f);
    }
 
}
