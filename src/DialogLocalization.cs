using UnityEngine;

[System.Serializable]
public class DialogLocalization {
	// The active language of the dialogs.
	public static string language = "English";
}
