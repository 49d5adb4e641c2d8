using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Project.Script.AvatarsCache
{
    public class AvatarsCacheManager : MonoBehaviour
    {
        private static AvatarsCacheManager _instance;

        /// <summary>
        /// One task per URL, kept for the life of the app, so each avatar is downloaded at most
        /// once per session.
        /// </summary>
        private static readonly Dictionary<string, LoadTextureTask> Tasks = new Dictionary<string, LoadTextureTask>();

        private static void GetInstance()
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<AvatarsCacheManager>();
                if (_instance == null)
                {
                    // With no manager in the scene, one is created and kept across scene loads so
                    // its coroutines keep running.
                    _instance = new GameObject(nameof(AvatarsCacheManager), typeof(AvatarsCacheManager))
                        .GetComponent<AvatarsCacheManager>();
                    DontDestroyOnLoad(_instance);
                }
            }
        }

        public static void Load(
            string url,
            Action<Sprite> onLoadAvatars,
            out LoadTextureTask awaitTask
        )
        {
            // For a known URL the callback runs at once if loaded, otherwise it queues and the
            // caller gets the task to cancel, as the first caller does.
            if (Tasks.ContainsKey(url))
            {
                var task = Tasks[url];
                if (task.IsTextureLoaded)
                    onLoadAvatars?.Invoke(task.Sprite);
                else
                    task.AddListener(onLoadAvatars);
                // Callers must handle a null awaitTask on a loaded URL: there is nothing to cancel.
                awaitTask = task.IsTextureLoaded ? null : task;
            }
            else
            {
                GetInstance();
                // The task goes into the map before loading starts, so repeat requests for the URL
                // attach to it.
                var task = Tasks[url] = new LoadTextureTask(url, _instance);
                task.AddListener(onLoadAvatars);
                task.TryLoad(url);
                awaitTask = task;
            }
        }
    }
}
