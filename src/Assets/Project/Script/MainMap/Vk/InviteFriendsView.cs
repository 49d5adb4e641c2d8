/*
 * Fetches the player's invitable VK friends on Start and spreads them over paged friend lists; the
 * reply handler fills the pages and then sets calculateName. GetNameSelected and SetStranica
 * address those pages by a 1-based number.
 */
using System.Collections.Generic;
using System.Linq;
using com.calroRix.VkUnityPlugin;
using com.calroRix.VkUnityPlugin.MiniJSON;
using Assets.Project.Script.AvatarsCache;
using UnityEngine;

namespace Assets.Project.Script.MainMap.Vk {
    public class InviteFriendsView : MonoBehaviour {
        public VKFriendList[] vkFriendList;
        /// <summary>
        /// Stays false until OnGetFriendsCompleted has filled the pages.
        /// </summary>
        public bool calculateName;

        // Use this for initialization
        public void Start() {
            // Asks for at most 40 invitable users with their photo_100 field, enough for four
            // pages of ten.
            VKRequest request = new VKRequest {
                url = "apps.getFriendsList?extended=1&count=40&type=invite&fields=photo_100",
                CallBackFunction = OnGetFriendsCompleted
            };

            VkApi.VkApiInstance.Call(request);
        }

        private void OnGetFriendsCompleted(VKRequest request) {
            if(request.error != null) {
                Debug.LogError("InviteFriendsView:: OnGetFriendsCompleted error: " + request.error.error_msg);
                return;
            }
            
            var deserializeObj = Json.Deserialize(request.response) as Dictionary<string, object>;
            var response = (Dictionary<string, object>)deserializeObj["response"];
            
            var items = (List<object>)response["items"];
            
            var users = items.Select(VKUser.Deserialize).ToArray();
           
            // Page j starts at user j*10, so page index 1, holder 3 shows users[13]; at least four
            // pages are needed, and a page stops filling once the users run out.
            for(int j = 0; j < 4; j++)
            {
                for(int i = 0; i < vkFriendList[j].friendHolder.Length; i++)
                {
                    if(i + j * 10 >= users.Length) {
                        break;
                    }
                    vkFriendList[j].friendHolder[i].SetData(users[i + j * 10]);
                    vkFriendList[j].friendHolder[i].SetOn();
                  
                }
            }
            calculateName = true;
            
        }

        /// <summary>
        /// stranica is 1-based: page 1 reads vkFriendList[0].
        /// </summary>
        public string GetNameSelected(int numFriendOnSelect, int stranica) {
            return vkFriendList[stranica - 1].friendHolder[numFriendOnSelect].nameFr;
        }

        public void SetStranica(int stranica) {
            // Shows only index stranica-1; a number outside 1 to Length leaves every page hidden.
            for(int i = 0; i < vkFriendList.Length; i++) {
                vkFriendList[i].gameObject.SetActive(false);
                if(i == stranica - 1) {
                    vkFriendList[i].gameObject.SetActive(true);
                }
            }
        }
    }
}
