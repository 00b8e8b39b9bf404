using UnityEngine;

/// <summary>
/// Scene changes: a screen sets gShowLoadingBox and gLoadingScene; the box is drawn over the
/// screen for one frame (input is held meanwhile), then the scene is loaded and the request
/// cleared. gLastLoadingScene is only the scene that Back returns to.
/// </summary>
[System.Serializable]
public class LoadingBoxF : MonoBehaviour {
	public static bool gShowLoadingBox = false;
	public static string gLoadingScene = string.Empty;
	public static string gLastLoadingScene = string.Empty;

	private static bool lLoadingBoxDrawn = false;
	private static Texture2D TexPT_Loading;

	public static void Draw_LoadingBox() {
		if (gShowLoadingBox == true) {
			if (TexPT_Loading == null)
				TexPT_Loading = (Texture2D)Resources.Load("PT_Loading");
			DrawF.Draw_Dark_BG();
			DrawF.DrawSimpleTexture(TexPT_Loading, 380, 220, 200, 200);
			if (lLoadingBoxDrawn == true) {
				lLoadingBoxDrawn = false;
				gShowLoadingBox = false;
				Application.LoadLevel(gLoadingScene);
			} else {
				lLoadingBoxDrawn = true;
			}
		}
	}
}
