/*
 * Runs the VK panel of the main map: login and logout, the player's name and avatar, and a
 * join-or-open button for each of two groups. Start subscribes to the plug-in's login and logout
 * events and registers a GroupStatus per group; a login with a valid token runs CheckLogin and a
 * groups.isMember request per group. Group replies are parsed into _groupStatuses and shown
 * through SetGroupBtnLable, and an error in any reply goes to GlobalErrorHandler's notification.
 */
using System;
using System.Collections.Generic;
using System.Security.Policy;
using com.calroRix.VkUnityPlugin;
using com.calroRix.VkUnityPlugin.MiniJSON;
using Assets.Project.Script.AvatarsCache;
using UnityEngine;

namespace Project.Script.MainMap.Vk
{
    public class VkView : MonoBehaviour
    {

        /// <summary>
        /// The two ids key _groupStatuses and decide which panel button SetGroupBtnLable updates;
        /// an id not registered in Start is ignored by GoOrJoinToGroup and SetGroupBtnLable.
        /// </summary>
        private const int GAME_GROUP_ID = 88000265;
        private const int DEVELOPER_GROUP_ID = 78616012;

        private LoadTextureTask _loadTextureTask;

        public VKpanelControl vkPanelControl;
        private readonly Dictionary<int, GroupStatus> _groupStatuses = new Dictionary<int, GroupStatus>();

        public string GoToGroupVk {
            get{
                return "Перейти";
            }
          }
        public string JoinToGroupVk {
            get{
                return "Вступить";
            }
        }

        void Start() {
            VkApi.VkApiInstance.LoggedOut += OnVkLogout;
            VkApi.VkApiInstance.LoggedIn += OnVkLogin;

            _groupStatuses.Add(GAME_GROUP_ID, new GroupStatus(GAME_GROUP_ID));
            _groupStatuses.Add(DEVELOPER_GROUP_ID, new GroupStatus(DEVELOPER_GROUP_ID));
            }

        /// <summary>
        /// Cancels a pending avatar load so SetAvatar is not called on a destroyed panel, and leaves
        /// the plug-in's events, which outlive this object when the menu is loaded again.
        /// </summary>
        private void OnDestroy() {
            VkApi.VkApiInstance.LoggedOut -= OnVkLogout;
            VkApi.VkApiInstance.LoggedIn -= OnVkLogin;
            if (_loadTextureTask != null) {
                _loadTextureTask.Cancel(SetAvatar);
            }
        }

        /// <summary>
        /// Works as a toggle: logs out when a session exists, otherwise logs in unless CanGetLogin
        /// refuses; the panel is not updated here.
        /// </summary>
        public void LoginOrLogout() {
            
            if(VkApi.VkApiInstance.IsUserLoggedIn) {
                VkApi.VkApiInstance.Logout();
                return;
            }

            if(!VkApi.VkApiInstance.CanGetLogin()) {
                Debug.Log("VkView:: CanGetLogin() false");
                return;
            }

            VkApi.VkApiInstance.Login();
        }

        public void GoOrJoinToGroup(int groups) {
            
            if(!_groupStatuses.ContainsKey(groups)) {
                return;
            }
            
            var status = _groupStatuses[groups];
            
            // Members get the group link opened; others get a groups.join request whose reply sets
            // the membership.
            if(status.IsMember) {
                Application.OpenURL(status.LinkToGroup);
                return;
            }
            
            // OnGameGroupJoin reads the group id as everything after group_id=, so the id must
            // stay the last parameter of this url.
            VKRequest request = new VKRequest {
                url = "groups.join?group_id=" + status.Id,
                CallBackFunction = OnGameGroupJoin
            };
            VkApi.VkApiInstance.Call(request);
        }

        public void CallInviteFriends() {
           
        }

        public void SetAvatar(Sprite avatar) {
            vkPanelControl.SetHomeAvaPlayer(avatar);
        }

        public void SetUserName(string firstName, string lastName) {
            vkPanelControl.SetHomeNamePlayer(firstName, lastName);
        }

        private void SetGroupBtnLable(int groupId) {
            
            if(!_groupStatuses.ContainsKey(groupId)) {
                return;
            }
            
            var isMember = _groupStatuses[groupId].IsMember;
            switch(groupId) {
                case GAME_GROUP_ID:
                    vkPanelControl.SetHomeGroupGame(isMember);
                    break;
                case DEVELOPER_GROUP_ID:
                    vkPanelControl.SetHomeGroupVKGame(isMember);
                    break;
            }
        }
        public bool VKisReady() 
        {
            return VkApi.VkApiInstance.IsUserLoggedIn;
        }
        public void CheckLogin()
        {
            if (VkApi.VkApiInstance.IsUserLoggedIn)
            {
                
                Debug.Log("VkView:: CheckLogin: user auth");

                VKRequest request = new VKRequest
                {
                    url = "users.get?user_ids=" + VkApi.CurrentToken.user_id + "&fields=photo_50",
                    CallBackFunction = OnUserInfoResponse
                };
                VkApi.VkApiInstance.Call(request);

                vkPanelControl.OpenHome();
               
                // The 200-coin reward is paid once: the completeVK flag, read as 0 when never
                // saved, is set to 1 and saved along with the coins.
                if (PlayerPrefs.GetInt("completeVK") == 0)
                {
                    DATAMenu.resCoins += 200;
                    PlayerPrefs.SetInt("completeVK", 1);
                    DATAMenu.SaveRes();
                    
                    vkPanelControl.CalculateButtonVK();
                }

                SetGroupBtnLable(GAME_GROUP_ID);
                SetGroupBtnLable(DEVELOPER_GROUP_ID);
            } else {
                Debug.Log("VkView:: CheckLogin: user don't auth");
                vkPanelControl.OpenAuth();
            }
        }

        private void OnVkLogin() {
            // A token that fails validation is dropped by logging out, and neither the panel nor
            // the group checks run.
            if(!VKToken.IsValidToken(VkApi.CurrentToken)) {
                if(VkApi.VkApiInstance.IsUserLoggedIn) {
                    VkApi.VkApiInstance.Logout();
                }

                return;
            }
            
            CheckLogin();
            
            CheckMemberGroupRequest(GAME_GROUP_ID);
            CheckMemberGroupRequest(DEVELOPER_GROUP_ID);
        }

        private void OnVkLogout() {
            // Without a session every group is shown as joined, which puts the buttons into their
            // member state before CheckLogin opens the auth view.
            foreach(var status in _groupStatuses.Values) {
                status.IsMember = true;
                SetGroupBtnLable(status.Id);
            }

            CheckLogin();
        }

        private void OnGameGroupJoin(VKRequest request) {
           
            if(request.error != null) {
                FindObjectOfType<GlobalErrorHandler>().Notification.Notify(request);
                return;
            }

            // "group_id".Length + 1 is 9, the length of group_id=, so for groups.join?group_id=5
            // the substring is 5.
            var groupIdStartIndex = request.url.IndexOf("group_id=") + "group_id".Length + 1;
            var groupIdStr = request.url.Substring(groupIdStartIndex);

            var groupId = int.Parse(groupIdStr);

            var deserializeObj = Json.Deserialize(request.response) as Dictionary<string, object>;
            var isMember = Convert.ToInt32(deserializeObj["response"]);

            // A response of 1 marks the group as joined; any other number leaves it a non-member.
            _groupStatuses[groupId].IsMember = isMember == 1;
            SetGroupBtnLable(groupId);
        }

        private void OnUserInfoResponse(VKRequest request) {
            if(request.error != null) {
                FindObjectOfType<GlobalErrorHandler>().Notification.Notify(request);
                return;
            }
            var deserializeObj = Json.Deserialize(request.response) as Dictionary<string, object>;
            // users.get returns a list; only its first entry, the token owner requested in
            // CheckLogin, is used.
            var jsonResponce = (List<object>)deserializeObj["response"];
            var user = VKUser.Deserialize(jsonResponce[0]);
            SetUserName(user.first_name, user.last_name);

            // The earlier load is cancelled before the out parameter replaces it, so
            // _loadTextureTask always refers to the newest request, the one OnDestroy may cancel.
            if(_loadTextureTask != null) {
                _loadTextureTask.Cancel(SetAvatar);
            }

            AvatarsCacheManager.Load(user.photo_50, SetAvatar, out _loadTextureTask);
        }

        private void CheckMemberGroupRequest(int groupId) {
            print("ee");
            // Without a session the group is treated as joined and no request is sent.
            if(!VkApi.VkApiInstance.IsUserLoggedIn) {
                _groupStatuses[groupId].IsMember = true;
                SetGroupBtnLable(groupId);
                return;
            }

            VKRequest request = new VKRequest {
                url = "groups.isMember?group_id=" + groupId + "&user_id=" + VkApi.CurrentToken.user_id,
                CallBackFunction = CheckMemberGroupResponse
            };
            VkApi.VkApiInstance.Call(request);
        }

        private void CheckMemberGroupResponse(VKRequest request) {
            
            print(request.url);
            if(request.error != null) {
                FindObjectOfType<GlobalErrorHandler>().Notification.Notify(request);
                return;
            }
            // The id sits between group_id= and &user_id=; for
            // groups.isMember?group_id=5&user_id=7 the start is just past the equals sign, the
            // length is the gap up to &user_id=, and the substring is 5.
            var groupIdStartIndex = request.url.IndexOf("group_id=") + "group_id".Length + 1;
            var userIdStartIndex = request.url.IndexOf("&user_id=");
            var groupIdStr = request.url.Substring(groupIdStartIndex, userIdStartIndex - groupIdStartIndex);
            
            var groupId = int.Parse(groupIdStr);

            var deserializeObj = Json.Deserialize(request.response) as Dictionary<string, object>;
            var isMember = Convert.ToInt32(deserializeObj["response"]);

            _groupStatuses[groupId].IsMember = isMember == 1;
            SetGroupBtnLable(groupId);
        }
    }
}
