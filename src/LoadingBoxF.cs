using UnityEngine;

/// <summary>
/// Scene changes: a screen sets gShowLoadingBox and gLoadingScene; the box is drawn over the
/// screen, and in that frame the scene is loaded (the engine changes scene when the frame ends)
/// and the request cleared, so one request loads its scene once. gLastLoadingScene is only the
/// scene that Back returns to.
/// </summary>
[System.Serializable]
public class LoadingBoxF : MonoBehaviour {
	public static bool gShowLoadingBox = false;
	public static string gLoadingScene = string.Empty;
	public static string gLastLoadingScene = string.Empty;

	private static Texture2D TexPT_Loading;

	public static void Draw_LoadingBox() {
		if (gShowLoadingBox == true) {
			if (TexPT_Loading == null)
				TexPT_Loading = (Texture2D)Resources.Load("PT_Loading");
			DrawF.Draw_Dark_BG();
			DrawF.DrawSimpleTexture(TexPT_Loading, 380, 220, 200, 200);
			gShowLoadingBox = false;
			Application.LoadLevel(gLoadingScene);
		}
	}
}
