/*
 * Maps a numeric jockey or horse color code to a Unity Color with components in the 0 to 1 range.
 * Alpha is always 1, so every result is opaque.
 */
using UnityEngine;

public class ComHorseF : MonoBehaviour 
{
	public static Color getJockeyColor(int lColor){////騎師跟馬種顏色
		// The switch picks exactly one branch for any code, so this default-constructed value is
		// never the one returned.
		Color deColor = new Color();
		switch(lColor){
			case 1://黑色
				deColor = new Color(0, 0, 0, 1);
				break;
			case 2://灰色
				deColor = new Color(0.29412f, 0.29412f, 0.2549f, 1);
				break;
			case 3://棕色
				deColor = new Color(0.09803f, 0.09803f, 0, 1);
				break;
			case 4://鼠尾草色
				deColor = new Color(0, 0.2549f, 0.09803f, 1);
				break;
			case 5://藍色
				deColor = new Color(0, 0.90196f, 0.90196f, 1);
				break;
			case 6://蒂芬妮色 Tiffany
				deColor = new Color(0.21568f, 0.88235f, 0.7647f, 1);
				break;
			case 7://桃紅色
				deColor = new Color(1, 0.21568f, 0.88235f, 1);
				break;
			case 8://橘紅色
				deColor = new Color(0.64705f, 0, 0.68627f, 1);
				break;
			case 9://淡紫色
				deColor = new Color(0.88235f, 0.64705f, 1, 1);
				break;
			case 10://黃色
				deColor = new Color(0.84313f, 0.84313f, 0.19607f, 1);
				break;
			case 11://咖啡色
				deColor = new Color(0.49019f, 0.09803f, 0, 1);
				break;
			case 12://卡其色
				deColor = new Color(0.88235f, 0.7647f, 0.49019f, 1);
				break;
			case 13://深緑色
				deColor = new Color(0, 0.49804f, 0, 1);
				break;
			case 14://淡緑色
				deColor = new Color(0.49804f, 1, 0.49804f, 1);
				break;
			case 15://正藍色
				deColor = new Color(0, 0, 1, 1);
				break;
			case 16://亮藍色
				deColor = new Color(0, 0.21568f, 1, 1);
				break;
			case 17://深藍色
				deColor = new Color(0, 0, 0.39215f, 1);
				break;
			case 18://寶藍色
				deColor = new Color(0, 0.49804f, 1, 1);
				break;
			case 19://天藍色
				deColor = new Color(0.2549f, 0.74509f, 1, 1);
				break;
			case 20://銀白色
				deColor = new Color(0.72549f, 0.72549f, 0.72549f, 1);
				break;
			case 21://正紅色
				deColor = new Color(1, 0.2549f, 0, 1);
				break;
			case 22://寶石紅 Ruby
				deColor = new Color(0.0902f, 0.26667f, 0.74118f, 1);
				break;
			case 23://翠綠色 Emerald
				deColor = new Color(0, 0.47451f, 0.28235f, 1);
				break;
			case 24://沁藍色 Cyanite
				deColor = new Color(0.5f, 1, 1, 1);
				break;	
			case 25://沁黃色 Serandite
				deColor = new Color(1, 1, 0.7f, 1);
				break;	
			case 26://沁藍色 Apatite
				// Code 26 returns the same pure blue as code 15, so the two look identical when
				// drawn.
				deColor = new Color(0, 0, 1, 1);
				break;	

			// Codes outside 1 to 26, such as 0 or negative values, land here and get black, the
			// same as code 1.
			default://黑色
				deColor = new Color(0, 0, 0, 1);
				break;
				
		}
		return deColor;
	}
}
