/*
 * Gives each component type T one shared instance: Instance returns the cached T, else one found
 * in the scene, else a new T on a persistent GameObject, and it returns null after OnDestroy.
 */
using UnityEngine;


namespace Analytics
{
	public class MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
	{
		private static T s_Instance;
		/// <summary>
		/// Statics are kept per closed type T, so each singleton type has its own flag.
		/// </summary>
		private static bool s_IsDestroyed;
        public static T Instance
		{
			get
			{
				// After destroyed in OnDestroy function further access to Instance is error prone.
				if(s_IsDestroyed) return null;
				
				// Find the Instance. This is slow, so cache it! :D
				if (s_Instance == null)
				{
					s_Instance  = FindObjectOfType(typeof (T)) as T;
					if (s_Instance == null)
					{
						GameObject g = new GameObject(typeof (T).Name);
						GameObject.DontDestroyOnLoad(g);
						s_Instance = g.AddComponent(typeof (T)) as T;
					}
				}
				return s_Instance;
			}
		}
		
		protected virtual void OnDestroy()
		{
			if(s_Instance) 
				Destroy (s_Instance);
			
			s_Instance = null;
			s_IsDestroyed = true;
		}
	}



}
