/*
 * Downloads one image URL into a Sprite on a coroutine run by the MonoBehaviour passed in, then
 * hands the result to each listener registered by then. AddListener and Cancel keep a use count;
 * when Cancel brings it to zero the download stops and all listeners are dropped, otherwise only
 * the given one is. A failed download still ends as loaded, passing null to listeners.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Assets.Project.Script.AvatarsCache
{
    public class LoadTextureTask
    {
        [SerializeField] private MonoBehaviour _parant;

        public LoadTextureTask(string url, MonoBehaviour parant)
        {
            _useTaskCount = 0;
            _parant = parant;
            TryLoad(url);
        }

        public Sprite Sprite { get; private set; }

        public bool IsTextureLoaded { get; private set; }

        public void TryLoad(string url)
        {
            // A null Sprite after a failed download clears the loaded flag, so calling TryLoad
            // again retries; a task that already holds a Sprite starts nothing.
            if (Sprite == null) IsTextureLoaded = false;
            if (!IsTextureLoaded) _coroutine = _parant.StartCoroutine(LoadTexture(url));
        }

        public void AddListener(Action<Sprite> action)
        {
            _setSprite += action;
            _useTaskCount++;
        }

        public void Cancel(Action<Sprite> action)
        {
            _useTaskCount--;
            if (_useTaskCount == 0)
            {
                if (_coroutine != null) _parant.StopCoroutine(_coroutine);
                _coroutine = null;
                _setSprite = null;
            }
            else
            {
                _setSprite -= action;
            }
        }

        private event Action<Sprite> _setSprite;

        private int _useTaskCount;
        private Coroutine _coroutine;

        private IEnumerator LoadTexture(string url)
        {
            WWW www = new WWW(url);

            while (!www.isDone) yield return null;

            if (string.IsNullOrEmpty(www.error) && www.texture != null)
                Sprite = CreateSprite(www.texture);
            else
                Sprite = null;
            // Set before invoking so a listener that checks IsTextureLoaded sees the finished
            // state.
            IsTextureLoaded = true;
            _setSprite?.Invoke(Sprite);
            _coroutine = null;
        }

        private Sprite CreateSprite(Texture2D texture)
        {
            Rect rect = new Rect(0, 0, texture.width, texture.height);
            Sprite sprite = Sprite.Create(texture, rect, new Vector2(0.5f, 0.5f), 100);
            sprite.texture.wrapMode = TextureWrapMode.Clamp;
            return sprite;
        }
    }
}
