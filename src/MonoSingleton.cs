using UnityEngine;
using DG.Tweening;

//Using the MonoSingleton class makes it easy to create and use MonoBehavior Singletons. Nothing need be done to create the Singleton, the right way to access it is to call MonoSingleton<the_mono_behavior_class_name>.Instance.

public class MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour {	
	
	private static T instance;
	
	public static T Instance{
		get{
			// Uses any instance already in the scene; failing that, creates a GameObject named
			// Singleton to host one.
			if(instance == null){
				instance = FindObjectOfType(typeof(T)) as T;
				if(instance == null){
					GameObject obj = new GameObject();
					obj.name = "Singleton";
					instance = obj.AddComponent<T>();
				}
			}
			return instance;
		}
	}
	
	
	
	void Awake(){
		// A later copy's Awake leaves the first registered instance in place.
		if (instance == null) {
			instance = this as T;
		}
	}
	
	public void	OnApplicationQuit(){
		instance = null;
	}
}
