/*
 * Gives each MonoBehaviour subclass one shared instance that is created on first use. Instance
 * first searches the scene for an object of type T. If none exists, it finds or creates a
 * GameObject named after the type and adds T to it. OnApplicationQuit clears the cached reference,
 * and SetParent moves this object under a named GameObject, creating that parent when it is
 * absent.
 */
using UnityEngine;
 
public abstract class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T _instance;
   
     public static T Instance
     {
         get
         {
             // Unity's overloaded == treats a destroyed object as null, so a destroyed instance is
             // looked up again.
             if (_instance == null)
             {
                 _instance = (T)FindObjectOfType(typeof(T));
                
                 if (_instance == null)
                 {
                     string goName = typeof(T).ToString();
      
                    GameObject go = GameObject.Find(goName);
                     if (go == null) {
                         go = new GameObject();
                         go.name = goName;
                     }
                     // T is added even when an object with that name already existed.
                     _instance = go.AddComponent<T>();
                 }
             }
                return _instance;
         }
     }
    
    public virtual void OnApplicationQuit()
    {
         _instance = null;
    }
    protected void SetParent(string parentGOName)
     {
         {
             // A null name leaves the parent unchanged.
             if (parentGOName != null)
             {
                 GameObject parentGO = GameObject.Find(parentGOName);
                 if (parentGO == null)
                 {
                     parentGO = new GameObject();
                     parentGO.name=parentGOName;
                 }
                 transform.parent = parentGO.transform;
             }
			
			
		}
	}
}
