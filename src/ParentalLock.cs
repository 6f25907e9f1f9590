/*
 * Runs an on-screen lock: four distinct random numbers are shown as buttons on a square backing,
 * and the lock succeeds when four presses pick numbers in strictly falling order.
 * openLockScreenWithID draws new numbers and sets lockOpen; OnGUI then draws the backing, the
 * buttons and a cancel button, and each number press goes through NumberController, which ends in
 * Success or Fail. Both clear lockOpen and store a "Success_" or "Fail_" state carrying the id,
 * which getLockState returns. LateUpdate watches lockOpen to fade the GUITexture and enables a
 * child blocker collider only while the lock is open.
 */
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public partial class ParentalLock : MonoBehaviour
{

		/// <summary>
		/// setButtonStyle picks a font by index from the computed text size and divides by the
		/// array length, so the array must not be empty.
		/// </summary>
		public Font[] 		fontType = new Font[10];
	
		//editor
		public bool			ToggleEditorMode			= true;
		public bool 		BlockOtherTouchEvents 		= true;

//setting these sizes in the editor allows you to preview what they will look like,
//but when play mode is entered they will update to fit the screen size
//you can also edit the code to have them updated each frame if you want your layout to change when the device is rotated etc
		public Texture2D BackGroundImage;
		public Texture2D BackingImage;
		public Texture2D ButtonImage;
		public Texture2D CancelImage;
		
		/// <summary>
		/// The backing's side is MasterScale times the larger screen dimension, and each number
		/// button is that size times ButtonScale; scaleLimitor keeps both at 0.1 or more, but only
		/// in edit mode.
		/// </summary>
		public float	MasterScale 			= 0.5f;
		public float	ButtonDistanceFromCenter= 1;
		public float	ButtonScale				= 0.25f;
		public float	ButtonSpacing			= 1;
		public bool		ButtonHorz 				= false;
		public bool		ButtonVert 				= false;
		
		private bool	ButtonVertold;
		private bool	ButtonHorzold;
		
		public float	 CancelButtonScale		= 0.25f;
		public float	 CancelButtonPosHorz 	= 1;	//-1 to 1 right to left
		public float	 CancelButtonPosVert	= -1;	//-1 to 1 top to bottom
		
		
		
		//number controlls
		public int randomRangeStart			= 101;
		/// <summary>
		/// Random.Range with ints excludes the upper bound, so the default numbers fall in
		/// 101..399.
		/// </summary>
		public int randomRangeEnd			= 400;
		/// <summary>
		/// Start value for currentNumber; it must be larger than every drawn number so that the
		/// first press is always a step.
		/// </summary>
		private int randomlyLargeNumber		= 987654321;
		
		public float TextScale				= 1f;
		public Color TextColour				= Color.black;
		public Color TextHoverColour		= Color.black;
		public Color TextDownColour			= Color.black;
		
		private GUIStyle myButtonStyle;
		
		//internal backing gui scales
		private float buttonScale;
		private float backingScale;
		private float scaleCovener;
		
		//numbers
		private int[] randomnumberHolder 	= new int[4];
		/// <summary>
		/// Counts every press, right or wrong, and is cleared only by resetLockNumbers.
		/// </summary>
		private int gotitWrong				= 0;
		public  int WrongEnteriesMaxNumber 	= 8;
		
		private int currentNumber 			= 987654321;
		private int ProgNumber				= 0;
		private int maxRandomNumber;		
		
//lock interfacing
		private bool lockOpen = false;
		/// <summary>
		/// Starts with a different value from lockOpen, so the first LateUpdate sees a change and
		/// hides the texture.
		/// </summary>
		private bool oldlockOpen = true;
		private string lockState = "null";
		private int LayerToBlock;
		
		private GameObject BlockerGO;
		private int BlockCycleCountMax 	= 8;
		private int BlockCycleCount 	= 8;
		
		private Camera CurrentCamera;
		private string CurrentID 		= "blank";

//GameOBject Static Functions ---------------------------------------------------------------------------------
	
		
	public virtual void Start ()
	{
		
		// The camera must be set before setup, because creating the blocker reads its orthographic
		// size.
		CurrentCamera = Camera.main;
		resetLockNumbers();
		setupOurGameobjectGUITextureAndPosition();
		
	}
	
	public virtual void LateUpdate()
	{//positional consistency taking camera positions away, forces us to be ortho, but seems fine
		transform.position = new Vector3(.5f, .5f, 0);
		CurrentCamera = Camera.main;
		
			if(Application.isPlaying)
				ToggleEditorMode = false;
		
			// Alpha changes only on the frame lockOpen changes: half visible, with the blocker
			// resized, when the lock opens, and hidden when it closes.
			if(lockOpen != oldlockOpen)
				if(lockOpen == true)
				{
					float myAlpha = .5f; 
						
					Color myColor = this.gameObject.guiTexture.color;
					myColor.a = myAlpha;
					this.gameObject.guiTexture.color = myColor;
					
					BlockTouchEvents();
				}
				else
				{
					int myAlpha = 0; 
						
					Color myColor = this.gameObject.guiTexture.color;
					myColor.a = myAlpha;
					this.gameObject.guiTexture.color = myColor;
				}
		
		// Runs every frame, so the blocker's collider follows lockOpen even if the blocker was
		// created while the lock was closed.
		toggleBlockerCollider(lockOpen);
		
		oldlockOpen = lockOpen;
		// In edit mode the texture's alpha follows ToggleEditorMode instead, so the layout can be
		// previewed.
		if(!ToggleEditorMode && !Application.isPlaying)
		{
			int myAlpha = 0; 
								
			Color myColor = this.gameObject.guiTexture.color;
			myColor.a = myAlpha;
			this.gameObject.guiTexture.color = myColor;
		}
		else if(ToggleEditorMode == true && !Application.isPlaying)
		{
			float myAlpha = .5f; 
						
			Color myColor = this.gameObject.guiTexture.color;
			myColor.a = myAlpha;
			this.gameObject.guiTexture.color = myColor;	
		}					
		
	}
	
//GameObject ongui functions-------------------------------------------------------------------------------
	public virtual void OnGUI () 
{
		if(Application.isPlaying)
			ToggleEditorMode = false;
		
		// In play mode the lock is drawn only while it is open; in edit mode ToggleEditorMode
		// shows it as a preview.
		if(ToggleEditorMode == true || (Application.isPlaying && lockOpen == true))
		{
		
			//limit values
			scaleLimitor();
		
			// Sizes follow the larger screen side. At 1920x1080 with MasterScale 0.5 and
			// ButtonScale 0.25, backingScale is 960 and buttonScale is 240.
			scaleCovener = Screen.width;
			if(Screen.height > Screen.width)
				scaleCovener = Screen.height;
			
			buttonScale = scaleCovener * (MasterScale * ButtonScale);
			backingScale = scaleCovener * MasterScale;
			
			float closingNumOne = 1;
			float closingNumTwo = ButtonDistanceFromCenter;
			float closingNumThree = -ButtonDistanceFromCenter;
			
//BACKING IMAGE START--------------------------------------------------------------------------
			drawBackingImage();
//BACKING IMAGE  END--------------------------------------------------------------------------
			
			setButtonStyle();
			
//BUTTON START--------------------------------------------------------------------------
		if(ButtonHorz == true || ButtonVert == true)
		{
			// With ButtonSpacing 1 and ButtonScale 0.25 the offsets are about -0.75, -0.25, 0.25
			// and 0.75, and minus ButtonScale they become -1, -0.5, 0 and 0.5 in half-backing
			// units; on a 960 backing the 240 px buttons start at x 480, 720, 960 and 1200 and
			// fill it edge to edge.
			float ButtonSpacingValue = 3 * ButtonSpacing;
			float oneButtonSpacingValueHalf = 0.333f* ButtonScale *  ButtonSpacingValue;
			float twoButtonSpacingValue = 1 * ButtonScale *  ButtonSpacingValue;
			
			closingNumThree = 1;
			
			if(ButtonVert == true)
			{
				drawButtonGUIlinear(new Vector2(closingNumTwo - ButtonScale * 2, closingNumThree * -twoButtonSpacingValue - ButtonScale), 0);
				drawButtonGUIlinear(new Vector2(closingNumTwo - ButtonScale * 2, closingNumThree * -oneButtonSpacingValueHalf - ButtonScale), 1);
				drawButtonGUIlinear(new Vector2(closingNumTwo - ButtonScale * 2, closingNumThree * oneButtonSpacingValueHalf - ButtonScale), 2);
				drawButtonGUIlinear(new Vector2(closingNumTwo - ButtonScale * 2, closingNumThree * twoButtonSpacingValue - ButtonScale), 3);
			}
			if(ButtonHorz == true)
			{
				drawButtonGUIlinear(new Vector2(closingNumThree * -twoButtonSpacingValue - ButtonScale ,closingNumTwo - ButtonScale * 2), 0);
				drawButtonGUIlinear(new Vector2(closingNumThree * -oneButtonSpacingValueHalf - ButtonScale ,closingNumTwo - ButtonScale * 2), 1);
				drawButtonGUIlinear(new Vector2(closingNumThree * oneButtonSpacingValueHalf - ButtonScale ,closingNumTwo - ButtonScale * 2), 2);
				drawButtonGUIlinear(new Vector2(closingNumThree * twoButtonSpacingValue - ButtonScale,closingNumTwo - ButtonScale * 2), 3);
			}
		}
		else
		{
			// Corner layout: buttons 0 to 3 go top-left, top-right, bottom-right and bottom-left,
			// because GUI y grows downward.
			drawButtonGUIfromCenter(new Vector2(closingNumThree,		closingNumThree		) , 	0);
			drawButtonGUIfromCenter(new Vector2(closingNumTwo,			closingNumThree		) , 	1);
			drawButtonGUIfromCenter(new Vector2(closingNumTwo,			closingNumTwo		) , 	2);
			drawButtonGUIfromCenter(new Vector2(closingNumThree,		closingNumTwo		) , 	3);
		}
//BUTTON END--------------------------------------------------------------------------
			
			drawCancelButton();
			
		}//end if toggleEditorMode == true || lockOpen == true
	}//end ongui
		
		
//functions-area-------------------------------------------------------------------------------
	public virtual void scaleLimitor()
	{
		// These limits apply only in edit mode, so changes to these fields at run time are not
		// clamped.
		if(!Application.isPlaying)
		{
			//limit radia to one one
			if(ButtonHorz != ButtonHorzold)
			{
				ButtonHorzold = ButtonHorz;
				ButtonVertold = ButtonVert = false;
			}
			
			if(ButtonVert != ButtonVertold)
			{
				ButtonVertold = ButtonVert;
				ButtonHorzold = ButtonHorz = false;	
			}
		
			// A negative distance would mirror the corner layout through the center, so it is
			// clamped to zero in corner mode.
			if(ButtonHorz == false && ButtonVert == false && ButtonDistanceFromCenter < 0)
				ButtonDistanceFromCenter = 0;
	
			if(MasterScale < .1f)
				MasterScale = .1f;
			
			if(ButtonScale < .1f)
				ButtonScale = .1f;	
			
			if(CancelButtonScale < .1f)
				CancelButtonScale = .1f;	
					
		}
			
		
	}
	
	public virtual void setupOurGameobjectGUITextureAndPosition()
	{
		LayerToBlock = gameObject.layer;
		
		// Only a newly added GUITexture gets the backing texture and the screen-center position;
		// an existing one keeps its own texture.
		if(!this.gameObject.guiTexture)
		{
			gameObject.AddComponent("GUITexture");
	
		 	this.gameObject.guiTexture.texture = BackingImage;
			transform.position = new Vector3(.5f, .5f, 0);
		}
		
		ToggleBlockerGO();
	
	}
	
	
	public virtual void drawCancelButton()
	{
		float myScale = CancelButtonScale;
		float theScale = buttonScale * myScale;
		GUIStyle GStyleTransparent = new GUIStyle();
		GStyleTransparent.padding = new RectOffset(0, 0, 0, 0);
		
		Vector2 Position = new Vector2(CancelButtonPosHorz, CancelButtonPosVert);
		// Shifts the cancel button from the backing's edge by -x times a quarter of its size and y
		// times two thirds of its size. With the defaults (1, -1), a 960 backing and a 60 px
		// button at 1920x1080, it lands at x 1425, y 20.
		Vector2 buttonPosPlus = new Vector2(-Position.x * (theScale / 4), Position.y * (theScale / 1.5f));
				
			Vector2 ScreenCenter = new Vector2(Screen.width / 2 , Screen.height / 2);
			Vector2 convTO0to1 = new Vector2(Position.x * backingScale / 2, Position.y * backingScale / 2);
			
			Vector2 targetPosition = ScreenCenter + convTO0to1 + buttonPosPlus;
		
		// A style with no padding shows only CancelImage; pressing it fails the lock instead of
		// just closing it.
		if(GUI.Button(new Rect(targetPosition.x, targetPosition.y , theScale, theScale), CancelImage, GStyleTransparent)) 
			{
				Fail();
			}
	}
	
	
	public virtual void setButtonStyle()
	{
		//set button style
			myButtonStyle = new GUIStyle(GUI.skin.button);
			
			// The font index is the pixel size divided by the array length, minus one, and clamped
			// to the array: 1920 wide with ButtonScale 0.25, MasterScale 0.5 and TextScale 1 gives
			// 120, then 120/10-1 = 11, clamped to 9; at 640 wide it gives 40/10-1 = 3.
			var fontSizeValue = (int)((Screen.width) * ((ButtonScale / 2) * MasterScale));
			
			fontSizeValue = (int)((fontSizeValue) * TextScale);
			
			float numb = (fontSizeValue / fontType.Length) - 1;
			
			float numb2 = fontType.Length - 1;
			
			if(numb < 0)
				numb = 0;
			else if(numb > numb2)
				numb = numb2;
			
			myButtonStyle.font = fontType[(int)numb];
			myButtonStyle.normal.textColor = TextColour;
			myButtonStyle.hover.textColor = TextHoverColour;
			myButtonStyle.active.textColor = TextDownColour;
			myButtonStyle.normal.background = ButtonImage; 
			myButtonStyle.active.background = ButtonImage; 
			myButtonStyle.hover.background = ButtonImage; 
	}
	
	public virtual void drawButtonGUIfromCenter(Vector2 p, int numID)
	{
			// Shifts the button back by 0 to buttonScale as p goes from -1 to 1, so its near edge
			// meets the backing's edge at -1 and its far edge meets it at 1. On a 960 backing with
			// 240 px buttons at 1920 wide, x is 480 at -1 and 1200 at 1, so the button reaches
			// 1440.
			Vector2 centerOffset = new Vector2((p.x+1) / 2 * buttonScale , (p.y+1) / 2 * buttonScale);
			
			Vector2 ScreenCenter = new Vector2(Screen.width / 2 , Screen.height / 2);
			Vector2 convTO0to1 = new Vector2(p.x * backingScale / 2, p.y * backingScale / 2);
			Vector2 targetPosition = ScreenCenter + convTO0to1 - centerOffset;
		
			// The button is labelled with its number, and a press passes that value, not the slot
			// index, to NumberController.
			if(GUI.Button(new Rect(targetPosition.x, targetPosition.y , buttonScale, buttonScale), "" + randomnumberHolder[numID], myButtonStyle)) 
			{
				NumberController(randomnumberHolder[numID]);
			}
	}
	
	public virtual void drawButtonGUIlinear(Vector2 p, int numID)
	{
			Vector2 centerOffset = new Vector2((p.y+1) / 2 * buttonScale , (p.x+1) / 2 * buttonScale);
			
			Vector2 ScreenCenter = new Vector2(Screen.width / 2 , Screen.height / 2);
			Vector2 convTO0to1 = new Vector2(p.x * backingScale / 2, p.y * backingScale / 2);
			Vector2 targetPosition = ScreenCenter + convTO0to1;
		
			if(GUI.Button(new Rect(targetPosition.x, targetPosition.y , buttonScale, buttonScale), "" + randomnumberHolder[numID], myButtonStyle)) 
			{
				NumberController(randomnumberHolder[numID]);
			}
	}
	
	public virtual void drawBackingImage()
	{
		Vector2 buttonPosPlus = new Vector2(-0.5f, -0.5f);
				
			// The backing is a square of side backingScale centred on the screen; its half side is
			// the unit the button and cancel offsets use.
			Vector2 ScreenCenter = new Vector2(Screen.width * 0.5f , Screen.height * 0.5f);
			Vector2 convTO0to1 = new Vector2(buttonPosPlus.x * backingScale, buttonPosPlus.y * backingScale);
			
			Vector2 targetPosition = ScreenCenter + convTO0to1;
		
		GUI.DrawTexture(new Rect(targetPosition.x, targetPosition.y , backingScale , backingScale), BackGroundImage);
	}
	
	public virtual void NumberController(int n)
	{
		gotitWrong ++;
		
		if(WrongEnteriesMaxNumber < 4)
			WrongEnteriesMaxNumber = 5;
		
		// Once the press count reaches the limit, a wrong press fails the lock instead of
		// restarting it. With numbers 250, 130, 390 and 205, pressing 390, 250, 205, 130 takes
		// ProgNumber to 4 and succeeds; pressing 250 and then 390 restarts, with 390 counted as
		// the first step.
		if(gotitWrong >= WrongEnteriesMaxNumber)
		{
			if (n < currentNumber)
			{
			
				ProgNumber ++;
				currentNumber = n;
				
				if(ProgNumber >= 4)
					Success();
			}
			else
			{
				Fail();
			}
		}
		else
		{
			if (n < currentNumber)
			{
			
				ProgNumber ++;
				currentNumber = n;
				
				if(ProgNumber >= 4)
					Success();
			}
			else
			{
				  ProgNumber = 0;
				  currentNumber = randomlyLargeNumber;
				
					// The largest number is always a correct first step, so pressing it after a
					// mistake keeps one step instead of wasting the press.
					if(n == maxRandomNumber)
					{
						ProgNumber = 1;
						currentNumber = n;	
					}
			}
		}	
		
	}
	
	
	
	
//onAbeshalf------------------------------------------------------------------------------------------------	
	//so as your controlling object that calls PL if played from another script you can see its set up succesfuly
	public virtual void resetLockNumbers()
	{
		// Clears the result, the press count and the progress, then draws a new set of numbers;
		// runs on Start and each time the lock opens.
		lockState = "null";
		gotitWrong = 0;
		currentNumber 	= randomlyLargeNumber;
		ProgNumber		= 0;
		maxRandomNumber = 0;
		genRandomNumbers();
	}
	
//onAbesRandomNumbers------------------------------------------------------------------------------------------------
	public virtual void genRandomNumbers()
	{
		maxRandomNumber = 0;
		
		setRandomNumbers(0);
		setRandomNumbers(1);
		setRandomNumbers(2);
		setRandomNumbers(3);
	}

	public virtual void setRandomNumbers(int i)
	{
		// On the first duplicate, the fresh draw is overwritten at once by randomRangeEnd plus the
		// slot index, which is above the drawn range and differs for each slot, so the loop ends.
		int hTest1 = Random.Range(randomRangeStart, randomRangeEnd);
		int dTime = 20;
		int dTime2 = dTime;
		
		while(checkArrayForMatch(hTest1, i))
		{
			hTest1 = Random.Range(randomRangeStart, randomRangeEnd);
		dTime2 ++;
			if(dTime2 > dTime)
				hTest1 = i + randomRangeEnd;
		}
		randomnumberHolder[i] = hTest1;
		
		// Tracks the largest of the four numbers for NumberController's restart rule.
		if(hTest1 > maxRandomNumber)
			maxRandomNumber = hTest1;
	}
	
	public virtual bool checkArrayForMatch(int i, int exclude)
	{
		bool matchfound = false;
		
		// Slots not yet refilled still hold the previous round's numbers, and those count as
		// matches too.
		for(int j = 0; j < 4; j++)
		{
			if(exclude != j)
			{
			if(randomnumberHolder[j] == i)
				matchfound = true;
			}
		}
		
		return matchfound;
	}
	
//onAbesTouchBlock-----------------------------------------------------------------------------------------------
	
	public virtual void BlockTouchEvents()
	{
		if(BlockOtherTouchEvents == true)
		{
		// Covers the whole orthographic view: the height is twice orthographicSize and the width
		// follows the screen's aspect. It is placed at the screen center, one unit in front of the
		// camera.
		float BlockerGoHeight = (CurrentCamera.orthographicSize * 2);
		float BlockerGoWidth = BlockerGoHeight * Screen.width / Screen.height;
		
		BlockerGO.layer = LayerToBlock;
		BlockerGO.transform.localScale = new Vector3(BlockerGoWidth, BlockerGoHeight, 1);
		
		BlockerGO.transform.position = CurrentCamera.ScreenToWorldPoint(new Vector3(Screen.width / 2,Screen.height / 2,1));
		
		}
		
	}
	
	public virtual void ToggleBlockerGO()
	{
		
		if(BlockOtherTouchEvents == true)
		{
			// Looks up a child named blocker by path from this object's name. A new blocker gets a
			// BoxCollider, this object's layer and the same full-view sizing as BlockTouchEvents.
			BlockerGO = GameObject.Find("" + this.gameObject.name + "/blocker");
			
			if(!GameObject.Find("" + this.gameObject.name + "/blocker"))
			{
				BlockerGO = new GameObject();
				BlockerGO.name = "blocker";
				BlockerGO.transform.parent = gameObject.transform;
				BlockerGO.AddComponent("BoxCollider");
				
					BlockerGO.layer = LayerToBlock;
					
					float x = CurrentCamera.orthographicSize * 2;
					float y = x * Screen.width / Screen.height;
					BlockerGO.transform.localScale = new Vector3(y, x, 1);
					BlockerGO.transform.position = CurrentCamera.ScreenToWorldPoint(new Vector3(Screen.width / 2,Screen.height / 2,1));
			}
		}
		else
		{
			destroyBlockerGO();
		}
		
	}
	
	public virtual void toggleBlockerCollider(bool open)
	{
		// The blocker only takes clicks and touches while the lock is open. Without one there is
		// nothing to do.
		if(BlockerGO)
			BlockerGO.collider.enabled = open;
	}
	
	public virtual void destroyBlockerGO()
	{
		BlockerGO = GameObject.Find("" + this.gameObject.name + "/blocker");
							
		// Edit mode refuses Destroy, so the blocker goes at once there.
		if(BlockerGO)
			if(Application.isPlaying)
				Destroy(BlockerGO);
			else
				DestroyImmediate(BlockerGO);
	}
	
	public virtual bool ShouldBlock()
	{
		return lockOpen;
	}
	
	public virtual void Success()
	{
		closeLockScreen();
		
		// The state stays set until resetLockNumbers runs, so callers can poll it every frame.
		lockState = "Success_" + CurrentID;
		
	}
	
	public virtual void Fail()
	{
		closeLockScreen();
		
		lockState = "Fail_" + CurrentID;
		
	}
	
	public virtual void closeLockScreen()
	{
		lockOpen = false;
		
	}
	
	public virtual void openLockScreenWithID(string id)
	{
		// Calls made while the lock is open are ignored, so the first id stays until the lock
		// closes.
		if(!lockOpen)
		{
			resetLockNumbers();
			
			CurrentID = id;
			
			lockOpen = true;
		}
	}
	
	public virtual bool isScreenLocked()
	{
		return lockOpen;
	}
	
	public virtual string getLockState()
	{
		return lockState;
	}
}
