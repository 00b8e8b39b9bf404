/*
 * Tracks one pointer across GUI passes in shared static fields and turns it into tap positions,
 * drag detection and a vertical scroll amount. MouseMoveEvent must run first in a pass while the
 * button is held, because it stores Event.current, which MouseDownEvent and MouseUpEvent read. It
 * also flags a drag through CheckMouseMoveEvent. Down and up positions come back as (-1,-1) when
 * there is nothing to report, which falls outside on-screen button rectangles. A release that ends
 * a drag also returns (-1,-1), so a drag never counts as a tap.
 */
using UnityEngine;

public class ControlF : MonoBehaviour {
	public static Vector2 gMouseMoveStart = new Vector2(-1,-1);
	public static bool	gMouseMoveEvent = false;
	public static bool	gMouseUpEvent = false;

	public static bool	gMouseMove = true;

	//收集全體Mouse動作
	public static Vector2 gMouseMovePos =  new Vector2(-1,-1);
	public static Vector2 gMouseDownPos=  new Vector2(-1,-1);
	public static Vector2 gMouseUpPos=  new Vector2(-1,-1);
	public static bool gMouseScolling = false;
	public static int gMouseScollingY = 0;
	public static int gMouseScollingInterval = 0;
	public static Event gMouseEvent;
	public static float gMouseMovePrev = 0;
	public static float gMouseMovePrevTemp = 0;
	public static int gMouseMovePrevUpDown = 1;//1-down 2-up
	
	public static Vector2 MouseDownEvent(){
		gMouseDownPos =  new Vector2(-1,-1);
		if(Input.GetMouseButton(0)){
			gMouseUpEvent = false;
			
			if(gMouseMoveEvent == false && gMouseEvent != null){
				gMouseDownPos.x = gMouseEvent.mousePosition.x;
				gMouseDownPos.y = gMouseEvent.mousePosition.y;
			}
		}
		return gMouseDownPos;
	}
	public static Vector2 MouseUpEvent(){
		gMouseUpPos=  new Vector2(-1,-1);
		// gMouseUpEvent lets a release be reported only once until MouseDownEvent clears it on the
		// next press, even if this runs several times in the same frame.
		if(Input.GetMouseButtonUp(0) && gMouseUpEvent == false ){
			gMouseUpEvent = true;
			
			if(gMouseMoveEvent == true)//滑動時取消滑鼠上鍵
				gMouseMoveEvent = false;
			else{
				if(gMouseEvent != null){
					gMouseUpPos.x = gMouseEvent.mousePosition.x;
					gMouseUpPos.y = gMouseEvent.mousePosition.y;
				}
				gMouseMoveStart = new Vector2(-1,-1);
			}
		}
		return gMouseUpPos;
	}
	
	public static Vector2 MouseMoveEvent(){
		gMouseMovePos=  new Vector2(-1,-1);
		if(Input.GetMouseButton(0)){
			
			gMouseEvent = Event.current;
			
			gMouseMovePos.x = gMouseEvent.mousePosition.x;
			gMouseMovePos.y = gMouseEvent.mousePosition.y;
			
			gMouseMoveEvent = CheckMouseMoveEvent(gMouseMoveEvent, (int)(gMouseMovePos.x), (int)(gMouseMovePos.y));
		}
		if(gMouseScolling == true)
			gMouseScolling = false;

		return gMouseMovePos;
	}
	
	public static bool isMouseUp (Rect lRect, float lMX, float lMY) {
		bool deMouseUp = false;
		
		deMouseUp = false;
		// The bounds are strict, so a point exactly on an edge does not count. isMouseMove uses
		// inclusive bounds instead.
		if (lMX > lRect.xMin && lMX < lRect.xMax && lMY > lRect.yMin && lMY < lRect.yMax) {
			deMouseUp = true;
		}
		return deMouseUp;
	}
	
	
	public static bool isMouseDown (Rect lRect, float lMX, float lMY) {
		bool deMouseDown = false;
		
		deMouseDown = false;
		if (lMX > lRect.xMin && lMX < lRect.xMax && lMY > lRect.yMin && lMY < lRect.yMax) {
			deMouseDown = true;
		}
		return deMouseDown;
	}
	
	//判斷是否滑動
	//垂直滑動
	public static float isMouseMove (Rect lRect, float lMX, float lMY) {
		return isMouseMove (lRect, lMX, lMY, 0);
	}
	public static float isMouseMove (Rect lRect, float lMX, float lMY, float lSpeed) {
		float lDeltaPosY =0;
		bool isDone=false;
		Touch lTouch=new Touch();
		if (lMX >= lRect.x && lMX <= lRect.x + lRect.width && lMY >= lRect.y && lMY <= lRect.y + lRect.height) {
			// Any touch inside the rectangle resets the stored momentum. A finger resting without
			// moving therefore stops a glide and returns 0.
			if (Input.touches.Length >= 1){
				lTouch = Input.touches[0];
				isDone = true;
				gMouseMovePrevTemp = 0;
				gMouseMovePrev = 0;
			}
			
			if(lTouch.phase == TouchPhase.Moved){
				lDeltaPosY = lTouch.deltaPosition.y;
				if(PubF.Left(PubF.gDevice,8) == "iPadMini")
					lDeltaPosY *= 40.0f/100;
				else if(PubF.Left(PubF.gDevice,4) == "iPad")
					lDeltaPosY *= 40.0f/100;
				
				//pointer move	===========
				if(isDone == true){
					gMouseMovePrevTemp = lDeltaPosY;
					gMouseMovePrev = lDeltaPosY;
					if(gMouseMovePrev > 0)
						gMouseMovePrevUpDown = 1;//1-down 2-up
					else
						gMouseMovePrevUpDown = 2;//1-down 2-up
				}
			}
		}
		
		//Pointer not movement
		if(isDone == false && lDeltaPosY == 0 && gMouseMovePrev != 0){
			// With no touch, the stored speed keeps scrolling. For a stored delta of 20 and a
			// gTimeElapsed of 40 this yields 1, and gMouseMovePrev drops from 20 to 19. The clamp
			// below stops it at 0 instead of reversing direction. The returned value is then
			// multiplied by 10 on iPad devices or 7 otherwise, giving 7 here.
			lDeltaPosY = gMouseMovePrevTemp * (PubF.gTimeElapsed/800);
			Debug.Log("lDeltaPosY="+lDeltaPosY+"/"+gMouseMovePrev+"/"+gMouseMovePrevTemp);
	        gMouseMovePrev = gMouseMovePrev - lDeltaPosY;
	        if(gMouseMovePrevUpDown == 1){
	        	if(gMouseMovePrev < 0)
	        		gMouseMovePrev = 0;
			}else if(gMouseMovePrevUpDown == 2){
	        	if(gMouseMovePrev > 0)
	        		gMouseMovePrev = 0;
			}

			if(PubF.Left(PubF.gDevice,8) == "iPadMini")
				lDeltaPosY *= 10.0f;
			else if(PubF.Left(PubF.gDevice,4) == "iPad")
				lDeltaPosY *= 10.0f;
			else
				lDeltaPosY *= 7.0f;
		}
		
		//==========================================
		return lDeltaPosY;
	}

	public static bool CheckMouseMoveEvent(bool lMouseMoveEvent, int lMX, int lMY){
		bool a = lMouseMoveEvent;
		if(lMouseMoveEvent == false){
			// The first call of a press only records the anchor. Later calls flag a drag once the
			// pointer leaves a box reaching ALeft(10) sideways and ATop(10) up or down around that
			// anchor. The flag then stays set until MouseUpEvent clears it.
			if(gMouseMoveStart.x == -1 && gMouseMoveStart.y == -1){
				gMouseMoveStart.x = lMX;
				gMouseMoveStart.y = lMY;
			}else{
				if(lMX < gMouseMoveStart.x - PubF.ALeft(10) 
				|| lMX > gMouseMoveStart.x + PubF.ALeft(10)
				|| lMY < gMouseMoveStart.y - PubF.ATop(10)
				|| lMY > gMouseMoveStart.y + PubF.ATop(10)){
					gMouseMoveStart = new Vector2(-1,-1);
					a = true;
				}
			}
		}
		return a;
	}
}
