/*
 * Shows one VK friend in a list as an avatar sprite and a name, and sends that friend an app
 * invite. SetData must run before the invite button does anything: it stores the user, starts an
 * avatar load through AvatarsCacheManager with SetAvatar as the callback, and fills in the name. A
 * successful invite response dims the entry and raises the invite count saved in DATAMenu.
 */
using UnityEngine;
using com.calroRix.VkUnityPlugin;
using Assets.Project.Script.AvatarsCache;

namespace Assets.Project.Script.MainMap.Vk
{
    public class FriendViewHolder : MonoBehaviour
    {
        #region Fields

        //get user to load avatar and print user name
        private VKUser _user;
        /// <summary>
        /// Handle of the avatar load in progress, kept so the load can be cancelled when the user
        /// changes or the object is destroyed.
        /// </summary>
        private LoadTextureTask _loadTextureTask;

        #endregion

        #region Properties

        public TextMesh nameFriend;
        public SpriteRenderer avaFriends;
        public string nameFr;
        public GameObject selected;
        public bool accessSelected = true;

        string InvateMessage
        {
            get { return @"Привет, го играть"; }
        }

        #endregion

        void OnDestroy()
        {
            if (_loadTextureTask != null) {
                _loadTextureTask.Cancel(SetAvatar);
            }
        }

        //using this method to create friend view holders at runtime with using user object
        public void SetData(VKUser user)
        {
            _user = user;
            // Drops the previous load first, so a late avatar for an earlier user cannot replace
            // the new one.
            if (_loadTextureTask != null) {
                _loadTextureTask.Cancel(SetAvatar);
            }
            AvatarsCacheManager.Load(user.photo_100, SetAvatar, out _loadTextureTask);
            // The label shows the first and last name on two lines, while nameFr joins them on one
            // line with a space.
            SetUserName(user.first_name + '\n' + user.last_name);
            nameFr = user.first_name + ' ' + user.last_name;
        }

        public void SetAvatar(Sprite avatar)
        {
            avaFriends.sprite = avatar;
        }

        public void SetUserName(string userName)
        {
            nameFriend.text = userName;
        }

        public void InviteButtonOnClick()
        {
            // Without SetData there is no user id to send, so the click only logs an error.
            if (_user == null) {
                Debug.LogError(@"FriendViewHolder:: InviteButtonOnClick error: not set VKUser");
                return;
            }
            var request = new VKRequest()
            {
                url = @"apps.sendRequest?user_id=" + _user.id + "&text=" + InvateMessage + @"&type=invite&name=invite_request&key=invited_form_friendlist",
                CallBackFunction = OnAppSendRequest
            };

            VkApi.VkApiInstance.Call(request);
        }

        protected virtual void OnAppSendRequest(VKRequest request)
        {
            if (request.error != null)
            {
                Debug.LogError(@"InviteFriendsView:: OnAppSendRequest error: " + request.error.error_msg);
                return;
            }
			// Runs only when the request has no error: the entry can no longer be selected, it is
			// dimmed, and the invite count is raised and saved.
			this.accessSelected = false;
			this.SetOff();
			print ("Friend invite");
			DATAMenu.inviteFriend++;
			DATAMenu.SaveFriendCount();
        }

		public void SetOff(){
			// The RGB values stay the same and only alpha drops, to about 0.31 for the name and
			// 0.5 for the avatar; SetOn puts alpha back to 1.
			nameFriend.color = new Color (1f, 0.898f, 0.58f, 0.314f);
			avaFriends.color = new Color (1f, 1f, 1f, 0.5f);
		}

		public void SetOn(){
			nameFriend.color = new Color (1f, 0.898f, 0.58f, 1f);
			avaFriends.color = new Color (1f, 1f, 1f, 1f);
		}
	}
}
