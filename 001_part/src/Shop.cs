/*
 * Draws a shop screen with Unity's immediate-mode GUI on every GUI event, where each button loads
 * another scene by name when clicked.
 */
using UnityEngine;

[System.Serializable]
public class Shop : MonoBehaviour
{
	public int x;
	public int y;
	public int w;
	public int h;

	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}

	public virtual void OnGUI ()
	{
		// GUI.Button returns true only for the event that completes a click, so each click loads
		// one scene; this unlabelled button returns to "Main".
		if(GUI.Button(new Rect(14,13, 130, 70),string.Empty))	Application.LoadLevel("Main");	
		GUI.Box (new Rect(190,15,140,70), "스태미나" );
		GUI.Box (new Rect(390,15,140,70), "게임머니" );
		GUI.Box (new Rect(590,15,140,70), "다이아" );
		
		if(GUI.Button(new Rect(295,30,35,35),"+")) Application.LoadLevel("Shop_Stamina");	
		if(GUI.Button(new Rect(495,30,35,35),"+")) Application.LoadLevel("Shop_Gold");
		if(GUI.Button(new Rect(695,30,35,35),"+")) Application.LoadLevel("Shop_Diamond");
		
		if(GUI.Button(new Rect(850,10,60,60),"채팅")) Application.LoadLevel("Chat");
		if(GUI.Button(new Rect(950,10,60,60),"옵션")) Application.LoadLevel("Option");

		// These larger unlabelled buttons open the same three shop scenes as the "+" buttons.
		if(GUI.Button(new Rect(326,98,194,58),string.Empty))	Application.LoadLevel("Shop_Stamina");	
		if(GUI.Button(new Rect(553,98,194,58),string.Empty))  	Application.LoadLevel("Shop_Gold");
		if(GUI.Button(new Rect(783,98,194,58),string.Empty))  	Application.LoadLevel("Shop_Diamond");
	}
	
	public virtual void Main()
	{
	}
}
