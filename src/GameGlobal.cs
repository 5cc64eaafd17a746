/*
 * Lazily builds one shared GameGlobal on the first GetInstance call. It binds that object to the
 * scene object tagged GameGlobal or, if none exists, to a copy of the 00_GameGlobal prefab from
 * Resources, then caches that object's Translate component.
 */
using System;
using UnityEngine;

[Serializable]
public class GameGlobal : ScriptableObject
{
	[NonSerialized]
	public static GameGlobal Instance ;
	public GameObject singletonObject;
	public Translate translate;
	
	/// <summary>
	/// Only logs when Instance is already set; construction still goes ahead.
	/// </summary>
	private GameGlobal() 
	{
		if( Instance != null )
			Debug.LogError( "This is a singleton class!  Use GameGlobal.GetInstance() instead!" );
	}
	
	public static GameGlobal GetInstance()
	{
		if( Instance == null ) {

				Instance = ScriptableObject.CreateInstance<GameGlobal>();
				
				Instance.singletonObject =  GameObject.FindGameObjectWithTag("GameGlobal");
				
				if (Instance.singletonObject == null){
					Instance.singletonObject = GameObject.Instantiate(Resources.Load("00_GameGlobal",typeof(GameObject))) as GameObject;
					Instance.singletonObject.name = "00_GameGlobal" ;	
					Instance.singletonObject.tag =  "GameGlobal";	
					Instance.singletonObject.transform.position = new Vector3(0,0,0);
					
				}
					
				Instance.translate = (Translate)Instance.singletonObject.GetComponent(typeof(Translate)) ;
					
				

		}			
		
		return Instance;
	}
}
