using UnityEngine;
using System.Collections.Generic;

public class Analytics : MonoBehaviour {
	//la instancia de este objeto :) 
	public static Analytics instance;
	
	public string propertyID = "";
	
	/// <summary>
	/// Keeps the first instance alive across scene loads and destroys later copies at once, so only
	/// one object starts the Flurry session.
	/// </summary>
	void Awake () {
		//hacemos que no se duplique en cada escena este objeto :) 
		
		if (instance){ 
			DestroyImmediate(this.gameObject); 
		}else{ 
			DontDestroyOnLoad(this.gameObject);
			instance = this;
		}
	}
	
	// Use this for initialization
	void Start () {
		//Iniciamos la session de estadisticas 
		Prime31.FlurryAnalytics.startSession(propertyID,false);
	}
	
	
	public void LogEvent(string title){

		//Enviando una estadistica nueva
		Debug.Log("Flurry Analytics - Screen --> " + title);
		Prime31.FlurryAnalytics.logEvent (title);
	}
	
	public void LogEvent(string title, string option){
		
		Dictionary<string,string> parameters = new Dictionary<string, string>();
		// The option becomes the parameter key with a fixed placeholder value; a null option makes
		// Add throw before anything is sent.
		parameters.Add(option,"NOT_IDENTIFY");
		
		Debug.Log("Flurry Analytics - Screen --> " + title);
		
		//Enviando una estadistica nueva
		Prime31.FlurryAnalytics.logEvent (title, parameters);
	}
	
	public void LogEvent(string title, string option, string comment){
		
		Dictionary<string,string> parameters = new Dictionary<string, string>();
		//Colocando un parametro extra
		parameters.Add(option,comment);
		
		Debug.Log("Flurry Analytics - Screen --> " + title + parameters);
		
		//Enviando una estadistica nueva
		Prime31.FlurryAnalytics.logEvent (title, parameters);
	}
	
	
	
}
