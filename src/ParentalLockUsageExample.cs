using UnityEngine;
using System.Collections;

[System.Serializable]
public class ParentalLockUsageExample : MonoBehaviour {
	
	private GameObject plGameObject;
	private ParentalLock PL;
	private string oldPL_State;

	// Use this for initialization
	public virtual void Start () 
	{
		bool plSuccesfullyAquired = PL_SetupPLgameobjectandScript();
		
		PL_openLockScreenWithAnID("your unique identifier");
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
		PL_isPLocked();
	}
	
	
	public virtual bool PL_SetupPLgameobjectandScript()
	{
		bool pass = false;
		
		plGameObject = GameObject.Find("ParentalLock");
		
		if(plGameObject)
		{	//get the control script
			PL = ((ParentalLock)plGameObject.GetComponent(typeof(ParentalLock)));
			
			pass = true;
		}
			
		return pass;
	}
	
	public virtual void PL_openLockScreenWithAnID(string id)
	{
		//id stuff is for differet screens opening and only firing off your code based on each unique id
		//to be fair to parental lock you could call it and it will block with no id
		//parental also utumatically rests focus after the Parental lock screen closes
		PL.openLockScreenWithID(id);
	}
	
	public virtual void PL_isPLocked()
	{
		string PL_State = PL.getLockState();
		// The state looks like "Success_id" or "Fail_id". An id containing '_' would be split into
		// more parts, and cut[1] would hold only its first piece.
		string[] cut = PL_State.Split("_"[0]); //Split on _
		
		if(cut[0] == "Fail")
		{
		}
		
		if(cut[0] == "Success" && PL_State != oldPL_State)
		{
			// The state stays "Success_..." until the lock is reopened, so the callback starts
			// only on the frame that the state changes to it.
			StartCoroutine(PL_calledBackWithID(cut[1]));
		}
		
		oldPL_State = PL_State;
	}
	
	//Example: Open pl lock screen with first ID which calls a new lock screen with another ID
	//Success_when _ID is a lock screen successfully opens
	//Fail when a lock screen fails to unlock
	// the  '_ID' and the Id are so third party management scripts can state what stage of the application the parental lock is in
	//ID is provided once a 'Success' has returned 
	public virtual IEnumerator PL_calledBackWithID(string id)
	{
		if(id == "your unique identifier") //the string id is assinged when PL calls a success or a fail with the id provided at  -> PL.openLockScreenWithID(id);
		{
			//your code to process
			yield return new WaitForSeconds(1);
			
			// Reopening resets the state to "null", so a later success calls back again.
			PL_openLockScreenWithAnID("another unique identifier");
		}
	}
	
	public virtual void PL_CancelAllIncomingTouchesToggle()
	{
		//you can test PL like this each frame, or you can have a function that is 'for only after' an object is clicked etc
		if(PL.ShouldBlock() == true)
		{
		//code here for when you want to block others things, like gogoint to an in app GUI screen 
		}
	}
}
