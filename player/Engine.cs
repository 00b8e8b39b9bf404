// The example that plays the engine's part on the stand-in in stubs/: it loads a scene's
// script, runs its frames (Start once, then Update and OnGUI) with a fixed frame time, feeds
// taps, drags, keys and typed text, acts on the scene loads, quits and links the game asks for,
// and prints what the last frame drew.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;

public class Engine
{
	// Scene -> script, as the game's scenes hold them.
	public static readonly Dictionary<string, Type> Scenes = new Dictionary<string, Type> {
		{ "LoginScr", typeof(LoginScrF) },
		{ "GoMain", typeof(GoMainF) },
		{ "GoRaceCard", typeof(GoRaceCardF) },
		{ "PlayGround_HK_SaiTin", typeof(MainF) },
		{ "PlayGroun_HK_HappyValley", typeof(MainF) },
		{ "GoRaceResult", typeof(GoRaceResultF) },
		{ "UserInfo", typeof(UserInfoF) },
		{ "Setting", typeof(SettingF) },
	};

	public const float FrameTime = 0.05f;
	public string SceneName;
	public MonoBehaviour Script;
	public bool Quit;
	public TextWriter Out;
	private bool lStarted;

	public Engine(string lDataFolder, TextWriter lOut)
	{
		Out = lOut;
		Screen.width = 960;
		Screen.height = 640;
		Application.persistentDataPath = lDataFolder;
		Load("LoginScr");
	}

	public void Load(string lScene)
	{
		if (!Scenes.ContainsKey(lScene))
			throw new InvalidOperationException("no scene " + lScene);
		GameObject.ResetScene();
		SceneName = lScene;
		Script = (MonoBehaviour)Activator.CreateInstance(Scenes[lScene]);
		if (Script is GoRaceCardF) {
			((GoRaceCardF)Script).RSShirtSmall = new RenderTexture(128, 128, 24);
			((GoRaceCardF)Script).RTParadeRing = new RenderTexture(256, 256, 24);
		}
		lStarted = false;
		Out.WriteLine("scene " + lScene);
	}

	private void Call(string lName)
	{
		MethodInfo lMethod = Script.GetType().GetMethod(lName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
		if (lMethod != null)
			lMethod.Invoke(Script, null);
	}

	/// <summary>
	/// One frame: the input set by lInput, then Start (once), Update and OnGUI, then what the game
	/// asked of the engine.
	/// </summary>
	public void Frame(Action lInput = null)
	{
		if (Quit)
			return;
		Input.BeginFrame();
		GUI.ClearDrawn();
		Time.frameCount++;
		Time.deltaTime = FrameTime;
		if (lInput != null)
			lInput();
		if (!lStarted) {
			lStarted = true;
			Call("Start");
		}
		Call("Update");
		Call("OnGUI");
		UnityEngine.Object.EndFrame();
		foreach (string lUrl in Application.openedUrls)
			Out.WriteLine("open " + lUrl);
		Application.openedUrls.Clear();
		if (Application.quitRequested) {
			Application.quitRequested = false;
			Quit = true;
			Out.WriteLine("quit");
		} else if (Application.requestedLevel != null) {
			string lScene = Application.requestedLevel;
			Application.requestedLevel = null;
			Load(lScene);
		}
	}

	private static Vector2 Pos(float x, float y)
	{
		return new Vector2(x * Screen.width / 960f, y * Screen.height / 640f);
	}

	/// <summary>
	/// Runs one command; false when it is not known.
	/// </summary>
	public bool Run(string lLine)
	{
		string[] w = lLine.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0 || w[0].StartsWith("#"))
			return true;
		switch (w[0]) {
		case "tap": {
			Vector2 p = Pos(float.Parse(w[1]), float.Parse(w[2]));
			Frame(() => Input.SetMouse(true, p));
			Frame(() => Input.SetMouse(false, p));
			return true;
		}
		case "drag": {
			Vector2 a = Pos(float.Parse(w[1]), float.Parse(w[2]));
			Vector2 b = Pos(float.Parse(w[3]), float.Parse(w[4]));
			const int lSteps = 5;
			Frame(() => Input.SetMouse(true, a));
			for (int i = 1; i <= lSteps; i++) {
				Vector2 p = Vector2.Lerp(a, b, i / (float)lSteps);
				Vector2 d = (b - a) / lSteps;
				Frame(() => { Input.SetMouse(true, p); Input.SetTouchMoved(new Vector2(d.x, -d.y)); });
			}
			Frame(() => Input.SetMouse(false, b));
			return true;
		}
		case "key":
			if (w[1] != "escape")
				return false;
			Frame(() => Input.PressKey(KeyCode.Escape));
			return true;
		case "type": {
			string lText = lLine.Trim().Substring(4).Trim();
			Frame(() => GUI.pendingText = lText);
			return true;
		}
		case "pause":
			Call("OnApplicationPause");
			Frame();
			return true;
		case "frames": {
			int n = int.Parse(w[1]);
			for (int i = 0; i < n && !Quit; i++)
				Frame();
			return true;
		}
		case "until": {
			int lCap = w.Length > 2 ? int.Parse(w[2]) : 20000;
			for (int i = 0; i < lCap && SceneName != w[1] && !Quit; i++)
				Frame();
			if (SceneName != w[1])
				Out.WriteLine("not reached " + w[1]);
			return true;
		}
		case "screen":
			Out.Write(ScreenText());
			return true;
		}
		return false;
	}

	/// <summary>
	/// The scene and what the last frame drew, in layout coordinates.
	/// </summary>
	public string ScreenText()
	{
		StringWriter s = new StringWriter();
		s.WriteLine("screen " + SceneName);
		foreach (GUI.Drawn d in GUI.drawn) {
			Rect r = d.rect;
			s.WriteLine(string.Format("  {0} \"{1}\" {2:0},{3:0} {4:0}x{5:0}", d.kind, d.text,
				r.x * 960f / Screen.width, r.y * 640f / Screen.height, r.width * 960f / Screen.width, r.height * 640f / Screen.height));
		}
		return s.ToString();
	}
}
