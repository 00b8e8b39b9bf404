using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;

/// <summary>
/// Starts the game as the player example does, from a clean state: the static fields of the
/// game and of the stand-ins back to their first values (as in a new process), and a save
/// folder of its own unless one is given.
/// </summary>
public static class Play
{
	public static Engine Start(string lFolder = null)
	{
		foreach (Assembly a in new[] { typeof(GUI).Assembly, typeof(PubF).Assembly })
			foreach (Type t in a.GetTypes()) {
				if (t.ContainsGenericParameters)
					continue;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (!f.IsLiteral && !f.IsInitOnly)
						f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
				if (t.TypeInitializer != null) {
					// Reflection does not run a type initializer twice; a call in IL does.
					DynamicMethod m = new DynamicMethod("init", null, Type.EmptyTypes, typeof(Play).Module, true);
					ILGenerator il = m.GetILGenerator();
					il.Emit(OpCodes.Call, t.TypeInitializer);
					il.Emit(OpCodes.Ret);
					((Action)m.CreateDelegate(typeof(Action)))();
				}
			}
		return new Engine(lFolder ?? NewFolder(), new StringWriter());
	}

	public static string NewFolder()
	{
		return Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
	}

	/// <summary>
	/// A new player: language lLang, jockey name lName; ends on GoMain's race map.
	/// </summary>
	public static Engine NewPlayer(string lFolder = null, string lName = "Rider", int lLang = 2)
	{
		Engine e = Start(lFolder);
		e.Run("frames 2");
		e.Run("tap 480 " + (240 + lLang * 100 - 100));
		e.Run("type " + lName);
		e.Run("tap 480 426");
		e.Run("until GoMain 100");
		e.Run("frames 30");
		return e;
	}

	public static bool Shows(Engine e, string lText)
	{
		return e.ScreenText().Contains("\"" + lText + "\"");
	}
}
