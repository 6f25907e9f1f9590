// The editor's part: each scene built in code from the real components in src/, their public
// fields set as the editor would. Textures, clips and fonts are blank placeholders.
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Button i is made from moves[i], and the button fields below are assigned by these positions,
	/// so reordering this array reassigns the buttons.
	/// </summary>
	private static readonly string[] moves = { "Walk", "Idle", "Idle 2", "Talk", "Run", "Rolling", "Jump", "Success", "Failure", "Sleep" };

	/// <summary>Builds the named scene on a fresh 1280x720 screen; false for an unknown name.</summary>
	public static bool Build(string scene)
	{
		// The engine is reset even for an unknown name, before false is returned.
		Engine.Reset(1280, 720);
		switch (scene)
		{
			case "animals":
				Animals();
				return true;
			case "dialog":
				Dialog();
				return true;
			case "lock":
				Lock();
				return true;
			case "privacy":
				Privacy();
				return true;
		}
		return false;
	}

	/// <summary>A camera that puts the world point (x, y) under the mouse position (x, y).</summary>
	private static void Animals()
	{
		// With orthographicSize 360 on a 720-high screen, unitsPerPixel is 360*2/720 = 1. Centred
		// at (640, 360), the screen point (100, 60) becomes the world point (100-640+640,
		// 60-360+360) = (100, 60).
		var camera = Make("Main Camera", 640, 360, -10).AddComponent<Camera>();
		camera.orthographicSize = 360;
		var background = Make("Background", 640, 360, 10);
		// Scaled to cover the whole 1280x720 view, behind everything at z 10.
		background.transform.localScale = new Vector3(1280, 720, 1);
		background.AddComponent<Renderer>();
		background.AddComponent<BackgroundScroll>();

		var select = Make("Animation Select", 0, 0, 0).AddComponent<AnimationSelect>();
		select.sceneCamera = camera;
		select.dog = Character("Dog", 320, camera);
		select.cat = Character("Cat", 560, camera);
		select.turtle = Character("Turtle", 800, camera);
		select.owl = Character("Owl", 1040, camera);
		var buttons = new Transform[moves.Length];
		for (int i = 0; i < moves.Length; i++)
		{
			// Button i sits at (100 + 120i, 60) with a 100x40 box. Walk spans x 50 to 150 and y 40
			// to 80, so "click 100 60" aims a ray from z -10 at it.
			GameObject button = Make(moves[i] + " Button", 100 + 120 * i, 60, 0);
			button.transform.localScale = new Vector3(100, 40, 1);
			button.AddComponent<BoxCollider>();
			buttons[i] = button.transform;
		}
		select.walkButton = buttons[0];
		select.idleButton = buttons[1];
		select.idle2Button = buttons[2];
		select.talkButton = buttons[3];
		select.runButton = buttons[4];
		select.rollingButton = buttons[5];
		select.jumpButton = buttons[6];
		select.successButton = buttons[7];
		select.failureButton = buttons[8];
		select.sleepButton = buttons[9];
		// The highlight starts over the first button's position, (100, 60).
		GameObject highlight = Make("Selected Button", 100, 60, 0);
		highlight.AddComponent<Renderer>();
		highlight.AddComponent<SelectedButton>();
		select.selectedButton = highlight.transform;

		GameObject title = Make("Title", 640, 660, 0);
		string letters = "ANIMALS";
		// Seven letters at x 520, 560, up to 760, each parented to the title object.
		for (int i = 0; i < letters.Length; i++) Make(letters[i].ToString(), 520 + 40 * i, 660, 0).transform.parent = title.transform;
		var wave = title.AddComponent<TittleAnimation>();
		wave.waveLength = 40;
		wave.waveSpeed = 3;
		wave.waveAmplitude = 8;

		GameObject pointer = Make("Pointer", 640, 360, -9);
		pointer.AddComponent<Renderer>();
		var cursor = pointer.AddComponent<Cursor>();
		cursor.defaultTexture = Blank("Pointer");
		cursor.clickTexture = Blank("Pointer Click");
		cursor.sceneCamera = camera;
		cursor.offset = new Vector2(16, -16);

		var rotate = Make("Windmill", 1180, 600, 0).AddComponent<Rotate>();
		rotate.eulerAngles = new Vector3(0, 0, 90);
		rotate.relativeTo = Space.Self;
		var translate = Make("Cloud", 100, 620, 0).AddComponent<Translate>();
		translate.translation = new Vector3(30, 0, 0);
		translate.relativeTo = Space.World;
		var flag = Make("Flag", 60, 520, 0).AddComponent<WaveMotion>();
		flag.speed = 2;
		flag.multiplier = 15;
		GameObject ball = Make("Ball", 1200, 400, 0);
		ball.transform.localScale = new Vector3(60, 60, 1);
		ball.AddComponent<BoxCollider>();
		// The 60x60 box collider centred at (1200, 400) is what a ray from a click there can hit.
		ball.AddComponent<JumpOnClick>().sceneCamera = camera;
		GameObject blender = Make("Blender", 80, 400, 0);
		var clips = blender.AddComponent<Animation>();
		var blend = blender.AddComponent<BlendTwoAnimations>();
		blend.firstAnimation = Clip(clips, "Wave");
		blend.secondAnimation = Clip(clips, "Nod");
		blend.blend = 0.25f;
	}

	/// <summary>Jumps for 0.8 s of every 2 s once its JumpTest is enabled.</summary>
	private static GameObject Character(string name, float x, Camera camera)
	{
		GameObject character = Make(name, x, 300, 0);
		var clips = character.AddComponent<Animation>();
		// Each move gets a clip named "<move> <character>", such as "Walk Dog"; AddClip makes its
		// state on first use.
		foreach (string move in moves) Clip(clips, move + " " + name);
		var jump = character.AddComponent<JumpTest>();
		jump.upAnimation = Clip(clips, "Jump Up " + name);
		jump.downAnimation = Clip(clips, "Jump Down " + name);
		jump.landAnimation = Clip(clips, "Jump Land " + name);
		jump.idleAnimation = Clip(clips, "Jump Idle " + name);
		// The height rises to 120 at 0.4 s, returns to 0 at 0.8 s and rests until 2 s, then loops.
		// For example, at 2.2 s time wraps to 0.2, which gives Lerp(0, 120, 0.5) = 60.
		jump.heightCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.4f, 120), new Keyframe(0.8f, 0), new Keyframe(2, 0)) { postWrapMode = WrapMode.Loop };
		jump.upDownBlendCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1));
		jump.offset = 300;
		// Engine.Live skips disabled scripts, so this script's Start and Update wait until
		// something enables it.
		jump.enabled = false;
		character.AddComponent<CharacterSpin>().sceneCamera = camera.transform;
		return character;
	}

	private static void Dialog()
	{
		var demo = new GameObject("Demo").AddComponent<DemoScript>();
		demo.originalEnglishSkin = Skin("Original Skin");
		demo.customSkin1 = Skin("Custom Skin 1");
		demo.customSkin2 = Skin("Custom Skin 2");
		// This dialog is in the scene but has no playOnStart, so it shows only when Play is called
		// on it.
		demo.dialogToTrigger = Lines(new GameObject("Dialog"), "Hello! This dialog waited for its button.", "Each line waits for Continue.", "This is the last line.");
		// Engine.Prefab keeps these out of the scene, so their Start, and with it playOnStart,
		// runs only for an instantiated copy.
		demo.instantiateAnAutoPlayDialog = Prefab("Choice Dialog", "This dialog started by itself.", "It ends here.");
		demo.bestPracticeDialog = Prefab("Best Practice Dialog", "Keep each line short.", "One thought a line.");
		demo.dialogConvo = Prefab("Dialog Convo", "Hi there.", "Hello to you.", "Goodbye.");
		demo.testLocalizationDialog = Prefab("Localization Dialog", "This line is in English.");
		demo.testMultipleChoice = Prefab("Multiple Choice Dialog", "Which way now?", "Left it is.");
		demo.testTokens = Prefab("Tokens Dialog", "Your name is Player.");
		demo.testPassword = Prefab("Password Dialog", "The password is kept.");
		demo.testLogic = Prefab("Logic Dialog", "The logic chose this line.");
		// DialogUI.Start copies skin.button, so the skin must be set here, before the first frame.
		new GameObject("Dialog UI").AddComponent<DialogUI>().skin = demo.originalEnglishSkin;
		new GameObject("Hide Cursor").AddComponent<HideCursor>();
	}

	private static void Lock()
	{
		Make("Main Camera", 0, 0, -10).AddComponent<Camera>();
		var parentalLock = Make("ParentalLock", 0.5f, 0.5f, 0).AddComponent<ParentalLock>();
		parentalLock.BackGroundImage = Blank("Lock Background");
		parentalLock.BackingImage = Blank("Lock Backing");
		parentalLock.ButtonImage = Blank("Lock Button");
		parentalLock.CancelImage = Blank("Lock Cancel");
		// The array's length comes from the component itself; naming each slot lets the fonts be
		// told apart.
		for (int i = 0; i < parentalLock.fontType.Length; i++) parentalLock.fontType[i] = new Font { name = "Font " + i };
		new GameObject("Lock Example").AddComponent<ParentalLockUsageExample>();
	}

	private static void Privacy()
	{
		// Engine.Prefab removes the object from the scene list, so the policy script does not
		// start until it is instantiated.
		GameObject prefab = Engine.Prefab("Privacy Policy");
		var policy = prefab.AddComponent<PrivacyPolicyGUI>();
		policy.BackGroundImage = Blank("Policy Background");
		policy.CloseImage = Blank("Close");
		// 256x128, unlike the 64x64 blanks.
		policy.LogoImage = new Texture2D(256, 128) { name = "Logo" };
		policy.TextToShow = "";
		// The text is first set to "", so += builds 40 lines, each ending in a newline.
		for (int i = 1; i <= 40; i++) policy.TextToShow += "Privacy policy, paragraph " + i + ".\n";
		new GameObject("Privacy Example").AddComponent<PrivacyPolicyExampleUsage>().PrivacyPolicyPrefab = prefab;
	}

	private static GameObject Make(string name, float x, float y, float z)
	{
		var go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	/// <summary>
	/// The name is what Show prints for the texture.
	/// </summary>
	private static Texture2D Blank(string name) => new Texture2D(64, 64) { name = name };

	private static AnimationClip Clip(Animation animation, string name)
	{
		var clip = new AnimationClip { name = name };
		animation.AddClip(clip, name);
		return clip;
	}

	/// <summary>A skin whose button looks differ, so that the focused look can be told apart.</summary>
	private static GUISkin Skin(string name)
	{
		var skin = new GUISkin { name = name };
		// A named button style makes Show print which skin drew a button.
		skin.button.name = name + " button";
		skin.button.normal.background = Blank(name + " normal");
		// Normal and focused get different textures. DialogUI copies focused over normal, so a
		// forced-focus button shows the "focused" texture where the normal one would print.
		skin.button.focused.background = Blank(name + " focused");
		return skin;
	}

	private static DialogController Lines(GameObject go, params string[] lines)
	{
		var dialog = go.AddComponent<DialogController>();
		dialog.lines = lines;
		return dialog;
	}

	/// <summary>A dialog that plays by itself once it is instantiated.</summary>
	private static GameObject Prefab(string name, params string[] lines)
	{
		GameObject prefab = Engine.Prefab(name);
		// An instantiated copy plays its lines from its own Start.
		Lines(prefab, lines).playOnStart = true;
		return prefab;
	}
}
