using UnityEngine;

[System.Serializable]
public class DialogUI : MonoBehaviour {
	// The scene's dialog window, once it has started.
	public static DialogUI dui;
	// True while no dialog runs.
	public static bool ended = true;
	
	public GUISkin skin;
	
	private GUIStyle forceFocusButton;
	private string[] lines;
	private int currentLine;
	
	private Rect lineRect = new Rect(260, 200, 656, 120);
	private Rect continueRect = new Rect(720, 330, 196, 40);
	
	public virtual void Start(){
		dui = this;
		ended = true;
		UpdateForceFocusButton();
	}
	
	public virtual void StartDialog(string[] dialogLines){
		lines = dialogLines;
		currentLine = 0;
		ended = false;
	}
	
	// The skin's button style with its focused look as its normal look, so it always shows as
	// focused. Rebuilt after each change of skin.
	public virtual void UpdateForceFocusButton(){
		forceFocusButton = new GUIStyle(skin.button);
		forceFocusButton.normal = forceFocusButton.focused;
	}
	
	public virtual void OnGUI(){
		if(ended){
			return;
		}
		GUI.skin = skin;
		GUI.Label(lineRect, lines[currentLine]);
		
		// Going on from the last line ends the dialog.
		if(GUI.Button(continueRect, "Continue", forceFocusButton)){
			currentLine++;
			if(currentLine >= lines.Length){
				ended = true;
			}
		}
	}
}
