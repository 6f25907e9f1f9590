using UnityEngine;

[System.Serializable]
public class DialogController : MonoBehaviour {
	// The dialog's lines, shown one at a time by the dialog window.
	public string[] lines;
	// Set on the prefabs that the demo instantiates, so they run as soon as they start.
	public bool playOnStart;
	
	public virtual void Start(){
		if(playOnStart){
			Play();
		}
	}
	
	public virtual void Play(){
		DialogUI.dui.StartDialog(lines);
	}
}
