/*
 * Draws an immediate-mode demo menu on each GUI pass: a status label, two buttons that are always
 * shown, seven that are shown only while DialogUI.ended is true, and three skin buttons that
 * change the shared DialogUI.dui instance. Each dialog button either calls Play on the assigned
 * DialogController or instantiates one of the assigned prefabs, so each of those fields must be
 * set before its button is pressed.
 */
using UnityEngine;

[System.Serializable]
public class DemoScript : MonoBehaviour {
	// Demo Uses
	public DialogController dialogToTrigger;
	public GameObject instantiateAnAutoPlayDialog;
	public GameObject bestPracticeDialog;
	public GameObject dialogConvo;
	public GameObject testLocalizationDialog;
	public GameObject testMultipleChoice;
	public GameObject testTokens;
	public GameObject testPassword;
	public GameObject testLogic;
	
	public GUISkin originalEnglishSkin;
	public GUISkin customSkin1;
	public GUISkin customSkin2;
	
	private Rect labelRect = new Rect(32, 32, 256, 64);
	
	/// <summary>
	/// Menu buttons sit in one column at x 32, 60 px apart: each is 40 px tall with a 20 px gap
	/// below it.
	/// </summary>
	private Rect buttonRect = new Rect(32,100, 196,40);
	private Rect buttonRect2 = new Rect(32,160, 196,40);
	private Rect buttonRect3 = new Rect(32,220, 196,40);
	private Rect buttonRect4 = new Rect(32,280, 196,40);
	private Rect buttonRect5 = new Rect(32,340, 196,40);
	private Rect buttonRect6 = new Rect(32,400, 196,40);
	private Rect buttonRect7 = new Rect(32,460, 196,40);
	private Rect buttonRect8 = new Rect(32,520, 196,40);
	private Rect buttonRect9 = new Rect(32,580, 196,40);
	
	/// <summary>
	/// Skin buttons share the first menu button's row, 228 px to the right of it and then every 230
	/// px.
	/// </summary>
	private Rect skin1Rect = new Rect(260,100, 196,40);
	private Rect skin2Rect = new Rect(490,100, 196,40);
	private Rect skin3Rect = new Rect(720,100, 196,40);
	
	private string skinStatus = "Original Skin";
	
	 public virtual void OnGUI(){
		GUI.Label(labelRect, "Active Localization: " + DialogLocalization.language + "\n" + "Dialog has ended: " + DialogUI.ended + "\nSkin: " + skinStatus);
		
		if(GUI.Button(buttonRect, "Trigger A Dialog")){
			dialogToTrigger.Play ();
		}
		
		if(GUI.Button(buttonRect2, "Instantiate A Choice Dialog")){
			Instantiate(instantiateAnAutoPlayDialog);
		}
		
		// Because of the &&, the button is not drawn at all while a dialog is running, so these
		// prefabs can only be started once DialogUI.ended is true; the first two buttons have no
		// such check.
		if (DialogUI.ended && GUI.Button(buttonRect3, "Best Practice Dialog")){
			Instantiate(bestPracticeDialog);
		}
		
		if (DialogUI.ended && GUI.Button(buttonRect4, "Dialog Convo with Audio")){
			Instantiate(dialogConvo);
		}
		
		if (DialogUI.ended && GUI.Button(buttonRect5, "Test Localization Dialog")){
			Instantiate(testLocalizationDialog);
		}
		
		if (DialogUI.ended && GUI.Button(buttonRect6, "Multiple Choice Dialog")){
			Instantiate(testMultipleChoice);
		}
		
		if (DialogUI.ended && GUI.Button(buttonRect7, "Data Entry & Tokens")){
			Instantiate(testTokens);
		}
		
		if (DialogUI.ended && GUI.Button(buttonRect8, "NEW - Password & Tokens")){
			Instantiate(testPassword);
		}
		
		if (DialogUI.ended && GUI.Button(buttonRect9, "NEW - Logic & Tokens")){
			Instantiate(testLogic);
		}
		
		// Each skin button sets the language back to English before it swaps the skin, then calls
		// UpdateForceFocusButton once the new skin is in place.
		if(GUI.Button(skin1Rect,"Original Skin - English")){
			DialogLocalization.language = "English";
			DialogUI.dui.skin = originalEnglishSkin;
			skinStatus = "Original Skin";
			
			DialogUI.dui.UpdateForceFocusButton();
		}
		
		if(GUI.Button(skin2Rect, "Modified Skin 1 - English")){
			DialogLocalization.language = "English";
			DialogUI.dui.skin = customSkin1;
			skinStatus = "Custom Skin 1";
			
			DialogUI.dui.UpdateForceFocusButton();
		}
		
		
		if(GUI.Button(skin3Rect, "Modified Skin 2 - English")){
			DialogLocalization.language = "English";
			DialogUI.dui.skin = customSkin2;
			skinStatus = "Custom Skin 2";
			
			DialogUI.dui.UpdateForceFocusButton();
		}
		
		
	}
}
