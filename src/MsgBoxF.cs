/*
 * Shows a modal message box drawn with Unity's immediate-mode GUI and turns clicks on it into a
 * result code that other code can read. Start_MsgBox stores the text and mode in static fields and
 * raises gMessageRestart. The next Draw_MsgBox call then rebuilds the button rectangles and splits
 * the text into lines with StrToArr, and later calls slide the box in frame by frame. Text and
 * buttons are drawn, and MouseMove, MouseDown and MouseUp run, only once the box sits at (45,55),
 * so input is ignored while it slides. MouseUp hides the box, records gMessageResult and raises
 * gMessageRestart so the next message starts from a fresh layout.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class MsgBoxF : MonoBehaviour
{
	[NonSerialized]
	public static Prime31.EtceteraAndroid EtceteraAccess;
	[NonSerialized]
	public static int gNoofGirl_H = 4;
	[NonSerialized]
	public static int gNoofGirl_N = 3;
	[NonSerialized]
	public static int gNoofGirl_S = 3;
	[NonSerialized]
	public static bool gShowMsgBox;
	[NonSerialized]
	public static bool gShowInputBox;
	[NonSerialized]
	public static Vector2 lPressPos;
	[NonSerialized]
	public static bool isPress;
	[NonSerialized]
	public static Rect ButYes;
	[NonSerialized]
	public static Rect ButNo;
	[NonSerialized]
	public static Rect ButGo;
	[NonSerialized]
	public static Rect ButClose;
	[NonSerialized]
	public static Rect ButSend;
	[NonSerialized]
	public static Rect ButCancel;
	[NonSerialized]
	public static Rect ButCoin;
	[NonSerialized]
	public static Rect ButGirltouchHead;
	[NonSerialized]
	public static Rect ButGirltouchBody;
	/// <summary>
	/// Modes handled in this class: 2 shows Yes/No, 3 shows a link button, 4 sends the player to
	/// the login scene when closed, 13 shows a coin button, and 16 places a Go button; 0 means no
	/// mode.
	/// </summary>
	[NonSerialized]
	public static int gMessageMode;
	[NonSerialized]
	public static string gMessage;
	/// <summary>
	/// Set when a button closes the box: 1 for Yes, 2 for No, 9 for the coin button. It is reset to
	/// 0 when a new box is laid out, so closing by the close button or Escape leaves it at 0.
	/// </summary>
	[NonSerialized]
	public static int gMessageResult;
	/// <summary>
	/// While true, the next Draw_MsgBox rebuilds the layout and clears gMessageResult; every
	/// closing path sets it back to true.
	/// </summary>
	[NonSerialized]
	public static bool gMessageRestart = true;
	[NonSerialized]
	public static Texture2D gMessageTexture1;
	[NonSerialized]
	public static Texture2D gMessageTexture2;
	[NonSerialized]
	public static long gMessageCredits;
	[NonSerialized]
	public static int gMessageCoin;
	[NonSerialized]
	public static int gMessageQty;
	[NonSerialized]
	public static string[] gMessageArr = new string[0];
	[NonSerialized]
	public static Vector2 gMessageScrollPos = Vector2.zero;
	[NonSerialized]
	public static bool gHitChange = true;
	/// <summary>
	/// Current screen position of the box. Layout starts it at (-500,-500), and DrawTextureMoveIn
	/// moves it toward (45,55), where text and input are enabled.
	/// </summary>
	[NonSerialized]
	public static Vector3 gMessageBoxVec;
	[NonSerialized]
	public static string gMessageLink = string.Empty;
	/// <summary>
	/// Pressed states captured by MouseDown and passed to DrawButtonDown so a held button draws as
	/// pressed.
	/// </summary>
	[NonSerialized]
	public static bool gMDYes;
	[NonSerialized]
	public static bool gMDNo;
	[NonSerialized]
	public static bool gMDGo;
	[NonSerialized]
	public static bool gMDSend;
	[NonSerialized]
	public static bool gMDCoin;
	[NonSerialized]
	public static bool gInputBoxRestart = true;
	[NonSerialized]
	public static int gInputBoxType;
	[NonSerialized]
	public static string gInputBoxMessage = string.Empty;
	[NonSerialized]
	public static long gInputBoxToUserID;
	[NonSerialized]
	public static string gInputBoxToUserName = string.Empty;
	[NonSerialized]
	public static int gDisplayCount;
	/// <summary>
	/// Expects a caller to draw the box each frame through Draw_MsgBox or Draw_MessageBox; nothing
	/// is shown until then.
	/// </summary>
	public static void Start_MsgBox(string lMessage, int lMode)
	{
		MsgBoxF.gMessage = lMessage;
		MsgBoxF.gMessageMode = lMode;
		MsgBoxF.gShowMsgBox = true;
		MsgBoxF.gDisplayCount = 0;
		// The layout is rebuilt on the next draw, also when a message replaces one still shown.
		MsgBoxF.gMessageRestart = true;
	}
	/// <summary>
	/// Type 1 stores the recipient id and name. Type 2 reuses lToUserName as the text to place in
	/// gInputBoxMessage. Any other type stores only the type before showing the box.
	/// </summary>
	public static void Start_InputBox(int lType, long lToUserID, string lToUserName)
	{
		MsgBoxF.gInputBoxType = lType;
		if (lType == 1)
		{
			MsgBoxF.gInputBoxToUserID = lToUserID;
			MsgBoxF.gInputBoxToUserName = lToUserName;
		}
		else
		{
			if (lType == 2)
			{
				MsgBoxF.gInputBoxMessage = lToUserName;
			}
		}
		MsgBoxF.gShowInputBox = true;
	}
	public static void Draw_MessageBox(float lTimeElapsed)
	{
		MsgBoxF.Draw_MsgBox(lTimeElapsed);
	}
	/// <summary>
	/// Draws the box and runs its input for one frame; lTimeElapsed drives the slide-in animation.
	/// </summary>
	public static void Draw_MsgBox(float lTimeElapsed)
	{
		if (MsgBoxF.gShowMsgBox)
		{
			int lLine = 0;
			int lCharPos = 0;
			string lChar = string.Empty;
			int lCharLeft = 0;
			int lCharWidth = 0;
			int lCharAdvance = 0;
			int lCharTop = 0;
			Color lTextColor = Color.black;
			if (MsgBoxF.gMessageRestart)
			{
				MsgBoxF.gMessageRestart = false;
				MsgBoxF.gMessageResult = 0;
				// Off-screen start point that the move-in animation slides away from.
				MsgBoxF.gMessageBoxVec = new Vector3(-500, -500, 0);
				// Clearing every mode button first leaves unused buttons as zero-size rectangles
				// for the chosen mode.
				MsgBoxF.ButClose = new Rect(0, 0, 0, 0);
				MsgBoxF.ButYes = new Rect(0, 0, 0, 0);
				MsgBoxF.ButNo = new Rect(0, 0, 0, 0);
				MsgBoxF.ButGo = new Rect(0, 0, 0, 0);
				MsgBoxF.ButCoin = new Rect(0, 0, 0, 0);
				MsgBoxF.ButClose = PubF.ARect(775, 18, 80, 80);
				MsgBoxF.ButGirltouchHead = PubF.ARect(800, 215, 110, 125);
				MsgBoxF.ButGirltouchBody = PubF.ARect(750, 370, 210, 180);
				if (MsgBoxF.gMessageMode == 2)
				{
					MsgBoxF.ButYes = PubF.ARect(500, 485, 78, 53);
					MsgBoxF.ButNo = PubF.ARect(630, 485, 78, 53);
				}
				else
				{
					if (MsgBoxF.gMessageMode == 3)
					{
						MsgBoxF.ButGo = PubF.ARect(630, 485, 78, 53);
					}
					else
					{
						if (MsgBoxF.gMessageMode == 13)
						{
							MsgBoxF.ButCoin = PubF.ARect(560, 485, 144, 53);
						}
						else
						{
							if (MsgBoxF.gMessageMode == 16)
							{
								MsgBoxF.ButGo = PubF.ARect(630, 485, 78, 53);
							}
						}
					}
				}
				// Lines for drawing are computed once per message here, not every frame.
				MsgBoxF.gMessageArr = MsgBoxF.StrToArr(MsgBoxF.gMessage).ToBuiltin(typeof(string)) as string[];
			}
			// At display level 1 the box is placed at its final position at once, skipping the
			// slide.
			if (PubF.gDisplayLevel == 1)
			{
				MsgBoxF.gMessageBoxVec.x = 45;
				MsgBoxF.gMessageBoxVec.y = 55;
			}
			DrawF.Draw_Dark_BG();
			if (MsgBoxF.gMessageMode == 2)
			{
				MsgBoxF.gMessageBoxVec = DrawF.DrawTextureMoveIn(PubF.TexBX_box1, 45, 55, 2, 0, MsgBoxF.gMessageBoxVec, 300, lTimeElapsed);
			}
			else
			{
				MsgBoxF.gMessageBoxVec = DrawF.DrawTextureMoveIn(PubF.TexBX_box1, 45, 55, 2, 0, MsgBoxF.gMessageBoxVec, 300, lTimeElapsed);
			}
			// The portrait follows the moving box: 650 units right of its left edge and 285 units
			// above its bottom edge.
			MsgBoxF.Draw_People(1, (int)(MsgBoxF.gMessageBoxVec.x + 650), (int)(MsgBoxF.gMessageBoxVec.y + PubF.TexBX_box1.height - 285));
			// Exact comparison works because the move-in result, or the display-level shortcut,
			// ends on exactly (45,55).
			if (MsgBoxF.gMessageBoxVec.x == 45 && MsgBoxF.gMessageBoxVec.y == 55)
			{
				DrawF.DrawText(TxtF.MSG_Title, 45, 55, 784, 50, new Vector3(1, 1, 0), GUI.color, GUI.color, 4);
				// Scales GUI coordinates so the scroll view and glyph positions below use design
				// units; the identity matrix is restored after the scroll view.
				GUI.matrix = Matrix4x4.Scale(new Vector3(PubF.ALeft(1), PubF.ATop(1), 1));
				// Content height is 34 units per line, the same line pitch used to place each
				// glyph.
				MsgBoxF.gMessageScrollPos = GUI.BeginScrollView(new Rect(MsgBoxF.gMessageBoxVec.x + 30, MsgBoxF.gMessageBoxVec.y + 60, 686, 355), MsgBoxF.gMessageScrollPos, new Rect(0, 0, 500, UnityScript.Lang.Extensions.get_length(MsgBoxF.gMessageArr) * 34), false, false);
				lLine = 0;
				while (lLine < MsgBoxF.gMessageArr.Length)
				{
					lCharLeft = 0;
					// PubF.Mid is called with 1-based positions here, so the walk runs from 1 to
					// the length inclusive.
					lCharPos = 1;
					while (lCharPos <= PubF.Len(MsgBoxF.gMessageArr[lLine]))
					{
						lChar = PubF.Mid(MsgBoxF.gMessageArr[lLine], lCharPos, 1);
						// A PubF.gSep character starts a colour marker. The character after it
						// selects blue for "2", red for "3" and black otherwise, and both are
						// skipped. The colour is not reset between lines, so it carries on until
						// the next marker.
						if (lChar == PubF.gSep)
						{
							lCharPos++;
							lChar = PubF.Mid(MsgBoxF.gMessageArr[lLine], lCharPos, 1);
							if (lChar == "2")
							{
								lTextColor = Color.blue;
							}
							else
							{
								if (lChar == "3")
								{
									lTextColor = Color.red;
								}
								else
								{
									lTextColor = Color.black;
								}
							}
							lCharPos++;
							lChar = PubF.Mid(MsgBoxF.gMessageArr[lLine], lCharPos, 1);
						}
						// Languages 1 and 3 use two fixed advances: 16 for characters
						// PubF.CheckisEnglish accepts and 29 for others, the same widths
						// StrAddEnter uses to wrap.
						if (PubF.gLang == 1 || PubF.gLang == 3)
						{
							if (PubF.CheckisEnglish(lChar))
							{
								DrawF.DrawTextScroll(PubF.Mid(MsgBoxF.gMessageArr[lLine], lCharPos, 1), lCharLeft, 2 + lLine * 34, 18, 34, 1, 23, lTextColor, GUI.color, 1, false);
								lCharLeft += 16;
							}
							else
							{
								DrawF.DrawTextScroll(PubF.Mid(MsgBoxF.gMessageArr[lLine], lCharPos, 1), lCharLeft, 0 + lLine * 34, 29, 34, 0, 29, lTextColor, GUI.color, 1, false);
								lCharLeft += 29;
							}
						}
						else
						{
							// Otherwise an approximate proportional font: lCharWidth is the cell width
							// given to the glyph and lCharAdvance the advance to the next one, chosen by
							// character class, with 18/12 for anything not listed.
							if (PubF.inStr("WM", PubF.Mid(MsgBoxF.gMessageArr[lLine], lCharPos, 1)) > 0)
							{
								lCharWidth = 25;
								lCharAdvance = 19;
							}
							else
							{
								if (PubF.inStr("mw", PubF.Mid(MsgBoxF.gMessageArr[lLine], lCharPos, 1)) > 0)
								{
									lCharWidth = 23;
									lCharAdvance = 16;
								}
								else
								{
									if (PubF.inStr("ABCDEGHKLNOQUVXZ", PubF.Mid(MsgBoxF.gMessageArr[lLine], lCharPos, 1)) > 0)
									{
										lCharWidth = 22;
										lCharAdvance = 16;
									}
									else
									{
										if (PubF.inStr("PRSTY", PubF.Mid(MsgBoxF.gMessageArr[lLine], lCharPos, 1)) > 0)
										{
											lCharWidth = 20;
											lCharAdvance = 14;
										}
										else
										{
											if (PubF.inStr("IJ1efkyv", PubF.Mid(MsgBoxF.gMessageArr[lLine], lCharPos, 1)) > 0)
											{
												lCharWidth = 17;
												lCharAdvance = 11;
											}
											else
											{
												if (PubF.inStr(" rs", PubF.Mid(MsgBoxF.gMessageArr[lLine], lCharPos, 1)) > 0)
												{
													lCharWidth = 16;
													lCharAdvance = 10;
												}
												else
												{
													if (PubF.inStr(",.//ijlt", PubF.Mid(MsgBoxF.gMessageArr[lLine], lCharPos, 1)) > 0)
													{
														lCharWidth = 15;
														lCharAdvance = 9;
													}
													else
													{
														lCharWidth = 18;
														lCharAdvance = 12;
													}
												}
											}
										}
									}
								}
							}
							lCharTop = 2;
							DrawF.DrawTextScroll(PubF.Mid(MsgBoxF.gMessageArr[lLine], lCharPos, 1), lCharLeft, lCharTop + lLine * 34, lCharWidth, 34, 0, 24, lTextColor, GUI.color, 4, false);
							lCharLeft += lCharAdvance;
						}
						lCharPos++;
					}
					lLine++;
				}
				GUI.EndScrollView();
				GUI.matrix = Matrix4x4.Scale(new Vector3(1, 1, 1));
				// Buttons are drawn at the same design coordinates their hit rectangles were given
				// during layout.
				if (MsgBoxF.gMessageMode == 2)
				{
					DrawF.DrawButtonDown(PubF.TexPT_btn_yes, 500, 485, MsgBoxF.gMDYes);
					DrawF.DrawButtonDown(PubF.TexPT_btn_no, 630, 485, MsgBoxF.gMDNo);
				}
				else
				{
					if (MsgBoxF.gMessageMode == 3)
					{
						DrawF.DrawButtonDown(PubF.TexPT_GoToLinkButton, 630, 485, MsgBoxF.gMDGo);
					}
					else
					{
						if (MsgBoxF.gMessageMode == 13)
						{
							DrawF.DrawButtonDown(PubF.TexMD_btn_diamond_icon, 560, 485, MsgBoxF.gMDCoin);
							// The coin amount is drawn just right of the coin icon, inside the
							// same 485 row.
							PubF.DrawGoNumber(PubF.CStr(MsgBoxF.gMessageCoin), 618, 485, 72, 53, 4, Color.white, false);
						}
					}
				}
				// Runs every frame while the box is settled; the order is scroll, press capture,
				// then release handling.
				MsgBoxF.MouseMove();
				MsgBoxF.MouseDown();
				MsgBoxF.MouseUp();
			}
		}
	}
	/// <summary>
	/// People 1, 2 and 3 pick a texture and draw it as a 280-unit square scaled by AHeight on both
	/// sides; other values draw nothing.
	/// </summary>
	public static void Draw_People(int lPeople, int lLeft, int lTop)
	{
		if (lPeople == 1)
		{
			GUI.DrawTexture(new Rect(PubF.ALeft(lLeft), PubF.ATop(lTop), PubF.AHeight(280), PubF.AHeight(280)), PubF.TexPO_Girl, ScaleMode.StretchToFill, true, 0);
		}
		else
		{
			if (lPeople == 2)
			{
				GUI.DrawTexture(new Rect(PubF.ALeft(lLeft), PubF.ATop(lTop), PubF.AHeight(280), PubF.AHeight(280)), PubF.TexPO_Jockey, ScaleMode.StretchToFill, true, 0);
			}
			else
			{
				if (lPeople == 3)
				{
					GUI.DrawTexture(new Rect(PubF.ALeft(lLeft), PubF.ATop(lTop), PubF.AHeight(280), PubF.AHeight(280)), PubF.TexPO_Trainer, ScaleMode.StretchToFill, true, 0);
				}
			}
		}
	}
	/// <summary>
	/// Leaves gMessageResult unchanged, so a caller still reads the last result.
	/// </summary>
	public static void CloseMsgBox()
	{
		MsgBoxF.gMessageMode = 0;
		MsgBoxF.gShowMsgBox = false;
		MsgBoxF.gMessageRestart = true;
	}
	/// <summary>
	/// isPress works as a "handled" flag so that a single release triggers at most one action.
	/// Close and Escape are checked first and set the mode to 0, so the mode-specific checks after
	/// them then fail.
	/// </summary>
	public static void MouseUp()
	{
		MsgBoxF.lPressPos = ControlF.MouseUpEvent();
		MsgBoxF.isPress = false;
		if (MsgBoxF.gShowMsgBox)
		{
			if (MsgBoxF.isPress == false)
			{
				if (ControlF.isMouseUp(MsgBoxF.ButClose, MsgBoxF.lPressPos.x, MsgBoxF.lPressPos.y) || PubF.PressEscapeKey())
				{
					MsgBoxF.gShowMsgBox = false;
					MsgBoxF.gMessageRestart = true;
					// Closing a mode 4 box also asks the loading box to switch to the "LoginScr"
					// scene.
					if (MsgBoxF.gMessageMode == 4)
					{
						LoadingBoxF.gShowLoadingBox = true;
						LoadingBoxF.gLoadingScene = "LoginScr";
					}
					MsgBoxF.gMessageMode = 0;
					SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
					MsgBoxF.isPress = true;
				}
			}
			if (MsgBoxF.gMessageMode == 2)
			{
				if (MsgBoxF.isPress == false && ControlF.isMouseUp(MsgBoxF.ButYes, MsgBoxF.lPressPos.x, MsgBoxF.lPressPos.y))
				{
					MsgBoxF.gMessageMode = 0;
					MsgBoxF.gShowMsgBox = false;
					MsgBoxF.gMessageResult = 1;
					MsgBoxF.gMessageRestart = true;
					SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
					MsgBoxF.isPress = true;
				}
				if (MsgBoxF.isPress == false && ControlF.isMouseUp(MsgBoxF.ButNo, MsgBoxF.lPressPos.x, MsgBoxF.lPressPos.y))
				{
					MsgBoxF.gMessageMode = 0;
					MsgBoxF.gShowMsgBox = false;
					MsgBoxF.gMessageResult = 2;
					MsgBoxF.gMessageRestart = true;
					SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
					MsgBoxF.isPress = true;
				}
			}
			// Mode 3 opens gMessageLink in the system browser. Mode 4 only closes with the close
			// sound.
			if (MsgBoxF.isPress == false && (MsgBoxF.gMessageMode == 3 || MsgBoxF.gMessageMode == 4) && MsgBoxF.isPress == false && ControlF.isMouseUp(MsgBoxF.ButGo, MsgBoxF.lPressPos.x, MsgBoxF.lPressPos.y))
			{
				MsgBoxF.gShowMsgBox = false;
				MsgBoxF.gMessageRestart = true;
				if (MsgBoxF.gMessageMode == 3)
				{
					MsgBoxF.gMessageMode = 0;
					Application.OpenURL(MsgBoxF.gMessageLink);
					SoundF.SoundPlay(0, SoundF.AudSelect, SoundF.gSoundVolume, false);
				}
				else
				{
					MsgBoxF.gMessageMode = 0;
					SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
				}
				MsgBoxF.isPress = true;
			}
			if (MsgBoxF.isPress == false && MsgBoxF.gMessageMode == 13)
			{
				if (MsgBoxF.isPress == false && ControlF.isMouseUp(MsgBoxF.ButCoin, MsgBoxF.lPressPos.x, MsgBoxF.lPressPos.y))
				{
					MsgBoxF.gMessageResult = 9;
					MsgBoxF.gMessageMode = 0;
					MsgBoxF.gShowMsgBox = false;
					MsgBoxF.gMessageRestart = true;
					SoundF.SoundPlay(0, SoundF.AudCoin, SoundF.gSoundVolume, false);
					MsgBoxF.isPress = true;
				}
			}
		}
		else
		{
			// The Cancel check applies only while no message box is shown, so a message box takes
			// priority over the input box.
			if (MsgBoxF.gShowInputBox && MsgBoxF.isPress == false && ControlF.isMouseUp(MsgBoxF.ButCancel, MsgBoxF.lPressPos.x, MsgBoxF.lPressPos.y))
			{
				MsgBoxF.gShowInputBox = false;
				MsgBoxF.gInputBoxRestart = true;
				SoundF.SoundPlay(0, SoundF.AudClose, SoundF.gSoundVolume, false);
				MsgBoxF.isPress = true;
			}
		}
	}
	/// <summary>
	/// Reads the press position only while a box is shown, and refreshes every pressed flag on each
	/// call.
	/// </summary>
	public static void MouseDown()
	{
		if (MsgBoxF.gShowMsgBox || MsgBoxF.gShowInputBox)
		{
			MsgBoxF.lPressPos = ControlF.MouseDownEvent();
			MsgBoxF.gMDYes = ControlF.isMouseDown(MsgBoxF.ButYes, MsgBoxF.lPressPos.x, MsgBoxF.lPressPos.y);
			MsgBoxF.gMDNo = ControlF.isMouseDown(MsgBoxF.ButNo, MsgBoxF.lPressPos.x, MsgBoxF.lPressPos.y);
			MsgBoxF.gMDGo = ControlF.isMouseDown(MsgBoxF.ButGo, MsgBoxF.lPressPos.x, MsgBoxF.lPressPos.y);
			MsgBoxF.gMDSend = ControlF.isMouseDown(MsgBoxF.ButSend, MsgBoxF.lPressPos.x, MsgBoxF.lPressPos.y);
			MsgBoxF.gMDCoin = ControlF.isMouseDown(MsgBoxF.ButCoin, MsgBoxF.lPressPos.x, MsgBoxF.lPressPos.y);
		}
	}
	/// <summary>
	/// Scrolls by the drag amount that isMouseMove reports over ARect(75,115,686,355), which is the
	/// scroll view's rectangle: the box at (45,55) plus the (30,60) offset. Clearing gMouseMove
	/// limits this to one step until Update sets the flag again. Always returns false.
	/// </summary>
	public static bool MouseMove()
	{
		if (MsgBoxF.gShowMsgBox && ControlF.gMouseMove)
		{
			MsgBoxF.lPressPos = ControlF.MouseMoveEvent();
			MsgBoxF.gMessageScrollPos.y += ControlF.isMouseMove(PubF.ARect(75, 115, 686, 355), MsgBoxF.lPressPos.x, MsgBoxF.lPressPos.y);
			ControlF.gMouseMove = false;
		}
		return false;
	}
	public static void Update()
	{
		ControlF.gMouseMove = true;
	}
	/// <summary>
	/// Wraps text to about 780 units by inserting Chr(13) using the same 16/29 widths as the
	/// fixed-width drawing. For example, with 16-unit characters, the 49th brings the width to 784,
	/// so a break goes before it and the count restarts at 0. A trailing Chr(13) is always added.
	/// </summary>
	public static string StrAddEnter(string lStr)
	{
		int lPos = 0;
		string lRetStr = string.Empty;
		int lLineWidth = 0;
		// A string that already begins with Chr(13) is returned as it is.
		if (PubF.Mid(lStr, 1, 1) == PubF.Chr(13))
		{
			lRetStr = lStr;
		}
		else
		{
			lPos = 1;
			while (lPos <= PubF.Len(lStr))
			{
				if (PubF.CheckisEnglish(PubF.Mid(lStr, lPos, 1)))
				{
					lLineWidth += 16;
				}
				else
				{
					lLineWidth += 29;
				}
				if (lLineWidth > 780)
				{
					lRetStr = RuntimeServices.op_Addition(lRetStr, PubF.Chr(13));
					lLineWidth = 0;
				}
				lRetStr = RuntimeServices.op_Addition(lRetStr, PubF.Mid(lStr, lPos, 1));
				lPos++;
			}
			lRetStr = RuntimeServices.op_Addition(lRetStr, PubF.Chr(13));
		}
		return lRetStr;
	}
	/// <summary>
	/// Builds the drawn lines from PubF.getData2 with Chr(13) as the separator. When fewer than 9
	/// entries come back, leading Chr(13) characters are prepended and the string is split again,
	/// pushing short messages down the box. For example, 3 entries get four extra separators and 8
	/// entries get one.
	/// </summary>
	public static UnityScript.Lang.Array StrToArr(string lStr)
	{
		int i = 0;
		UnityScript.Lang.Array lArr = PubF.getData2(lStr, PubF.Chr(13));
		if (lArr.length < 9)
		{
			switch (lArr.length)
			{
			case 1:
				lStr = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(PubF.Chr(13), PubF.Chr(13)), PubF.Chr(13)), PubF.Chr(13)), PubF.Chr(13)), lStr);
				break;
			case 2:
			case 3:
				lStr = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(PubF.Chr(13), PubF.Chr(13)), PubF.Chr(13)), PubF.Chr(13)), lStr);
				break;
			case 4:
			case 5:
				lStr = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(PubF.Chr(13), PubF.Chr(13)), PubF.Chr(13)), lStr);
				break;
			case 6:
			case 7:
				lStr = RuntimeServices.op_Addition(RuntimeServices.op_Addition(PubF.Chr(13), PubF.Chr(13)), lStr);
				break;
			case 8:
				lStr = RuntimeServices.op_Addition(PubF.Chr(13), lStr);
				break;
			}
			lArr = PubF.getData2(lStr, PubF.Chr(13));
		}
		for (i = 0; i < lArr.length; i++)
		{
			// Each entry is replaced by what PubF.ArrayStr returns for it.
			lArr[i] = PubF.ArrayStr(lArr, i, false);
		}
		return lArr;
	}
}
