/*
 * Static drawing helpers for Unity's OnGUI pass: plain, pressed, clipped, rotated, pulsing,
 * jumping, sliding and frame-animated textures, plus labels, text fields and dialog boxes. Most
 * overloads fill in defaults and forward to one full overload per family. Non-scroll paths pass
 * rectangles through PubF.ARect, while scroll paths use the coordinates as given. Animated helpers
 * keep per-channel state in the static arrays below, keyed by the caller's lChannel. That state
 * advances only when the helper is called and resets whenever the position drawn on that channel
 * changes. Text helpers change GUI.skin, GUI.color and GUI.matrix and restore only part of that
 * state.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class DrawF : MonoBehaviour {

[System.NonSerialized]
public static int[] gDATTop = new int[11];
[System.NonSerialized]
public static int[] gDATLeft = new int[11];
[System.NonSerialized]
public static int[] gDATTexNo = new int[11];
[System.NonSerialized]
public static float[] gDATInterval = new float[11];
[System.NonSerialized]
public static int[] gDATUpDown = new int[11];

[System.NonSerialized]
public static int[] gDTSTop = new int[16];
[System.NonSerialized]
public static int[] gDTSLeft = new int[16];
[System.NonSerialized]
public static float[] gDTSInterval = new float[16];
[System.NonSerialized]
public static float[] gDTSUpDown = new float[16];

[System.NonSerialized]
public static float[] gBJInteveral = new float[11];

//-----------------------------------------------------
// 函數：DrawSimpleTexture(lTexture,lLeft,lTop)
// 說明：畫Texture
//-----------------------------------------------------
public static void DrawSimpleTexture(Texture lTexture, int lLeft, int lTop)
{	DrawSimpleTexture(lTexture, lLeft, lTop, lTexture.width, lTexture.height, false , 0, 0,0);
}
/// <summary>
/// These overloads default the size to the texture's own width and height, and set speed and
/// channel to 0, which means no pulse.
/// </summary>
public static void DrawSimpleTexture(Texture lTexture, int lLeft, int lTop, bool lScroll)
{	DrawSimpleTexture(lTexture, lLeft, lTop, lTexture.width, lTexture.height, lScroll, 0, 0,0);
}
public static void DrawSimpleTexture(Texture lTexture, int lLeft, int lTop, bool lScroll, float lTimeElapsed, int lShrinkSpeed, int lChannel)
{	DrawSimpleTexture(lTexture, lLeft, lTop, lTexture.width, lTexture.height, lScroll, lTimeElapsed, lShrinkSpeed, lChannel);
}
public static void DrawSimpleTexture(Texture lTexture, int lLeft, int lTop, int lWidth, int lHeight)
{	DrawSimpleTexture(lTexture, lLeft, lTop, lWidth, lHeight, false, 0, 0,0);
}
public static void DrawSimpleTexture(Texture lTexture, int lLeft, int lTop, int lWidth, int lHeight, bool lScroll)
{	DrawSimpleTexture(lTexture, lLeft, lTop, lWidth, lHeight, lScroll, 0, 0,0);
}
/// <summary>
/// A null texture draws nothing. With lShrinkSpeed 0 the texture is drawn once at the current
/// GUI.color. Otherwise its alpha pulses using channel lChannel's state.
/// </summary>
public static void DrawSimpleTexture(Texture lTexture, int lLeft, int lTop, int lWidth, int lHeight, bool lScroll, float lTimeElapsed, int lShrinkSpeed, int lChannel)
{	Color lColor;

	if (lTexture != null) {
		if (lShrinkSpeed == 0) {
			if (lScroll == true) {
				// A scroll draw uses lLeft and lTop unchanged in a raw Rect instead of going
				// through PubF.ARect.
				GUI.DrawTexture(new Rect(lLeft, lTop, lWidth, lHeight), lTexture, ScaleMode.StretchToFill, true, 0);
			} else {
				GUI.DrawTexture(PubF.ARect(lLeft, lTop, lWidth, lHeight), lTexture, ScaleMode.StretchToFill, true, 0);
			}
		} else {
			lColor = GUI.color;
			
			// A new position restarts the pulse from fully transparent and rising.
			if (gDTSTop[lChannel] != lTop || gDTSLeft[lChannel] != lLeft) {
				gDTSTop[lChannel] = lTop;
				gDTSLeft[lChannel] = lLeft;
				gDTSInterval[lChannel] = 0;
				gDTSUpDown[lChannel] = 0;
			}

			// Speed scales the elapsed time: 1 gives ×2, 2 gives ×3.5, 3 gives ×5, 4 gives ×6.5,
			// and any other value (including negatives) gives ×8. For example, 16 elapsed at speed
			// 2 adds 56 per call, so the level passes 1000 on the 18th call (1008) and is clamped.
			switch(lShrinkSpeed) {
				case 0:
					break;
				case 1:
					lTimeElapsed *= 2f;
					break;
				case 2:
					lTimeElapsed *= 3.5f;
					break;
				case 3:
					lTimeElapsed *= 5f;
					break;
				case 4:
					lTimeElapsed *= 6.5f;
					break;
				default:
					lTimeElapsed *= 8f;
					break;
			}
			
			// The level first rises from 0 to 1000, then bounces between 500 and 1000. The texture
			// therefore fades in once from invisible, and afterwards its alpha never drops below
			// 0.5.
			if (gDTSUpDown[lChannel] == 0) {
				gDTSInterval[lChannel] += lTimeElapsed;
				if (gDTSInterval[lChannel] > 1000) {
					gDTSInterval[lChannel] = 1000;
					gDTSUpDown[lChannel] = 1;
				}
			} else {
				gDTSInterval[lChannel] -= lTimeElapsed;
				if (gDTSInterval[lChannel] < 500) {
					gDTSInterval[lChannel] = 500;
					gDTSUpDown[lChannel] = 0;
				}
			}
			GUI.color = new Color(GUI.color.r , GUI.color.g, GUI.color.b, gDTSInterval[lChannel] / 1000);
			// This call reaches the six-argument overload, which passes speed 0, so it draws once
			// without recursing. The caller's GUI.color is restored afterwards.
			DrawSimpleTexture(lTexture, lLeft, lTop, lWidth, lHeight, lScroll);						
			GUI.color = lColor;
		}
	}
}

/// <summary>
/// Same as the full overload, without word wrap.
/// </summary>
public static void DrawText(string lText, int lLeft, int lTop, int lWidth, int lHeight, Vector3 lFont, Color lColor, Color lDefaultColor, int lAlignment)
{	DrawText(lText, lLeft, lTop, lWidth, lHeight, lFont, lColor, lDefaultColor, lAlignment, false);
}
public static void DrawText(string lText, int lLeft, int lTop, int lWidth, int lHeight, Vector3 lFont, Color lColor, Color lDefaultColor, int lAlignment, bool lWrap)
{		
	// A white lDefaultColor lets lColor through. Any other default overrides lColor. For example,
	// a grey default draws grey text whatever lColor is.
	if (lDefaultColor.r == 1 && lDefaultColor.g == 1 && lDefaultColor.b == 1) {
		GUI.color = lColor;
	} else {
		GUI.color = lDefaultColor;
	}
	
	// lFont.z selects the skin index: 0 means the current PubF.gLang, and any other value is cast
	// to int and used directly.
	if (lFont.z == 0) {	// 根據語系決定字型
		GUI.skin = PubF.MainSkin[PubF.gLang];
	} else {		// 沒有指定語系
		GUI.skin = PubF.MainSkin[(int)lFont.z];
	}
	
	// lAlignment is cast to TextAnchor (for example, 4 is MiddleCenter). Alignment, size 26 and
	// wrap stay set on the skin after return.
	GUI.skin.label.alignment = (TextAnchor)lAlignment;
	GUI.skin.label.fontSize = 26;
	GUI.skin.label.wordWrap = lWrap;	//換行
	
	// lFont is a by-value copy, so this 0.1 reduction of the x scale never reaches the caller. It
	// applies only when the language is automatic and is neither 1 nor 3.
	if (lFont.z == 0 && PubF.gLang != 1 && PubF.gLang != 3) {
		lFont.x -= 0.1f;		
	}
					
	GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(lFont.x), PubF.ATop(lFont.y), 1));										
	// The rect is divided by the same factors the matrix is built from. For example, lFont.x 0.9
	// turns lLeft 100 into 111.1 before scaling.
	GUI.Label(new Rect(lLeft/lFont.x, lTop/lFont.y, lWidth/lFont.x, lHeight/lFont.y), lText);
	GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
	// The matrix is reset to unit scale, and GUI.color is left at lDefaultColor rather than at its
	// value on entry.
	GUI.color = lDefaultColor;
}


//-----------------------------------------------------
// 函數：DrawTextScroll(string,left,top,width,height,lang,fontsize,color,defaultcolor,alignment,wrap)
// 說明：畫文字
//-----------------------------------------------------
public static void DrawTextScroll(string lText, int lLeft, int lTop, int lWidth, int lHeight, int lLang, int lFontSize, Color lColor, Color lDefaultColor, int lAlignment, bool lWrap)
{	DrawTextScroll(lText, lLeft, lTop, lWidth, lHeight, lLang, lFontSize, lColor, lDefaultColor, lAlignment, lWrap, false);
}
/// <summary>
/// Unlike DrawText, this uses an explicit font size and an unscaled rect, with no GUI.matrix
/// change.
/// </summary>
public static void DrawTextScroll(string lText, int lLeft, int lTop, int lWidth, int lHeight, int lLang, int lFontSize, Color lColor, Color lDefaultColor, int lAlignment, bool lWrap, bool lCheckScolling)
{		
	int lFont;
	
	// The size saved here is read from the skin active before the switch below, then written back
	// into the newly chosen skin at the end.
	lFont = GUI.skin.label.fontSize;
	if (lDefaultColor.r == 1 && lDefaultColor.g == 1 && lDefaultColor.b == 1) {
		GUI.color = lColor;
	} else {
		GUI.color = lDefaultColor;
	}
	
	if (lLang == 0) {	// 根據語系決定字型
		GUI.skin = PubF.MainSkin[PubF.gLang];
	} else {		// 沒有指定語系
		GUI.skin = PubF.MainSkin[lLang];
	}
	
	// With an automatic language other than 1 or 3, the size drops by one; for example, 24 becomes
	// 23.
	if (lLang == 0 && PubF.gLang != 1 && PubF.gLang != 3) {
		lFontSize -= 1;
	}
	
  	GUI.skin.label.alignment = (TextAnchor)lAlignment;
	GUI.skin.label.fontSize = lFontSize;
	GUI.skin.label.wordWrap = lWrap;	//換行
												
	GUI.Label(new Rect(lLeft, lTop, lWidth, lHeight), lText);
	GUI.skin.label.fontSize = lFont;
	GUI.color = lDefaultColor;	
}

//-----------------------------------------------------
// 函數：DrawButtonDown(texture,left,top,mousedown)
// 說明：畫按下鈕狀態
//-----------------------------------------------------
public static void DrawButtonDown(Texture lTexture, int lLeft, int lTop, bool lMouseDown)
{	
	DrawButtonDown(lTexture, lLeft, lTop, lTexture.width, lTexture.height, lMouseDown, false, 0, 0,0);
}
public static void DrawButtonDown(Texture lTexture, int lLeft, int lTop, int lWidth, int lHeight, bool lMouseDown)
{	
	DrawButtonDown(lTexture, lLeft, lTop, lWidth, lHeight, lMouseDown, false, 0, 0, 0);
}

public static void DrawButtonDown(Texture lTexture, int lLeft, int lTop, bool lMouseDown, bool lScroll)
{	
	DrawButtonDown(lTexture, lLeft, lTop, lTexture.width, lTexture.height, lMouseDown, lScroll, 0, 0, 0);
}
public static void DrawButtonDown(Texture lTexture, int lLeft, int lTop, int lWidth, int lHeight, bool lMouseDown, bool lScroll)
{	
	DrawButtonDown(lTexture, lLeft, lTop, lWidth, lHeight, lMouseDown, lScroll, 0, 0, 0);
}

public static void DrawButtonDown(Texture lTexture, int lLeft, int lTop, bool lMouseDown, bool lScroll, float lTimeElapsed, int lShrinkSpeed, int lChannel)
{	
	DrawButtonDown(lTexture, lLeft, lTop, lTexture.width, lTexture.height, lMouseDown, lScroll, lTimeElapsed, lShrinkSpeed, lChannel);
}
/// <summary>
/// A pressed button is drawn darker and inset. An unpressed button with a nonzero speed gets a
/// pulsing PubF.TexPT_btn_light overlay on channel lChannel.
/// </summary>
public static void DrawButtonDown(Texture lTexture, int lLeft, int lTop, int lWidth, int lHeight, bool lMouseDown, bool lScroll, float lTimeElapsed, int lShrinkSpeed, int lChannel)
{	
	float lR; float lG; float lB;
	Color lColor;
	
	if (lMouseDown == true) {
		lColor = GUI.color;
		lR = lColor.r;
		lG = lColor.g;
		lB = lColor.b;
		// Each channel is darkened by 0.2 and clamped at 0, and alpha is forced to 1. For example,
		// (0.1, 0.5, 1.0) becomes (0, 0.3, 0.8).
		lR -= 0.2f;
		if (lR < 0) {
			lR = 0;
		}
		lG -= 0.2f;
		if (lG < 0) {
			lG = 0;
		}
		lB -= 0.2f;
		if (lB < 0) {
			lB = 0;
		}
		
		GUI.color = new Color(lR, lG, lB, 1);
		
		// The texture is inset 2 on every side, so a 100×40 button is drawn as 96×36 at +2,+2.
		DrawSimpleTexture(lTexture, lLeft+2, lTop+2, lWidth-4, lHeight-4, lScroll);
		GUI.color = lColor;		
	} else {
		if (lShrinkSpeed == 0) {
			DrawSimpleTexture(lTexture, lLeft, lTop, lWidth, lHeight, lScroll);		
		} else {
			lColor = GUI.color;
		
			// This uses the same gDTS slots and pulse rules as DrawSimpleTexture: a reset on a new
			// position, the same speed factors, and a 500-1000 bounce after the first rise.
			if (gDTSTop[lChannel] != lTop || gDTSLeft[lChannel] != lLeft) {
				gDTSTop[lChannel] = lTop;
				gDTSLeft[lChannel] = lLeft;
				gDTSInterval[lChannel] = 0;
				gDTSUpDown[lChannel] = 0;
			}

			switch(lShrinkSpeed) {
				case 0:
					break;
				case 1:
					lTimeElapsed *= 2f;
					break;
				case 2:
					lTimeElapsed *= 3.5f;
					break;
				case 3:
					lTimeElapsed *= 5f;
					break;
				case 4:
					lTimeElapsed *= 6.5f;
					break;
				default:
					lTimeElapsed *= 8f;
					break;
			}
			
			if (gDTSUpDown[lChannel] == 0) {
				gDTSInterval[lChannel] += lTimeElapsed;
				if (gDTSInterval[lChannel] > 1000) {
					gDTSInterval[lChannel] = 1000;
					gDTSUpDown[lChannel] = 1;
				}
			} else {
				gDTSInterval[lChannel] -= lTimeElapsed;
				if (gDTSInterval[lChannel] < 500) {
					gDTSInterval[lChannel] = 500;
					gDTSUpDown[lChannel] = 0;
				}
			}
			// The button is drawn at the current color first, and then only the light overlay gets
			// the pulsing alpha.
			DrawSimpleTexture(lTexture, lLeft, lTop, lWidth, lHeight, lScroll);
			GUI.color = new Color(GUI.color.r , GUI.color.g, GUI.color.b, gDTSInterval[lChannel] / 1000);
			DrawSimpleTexture(PubF.TexPT_btn_light, lLeft, lTop, lWidth, lHeight, lScroll);
			GUI.color = lColor;			
		}
	}
}

//-----------------------------------------------------
// 函數：DrawTextureResize()
// 說明：texture等比例縮小
//-----------------------------------------------------
public static void DrawTextureResize(Texture lTexture, int lLeft, int lTop, float lSizePer)
{	GUI.DrawTexture(PubF.ARect(lLeft, lTop, (int)(lTexture.width*lSizePer/100), (int)(lTexture.height*lSizePer/100)), lTexture, ScaleMode.StretchToFill, true, 0);
}

//-----------------------------------------------------
// 函數：DrawSimpleTexturePartial()
// 說明：傳入texture,利用WidthRatio,HeightRatio決定畫texture的比例
//-----------------------------------------------------
public static void DrawSimpleTexturePartial(Texture lTexture, int lLeft, int lTop, float lWRatio, float lHRatio)
{	DrawSimpleTexturePartial(lTexture, lLeft, lTop, lWRatio, lHRatio, false);
}
/// <summary>
/// Shows the top-left fraction of the texture at full size. For example, lWRatio 0.5 on a 200-wide
/// texture shows its left 100.
/// </summary>
public static void DrawSimpleTexturePartial(Texture lTexture, int lLeft, int lTop, float lWRatio, float lHRatio, bool lScroll)
{			
	if (lTexture != null) {
		// Ratios are clamped to 0..1, so the visible area never exceeds the texture.
		if (lWRatio < 0) lWRatio = 0; else if (lWRatio > 1) lWRatio = 1;
		if (lHRatio < 0) lHRatio = 0; else if (lHRatio > 1) lHRatio = 1;
		if (lScroll == true) {
			// The group clips drawing to the fractional area. The texture inside is drawn at full
			// size from the group's origin, so anything past the group edge is cut off.
			GUI.BeginGroup(new Rect(lLeft, lTop, lTexture.width*lWRatio, lTexture.height*lHRatio));				
			GUI.DrawTexture(new Rect(0, 0, lTexture.width, lTexture.height), lTexture, ScaleMode.StretchToFill, true, 0);
			GUI.EndGroup();		
		} else {
			GUI.BeginGroup(PubF.ARect(lLeft, lTop, (int)(lTexture.width*lWRatio), (int)(lTexture.height*lHRatio)));					
			GUI.DrawTexture(PubF.ARect(0, 0, lTexture.width, lTexture.height), lTexture, ScaleMode.StretchToFill, true, 0);	
			GUI.EndGroup();
		}
	}
}

//-----------------------------------------------------
// 畫render texture
//-----------------------------------------------------
public static void DrawRenderTexture(Texture lTexture, int lLeft, int lTop, int lWidth, int lHeight, int lTexStartLeft, int lTexStartTop)
{			
	if (lTexture != null) {
		// The negative offset places texture point (lTexStartLeft, lTexStartTop) at the group's
		// top-left, and the group crops the result to lWidth×lHeight. Alpha blending is off here.
		GUI.BeginGroup(PubF.ARect(lLeft, lTop, lWidth, lHeight));
		GUI.DrawTexture(PubF.ARect(lTexStartLeft*-1, lTexStartTop*-1, lTexture.width, lTexture.height), lTexture, ScaleMode.StretchToFill, false, 0);		
		GUI.EndGroup();
	}
}


//-----------------------------------------------------
// 函數：DrawTextureRotate()
// 說明：圖片旋轉
//-----------------------------------------------------
public static float DrawTextureRotate(Texture lTexture, int lLeft, int lTop, float lAngle)
{	if (lTexture != null) {
		// Only one 360 is removed: 370 becomes 10, but 730 becomes 370.
		if (lAngle >= 360) lAngle -= 360;
		lLeft = (int)PubF.ALeft(lLeft);
		lTop = (int)PubF.ATop(lTop);
		
		// The pivot is the converted lLeft/lTop, and the texture is centred on it. The rotation is
		// undone after drawing so later GUI calls are unaffected.
		GUIUtility.RotateAroundPivot(lAngle, new Vector2(lLeft, lTop));
		// Both sides come from the texture height, so the image is drawn as a square.
		GUI.DrawTexture(new Rect(lLeft - PubF.ATop(lTexture.height)/2, lTop - PubF.ATop(lTexture.height)/2, PubF.AHeight(lTexture.height), PubF.AHeight(lTexture.height)), lTexture, ScaleMode.StretchToFill, true, 0);
		GUIUtility.RotateAroundPivot(-lAngle, new Vector2(lLeft, lTop));	
	}
	// The adjusted angle is returned for the caller to store and advance. A null texture returns
	// lAngle unchanged.
	return lAngle;
}

//-----------------------------------------------------
// 函數：DrawTextureShrink()
// 說明：圖片透明度ㄧ下變大ㄧ下變小
//-----------------------------------------------------
public static void DrawTextureShrink(Texture lTexture, float lTimeElapsed, int lLeft, int lTop, int lSpeed, int lChannel)
{	DrawTextureShrink(lTexture, lTimeElapsed, lLeft, lTop, lTexture.width, lTexture.height, lSpeed, lChannel, false);
}
public static void DrawTextureShrink(Texture lTexture, float lTimeElapsed, int lLeft, int lTop, int lWidth, int lHeight, int lSpeed, int lChannel)
{	DrawTextureShrink(lTexture, lTimeElapsed, lLeft, lTop, lWidth, lHeight, lSpeed, lChannel, false);
}

public static void DrawTextureShrink(Texture lTexture, float lTimeElapsed, int lLeft, int lTop, int lSpeed, int lChannel, bool lScroll)
{	DrawTextureShrink(lTexture, lTimeElapsed, lLeft, lTop, lTexture.width, lTexture.height, lSpeed, lChannel, lScroll);
}
/// <summary>
/// The pulse is unconditional here, with no zero-speed branch.
/// </summary>
public static void DrawTextureShrink(Texture lTexture, float lTimeElapsed, int lLeft, int lTop, int lWidth, int lHeight, int lSpeed, int lChannel, bool lScroll)
{	//gDTSInteveral 0 to 1000	
	//gDTSUpDown 0:上升 1:下降

	if (gDTSTop[lChannel] != lTop || gDTSLeft[lChannel] != lLeft) {
		// A new position restarts the level at 0 and rising, using the same slots as the other
		// pulsing helpers.
		gDTSTop[lChannel] = lTop;
		gDTSLeft[lChannel] = lLeft;
		gDTSInterval[lChannel] = 0;
		gDTSUpDown[lChannel] = 0;
	}
	switch(lSpeed) {
		case 0:
			break;
		case 1:
			lTimeElapsed *= 2f;
			break;
		case 2:
			lTimeElapsed *= 3.5f;
			break;
		case 3:
			lTimeElapsed *= 5f;
			break;
		case 4:
			lTimeElapsed *= 6.5f;
			break;
		default:
			lTimeElapsed *= 8f;
			break;
	}
	
	if (gDTSUpDown[lChannel] == 0) {
		gDTSInterval[lChannel] += lTimeElapsed;
		if (gDTSInterval[lChannel] > 1000) {
			gDTSInterval[lChannel] = 1000;
			gDTSUpDown[lChannel] = 1;
		}
	} else {
		gDTSInterval[lChannel] -= lTimeElapsed;
		// Unlike the other pulses, this one falls all the way to 0, so the texture fades fully in
		// and out.
		if (gDTSInterval[lChannel] < 0) {
			gDTSInterval[lChannel] = 0;
			gDTSUpDown[lChannel] = 0;
		}
	}
	
	GUI.color = new Color(GUI.color.r , GUI.color.g, GUI.color.b, gDTSInterval[lChannel] / 1000);
	DrawSimpleTexture(lTexture, lLeft, lTop, lWidth, lHeight, lScroll);
	// Alpha is set to 1 after drawing, not restored to its value before the call.
	GUI.color = new Color(GUI.color.r , GUI.color.g, GUI.color.b, 1);

}

//-----------------------------------------------------
// 函數：DrawAnimationTex()
// 說明：動畫效果
//-----------------------------------------------------
public static void DrawAnimationTex(UnityScript.Lang.Array lTexture, UnityScript.Lang.Array lTimeFrame, float lTimeElapsed, bool lOneWay, int lLeft, int lTop, int lChannel)
{	//gDATInterval 大於lTimeFrame[]時換下一張
	//gDATUpDown 0:上升 1:下降
	
	if (gDATTop[lChannel] != lTop || gDATLeft[lChannel] != lLeft) {
		// A moved element restarts at frame 0. The time accumulated on the channel is kept.
		gDATTexNo[lChannel] = 0;
		gDATTop[lChannel] = lTop;
		gDATLeft[lChannel] = lLeft;
	} else {
		// Wraps an index left beyond a shorter texture list from an earlier call.
		if (gDATTexNo[lChannel] >= lTexture.length) {
			gDATTexNo[lChannel] = 0;
		}
	}
	float lSec;
	// lTimeFrame needs one duration per texture, at the same index.
	lSec = System.Convert.ToSingle(lTimeFrame[gDATTexNo[lChannel]]);
	if (gDATInterval[lChannel] > lSec) {
		if (lOneWay == true) {
			gDATTexNo[lChannel]++;
			if (gDATTexNo[lChannel] > lTexture.length - 1) {
				gDATTexNo[lChannel] = 0;
			}
		} else {		
			// Ping-pong mode skips repeating the end frames. With 4 textures the order is
			// 0,1,2,3,2,1,0,1,...
			if (gDATUpDown[lChannel] == 0) {
				gDATTexNo[lChannel]++;
				if (gDATTexNo[lChannel] > lTexture.length - 1) {
					gDATUpDown[lChannel] = 1;
					gDATTexNo[lChannel] = lTexture.length - 2;
				}
			} else {
				gDATTexNo[lChannel]--;	
				if (gDATTexNo[lChannel] < 0) {
					gDATUpDown[lChannel] = 0;
					gDATTexNo[lChannel] = 1;
				}
			}
		}
		// A frame change zeroes the timer and drops any overshoot. The elapsed time of this call
		// is not counted.
		gDATInterval[lChannel] = 0;
	} else {		
		gDATInterval[lChannel] += lTimeElapsed;
	}
	DrawSimpleTexture(lTexture[gDATTexNo[lChannel]] as Texture, lLeft, lTop);
}		

//-----------------------------------------------------
// 函數：DrawTextureMoveIn()
// 說明：影像移動進入畫面
// 傳入值: 已經塗滿的帶狀畫面texture, 
//-----------------------------------------------------
public static Vector3 DrawTextureMoveIn(Texture lTexture, int lLeft, int lTop, int lLeftToRight, int lTopToBottom, Vector3 lRetVector3, float lMSec, float lTimeElapsed)
{					
	// z is 0 only on the first call. The start is placed off-screen on the chosen side (1 before
	// the edge, 2 past the layout size), or at the target for any other value.
	if (lRetVector3.z == 0) {
		if (lLeftToRight == 1) {
			lRetVector3.x = lTexture.width * -1;
		} else if (lLeftToRight == 2) {
			lRetVector3.x = PubF.gLayoutWidth;
		} else {
			lRetVector3.x = lLeft;
	 	}

	 	if (lTopToBottom == 1) {
	 		lRetVector3.y = lTexture.height * -1;
	 	} else if (lTopToBottom == 2) {
	 		lRetVector3.y = PubF.gLayoutHeight;
	 	} else {
	 		lRetVector3.y = lTop;
	 	}
	}
	
	if (lLeftToRight == 1) {
		if (lRetVector3.x < lLeft) {
			// Each step covers the full travel distance times lTimeElapsed / lMSec, so the move
			// takes lMSec. For example, width 200, lLeft 100, lMSec 500 and elapsed 50 give steps
			// of 30 from -200.
			lRetVector3.x += (lTexture.width + lLeft)* lTimeElapsed / lMSec;
			if (lRetVector3.x > lLeft) 	lRetVector3.x = lLeft;
		}
	} else if (lLeftToRight == 2) {	
		if (lRetVector3.x > lLeft) {
			lRetVector3.x -= (PubF.gLayoutWidth - lLeft)* lTimeElapsed / lMSec;
 			if (lRetVector3.x < lLeft) lRetVector3.x = lLeft;
 		}
	}
	
 	if (lTopToBottom == 1) {
 		if (lRetVector3.y < lTop) {
			lRetVector3.y += (lTexture.height + lTop) * lTimeElapsed / lMSec;
			if (lRetVector3.y > lTop) 	lRetVector3.y = lTop;
		}
	} else if (lTopToBottom == 2) {		
		if (lRetVector3.y > lTop) {
			lRetVector3.y -= (PubF.gLayoutHeight - lTop) * lTimeElapsed / lMSec;
 			if (lRetVector3.y < lTop) lRetVector3.y = lTop;
 		}
	}
	
	// At the target, alpha rises by 0.5 per 300 units of elapsed time until it reaches 1. Starting
	// from 0.5, that takes 300 units.
	if (lRetVector3.x == lLeft && lRetVector3.y == lTop) {
		if (lRetVector3.z < 1) {
	 		lRetVector3.z += 0.5f * lTimeElapsed / 300;
	 		if (lRetVector3.z > 1) lRetVector3.z = 1;
		}
	} else {
		// While moving, z stays at 0.5. This keeps the texture half-visible and stops the start
		// position from being reset.
		lRetVector3.z = 0.5f;
	}
	// GUI.color keeps this alpha after return.
	Color lColor = GUI.color;
	lColor.a = lRetVector3.z;
	GUI.color = lColor;
	DrawSimpleTexture(lTexture, (int)lRetVector3.x, (int)lRetVector3.y);
	
	// The caller must pass the returned vector back on the next call; a vector with z 0 restarts
	// the move.
	return lRetVector3;
}

/// <summary>
/// Every 1500 units the texture squashes and stretches by up to 5, then rests.
/// </summary>
public static void DrawButtonJump(Texture lTexture, int lLeft, int lTop, float lTimeElapsed, int lChannel)
{		
		float lDistance;
		gBJInteveral[lChannel] += lTimeElapsed;
		// Subtracting 1500 rather than zeroing keeps the remainder within the cycle.
		if (gBJInteveral[lChannel] > 1500) gBJInteveral[lChannel] -= 1500; 
		if (gBJInteveral[lChannel] <= 200) {
			// Phase 0-200 makes the texture narrower and taller. For example, t=100 gives a
			// distance of 2.5, so the width shrinks by 5 and the height grows by 5 while the top
			// moves up 2.5.
			lDistance = 5 * (gBJInteveral[lChannel] / 200);
			if (lDistance > 5) lDistance = 5;
			GUI.DrawTexture(PubF.ARect((int)(lLeft + lDistance), (int)(lTop - lDistance), (int)(lTexture.width - lDistance * 2), (int)(lTexture.height + lDistance * 2)), lTexture, ScaleMode.StretchToFill, true, 0);	
		} else if (gBJInteveral[lChannel] <= 400) {
			lDistance = 5 * ((gBJInteveral[lChannel] - 200) / 200);
			if (lDistance > 5) lDistance = 5;
			GUI.DrawTexture(PubF.ARect((int)(lLeft + 5 - lDistance), (int)(lTop - 5 + lDistance), (int)(lTexture.width - 10 + (lDistance * 2)), (int)(lTexture.height + 10 - (lDistance * 2))), lTexture, ScaleMode.StretchToFill, true, 0);	
		} else if (gBJInteveral[lChannel] <= 600) {
			// After returning to normal size over 200-400, phase 400-600 makes it wider and
			// shorter, and phase 600-800 returns it to normal.
			lDistance = 5 * ((gBJInteveral[lChannel] - 400) / 200);
			if (lDistance > 5) lDistance = 5;
			GUI.DrawTexture(PubF.ARect((int)(lLeft - lDistance), (int)(lTop + lDistance), (int)(lTexture.width + (lDistance * 2)), (int)(lTexture.height - (lDistance * 2))), lTexture, ScaleMode.StretchToFill, true, 0);		
		} else if (gBJInteveral[lChannel] <= 800) {
			lDistance = 5 * ((gBJInteveral[lChannel] - 600) / 200);
			if (lDistance > 5) lDistance = 5;
			GUI.DrawTexture(PubF.ARect((int)(lLeft - 5 + lDistance), (int)(lTop + 5 - lDistance), (int)(lTexture.width + 10 - (lDistance * 2)), (int)(lTexture.height - 10 + (lDistance * 2))), lTexture, ScaleMode.StretchToFill, true, 0);	
		} else {
			// From 800 to 1500 the texture rests at its normal size.
			DrawSimpleTexture(lTexture, lLeft, lTop);
		}		
}

/// <summary>
/// Same as DrawText, but it always wraps, skips the 0.1 scale reduction, and resets wordWrap to
/// false afterwards.
/// </summary>
public static void DrawTextWrap(string lText, int lLeft, int lTop, int lWidth, int lHeight, Vector3 lFont, Color lColor, Color lDefaultColor, int lAlignment)
{	
	
	if (lDefaultColor.r == 1 && lDefaultColor.g == 1 && lDefaultColor.b == 1) {
		GUI.color = lColor;
	} else {
		GUI.color = lDefaultColor;
	}
	
	if (lFont.z == 0) {	// 根據語系決定字型
		GUI.skin = PubF.MainSkin[PubF.gLang];
	} else {		// 沒有指定語系
		GUI.skin = PubF.MainSkin[(int)lFont.z];
	}
	
	GUI.skin.label.alignment = (TextAnchor)lAlignment;
	GUI.skin.label.fontSize = 26;
	GUI.skin.label.wordWrap = true;	//換行
	GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(lFont.x), PubF.ATop(lFont.y), 1));										
	GUI.Label(new Rect(lLeft/lFont.x, lTop/lFont.y, lWidth/lFont.x, lHeight/lFont.y), lText);
	GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
	GUI.skin.label.wordWrap = false;
	GUI.color = lDefaultColor;
}

public static void Draw_Dark_BG() {
	// Covers a fixed 960×640 rect from the origin through the non-scroll path.
	DrawSimpleTexture(PubF.TexPT_Dark_BG, 0, 0, 960, 640);
}

public static void Draw_Box(int lBoxNo, string lTitle) {
	Draw_Box(lBoxNo, lTitle, 0);
}
public static void Draw_Box(int lBoxNo, string lTitle, int lPeople) {
	// Box numbers 1-3 use preset positions. Any other number draws nothing.
	if (lBoxNo == 1) {
		Draw_Box(lBoxNo, lTitle, 45, 55, lPeople);
	} else if (lBoxNo == 2) {
		Draw_Box(lBoxNo, lTitle, 234, 82, lPeople);
	} else if (lBoxNo == 3) {
		Draw_Box(lBoxNo, lTitle, 106, 94, lPeople);	
	}
}

public static void Draw_Box(int lBoxNo, string lTitle, int lLeft, int lTop, int lPeople) {
	Draw_Dark_BG();
	// The background is drawn for every box number; a box texture, title and figure follow only
	// for 1-3.
	if (lBoxNo == 1) {
		DrawSimpleTexture(PubF.TexBX_box1, lLeft, lTop);
		// Passing GUI.color as the default makes the title white when GUI.color is white, and
		// otherwise draws it in the current GUI.color.
		DrawText(lTitle, lLeft, lTop, 784, 50, new Vector3(1, 1, 0), Color.white, GUI.color, 4);
		// The figure is placed relative to the box's bottom-right, using the box texture's size.
		MsgBoxF.Draw_People(lPeople, lLeft + PubF.TexBX_box1.width - 100, lTop + PubF.TexBX_box1.height - 285);
	} else if (lBoxNo == 2) {
		DrawSimpleTexture(PubF.TexBX_box2, lLeft, lTop);
		DrawText(lTitle, lLeft, lTop, 492, 50, new Vector3(1, 1, 0), Color.white, GUI.color, 4);
		MsgBoxF.Draw_People(lPeople, lLeft + PubF.TexBX_box2.width - 35, lTop + PubF.TexBX_box2.height - 285);
	} else if (lBoxNo == 3) {
		DrawSimpleTexture(PubF.TexBX_box3, lLeft, lTop);
		DrawText(lTitle, lLeft, lTop, 662, 50, new Vector3(1, 1, 0), Color.white, GUI.color, 4);
		MsgBoxF.Draw_People(lPeople, lLeft + PubF.TexBX_box3.width - 100, lTop + PubF.TexBX_box3.height - 285);	
	}
}
//-----------------------------------------------------
// 函數：InputText
// 說明：輸入文字
//-----------------------------------------------------
public static string InputText(string lText, int lLeft, int lTop, int lWidth, int lHeight, Vector3 lFont, int lMaxLength, Color lColor, Color lDefaultColor, int lAlignment, bool lWordWrap)
{	if (lDefaultColor.r == 1 && lDefaultColor.g == 1 && lDefaultColor.b == 1) {
		// A white lDefaultColor lets lColor through, matching the label helpers.
		GUI.skin.textField.normal.textColor = lColor;
	} else {
		GUI.skin.textField.normal.textColor = lDefaultColor;
	}

	if (lFont.z == 0) {	// 根據語系決定字型
		GUI.skin = PubF.MainSkin[PubF.gLang];
	} else {		// 沒有指定語系
		GUI.skin = PubF.MainSkin[(int)lFont.z];
	}

	GUI.skin.textField.alignment = (TextAnchor)lAlignment;
	GUI.skin.textField.fontSize = 26;
	GUI.skin.textField.wordWrap = lWordWrap;	//換行
	GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(lFont.x), PubF.ATop(lFont.y), 1));										
	// GUI.TextField returns the edited text, capped at lMaxLength characters.
	lText = GUI.TextField(new Rect(lLeft/lFont.x, lTop/lFont.y, lWidth/lFont.x, lHeight/lFont.y), lText, lMaxLength);
	GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
	GUI.skin.textField.normal.textColor = lDefaultColor;
	return lText;
}

}
