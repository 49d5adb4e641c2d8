/*
 * Base for components that exist once per type and survive scene loads. The Instance getter finds
 * or creates the component. Awake registers the first copy, runs the subclass's Initializee and
 * raises an internal event, while any later copy destroys its own object. Execute runs code now or
 * once initialization finishes.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Project.Script.Core
{
    public abstract class Singleton<T> : MonoBehaviour where T : Singleton<T>
    {
        private static readonly object SingletonInstanceLock = new object();

        private static T _instance;
        
        [SerializeField]
        [HideInInspector]
        private bool _isInitializeeComplet;

        protected abstract void Initializee();
        
        protected static T Instance
        {
            get
            {
                lock (SingletonInstanceLock)
                {
                    if (_instance == null)
                    {
                        _instance = FindObjectOfType<T>();
                    }

                    if (_instance == null)
                    {
                        // Creating the object adds T, and its Awake runs at once on this thread.
                        // The lock is re-entrant, so Awake's own lock does not block.
                        _instance = new GameObject(typeof(T).Name, typeof(T)).GetComponent<T>();
                    }
                    
                    return _instance;
                }
            }
        }

        /// <summary>
        /// Equals(null) uses Unity's check, which is also true for a destroyed object still held in
        /// _instance.
        /// </summary>
        public static bool IsInitializee => Instance != null && _instance.Equals(null) is false;
        public static bool IsInitializeeComplete => IsInitializee && _instance._isInitializeeComplet;
        public bool IsInstanceInitializee => Equals(null) is false && _isInitializeeComplet;
        
        
        private void Awake()
        {
            if (_instance == null || _instance == this)
            {
                _instance = (T)this;
                DontDestroyOnLoad(gameObject);

                lock (SingletonInstanceLock)
                {
                    // The flag is set before Initializee runs, so code inside Initializee already
                    // sees the instance as complete.
                    _isInitializeeComplet = true;
                    Initializee();
                    InitializeeCompleted?.Invoke(_instance);
                }
            }
            else if (this != _instance)
            {
                DestroyImmediate(gameObject);
            }
        }

        private void OnDestroy()
        {
            Destroyed?.Invoke();
        }

        /// <summary>
        /// Reading IsInitializeeComplete goes through Instance, which may create the object.
        /// Otherwise the action waits on the event raised in Awake, and it stays subscribed until
        /// CancelExecute removes it.
        /// </summary>
        public static void Execute(Action<T> action)
        {
            lock (SingletonInstanceLock)
            {
                if (IsInitializeeComplete)
                {
                    action.Invoke(_instance);
                    return;
                }

                _instance.InitializeeCompleted += action;
            }
        }

        public static void CancelExecute(Action<T> action)
        {
            lock (SingletonInstanceLock)
            {
                _instance.InitializeeCompleted -= action;
            }
        }
        
        public event Action Destroyed;
        private event Action<T> InitializeeCompleted;
    }
}
