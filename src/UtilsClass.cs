/*
 * Gathers stateless helpers for angles, distances, formatting, tolerance checks and text encoding,
 * plus a UI shake step and a frame-time delta kept in a static field. The angle helpers measure
 * the heading from one point to another. The forward and right builders turn that heading back
 * into unit vectors on the XZ plane.
 */
using System;
using System.Text;

using UnityEngine;



public static class UtilsClass {
	public static readonly float NEGATIVE_MAGNITUDE_COEFICIENT = -2.99f;
	public static readonly float POSITIVE_MAGNITUDE_COEFICIENT = 2.99f;
	public static readonly float COS_45_DEGRESS = 0.707f;

	public static float getAngle(Vector3 fromV, Vector3 toV) {
		Vector3 orig = fromV;
		// orig is fromV itself, so fromV becomes zero and toV becomes the offset from the first
		// point to the second; only that offset is used below.
		fromV = fromV - orig;
		toV = toV - orig;
		
		// The origin itself returns 0 before any division. This avoids dividing by a zero length.
		if(toV.x == 0 && toV.y == 0) {
			return 0;
		}
		
		// dir labels quadrants: 0 is x>0,y>0; 1 is x>0,y≤0; 2 is x≤0,y≤0; 3 is x≤0,y>0.
		int dir;
		if(toV.x > 0) {
			if(toV.y > 0) dir = 0;
			else dir = 1;
		} else {
			if(toV.y > 0) dir = 3;
			else dir = 2;
		}
		
		float x1 = toV.x;
		float y1 = toV.y;
		
		// Acos of x over the length gives 0..180 degrees from +x, which can't tell up from down,
		// so the quadrant branches decide.
		float z2 = Mathf.Sqrt(Mathf.Pow(x1, 2) + Mathf.Pow (y1, 2));
		float angle1;
		
		angle1 = x1/z2;
		angle1 = Mathf.Acos(angle1);
		angle1 *= 57.29578f;// converte radianos pra graus
		
		// The result is measured clockwise from +y, in -180..180. (1,1): acos gives 45, and 90−45
		// = 45. (1,−1): 45 becomes 180−45 = 135. (−1,−1): 135 gives −45, then −180+45 = −135.
		// (0,−1) gives −180.
		if(dir == 0) {
			angle1 -= 90f;
			angle1 *=-1f;
		} else if(dir == 3) {
			angle1 -= 90f;
			angle1 *=-1f;
		} else if(dir == 2) {
			angle1 -= 90f;
			angle1 *= -1f;
			angle1 = -180f-angle1;
		} else {
			angle1 -= 90f;
			angle1 *= -1f;
			angle1 = 180f-angle1;
		}
		
		return angle1;
	}
	
	/// <summary>
	/// Same as getAngle with z in place of y. 0 faces +z and 90 faces +x, a heading as seen from
	/// above.
	/// </summary>
	public static float getAngleXZ(Vector3 fromV, Vector3 toV) {
		Vector3 orig = fromV;
		fromV = fromV - orig;
		toV = toV - orig;
		
		if(toV.x == 0 && toV.z == 0) {
			return 0;
		}
		
		int dir;
		if(toV.x > 0) {
			if(toV.z > 0) dir = 0;
			else dir = 1;
		} else {
			if(toV.z > 0) dir = 3;
			else dir = 2;
		}
		
		float x1 = toV.x;
		float y1 = toV.z;
		
		float z2 = Mathf.Sqrt(Mathf.Pow(x1, 2) + Mathf.Pow (y1, 2));
		float angle1;
		
		angle1 = x1/z2;
		angle1 = Mathf.Acos(angle1);
		angle1 *= 57.29578f;// converte radianos pra graus
		
		if(dir == 0) {
			angle1 -= 90f;
			angle1 *=-1f;
		} else if(dir == 3) {
			angle1 -= 90f;
			angle1 *=-1f;
		} else if(dir == 2) {
			angle1 -= 90f;
			angle1 *= -1f;
			angle1 = -180f-angle1;
		} else {
			angle1 -= 90f;
			angle1 *= -1f;
			angle1 = 180f-angle1;
		}
		
		return angle1;
	}

	public static Vector3 createForwardFromTwoVectors(Vector3 from, Vector3 to){
		float angle = getAngleXZ (from, to);
		// Converts degrees to radians. (sin, 0, cos) gives +z for heading 0 and +x for 90, a unit
		// vector from one point toward the other; points equal in XZ give +z.
		angle *= 0.0174532925f;
		return new Vector3 (Mathf.Sin (angle), 0f, Mathf.Cos (angle));
	}
	
	public static Vector3 createRightFromTwoVectors(Vector3 from, Vector3 to){
		float angle = getAngleXZ (from, to);
		angle *= 0.0174532925f;
		// The forward vector turned 90 degrees clockwise seen from above: heading 0 gives +x.
		return new Vector3 (Mathf.Cos (angle), 0f, -Mathf.Sin (angle));
	}


	public static Vector3 convertPixelsToTransform(Vector3 vector) {
		// Float division by screen size gives fractions: on an 800-wide screen, x 400 becomes 0.5.
		return new Vector3(vector.x/Screen.width, vector.y/Screen.height, 0f);		
	}
	
	public static Vector3 convertPixelsToTransform(Vector3 vector , float z) {
		return new Vector3( vector.x/Screen.width, vector.y/Screen.height, z);		
	}
	
	public static float euclidianCoeficient(float[] args) {
		float result = 0;
		
		for(int i = 0; i < args.Length; i++) {
			result += args[i]*args[i];
		}
		
		// Root of the sum of squares: {3, 4} gives 5, and an empty array gives 0.
		return (float)Mathf.Sqrt(result);
	}

	public static float euclidianDistanceIgnoreY(Vector3 a, Vector3 b) {
		float[] args = new float[2];
						
		args[0] = a.x - b.x;
		args[1] = a.z - b.z;	

		return euclidianCoeficient(args);
	}
	
	public static float euclidianDistance(Vector2 a, Vector2 b) {
		return euclidianDistance(a.x, b.x, a.y, b.y);
	}
	
	public static float euclidianDistance(Vector3 a, Vector3 b) {		
		return euclidianDistance(a.x, b.x, a.z, b.z);
	}
	
	public static float euclidianDistance(float x1, float x2, float z1, float z2) {		
		// Returns the squared distance over the two given axes, with no root. (0,0) to (3,4) gives
		// 25; euclidianDistanceSquareRoot gives 5. The Vector3 overload passes x and z, ignoring
		// y.
		return Mathf.Pow((x1 -x2),2) + Mathf.Pow((z1-z2), 2);
	}
	
	public static float euclidianDistanceSquareRoot(float x1, float x2, float z1, float z2) {		
		return Mathf.Sqrt(euclidianDistance(x1, x2, z1, z2));
	}
	
	public static bool comparisonFloatValues(float v1, float v2, float toleranceValue) {
		// Strict: a difference equal to the tolerance counts as not equal.
		return Abs(v1 - v2) < toleranceValue;
	}
	
	public static float Abs(float value) {
		if(value < 0) {
			return value*-1;		
		}
		
		return value;
	}

	public static float convertUnityAngleInBGAngle(float angle){
		float realAngle = angle;
						
		// Maps angles above 180 into the negative range: 270 becomes −90, while 180 stays 180.
		if(angle > 180){
			realAngle = angle - 360;
		}

		return realAngle;
	}

	public static Vector3 absVector3(Vector3 v) {
		v.x = Abs(v.x);
		v.y = Abs(v.y);
		v.z = Abs(v.z);
		return v;
	}

	public static float Vector3Distance(Vector3 from, Vector3 to) {
		// magnitude squares each component, so the result equals the plain distance between the
		// points.
		return absVector3(to - from).magnitude;
	}
		
	public static string formatFloat(float value) {
		// N adds group separators and the current culture's default decimal digits.
		return value.ToString("N");
	}
		
	public static string formatInt(int value) {
		return value.ToString();
	}

	public static string formatTime(int timeInSeconds) {
		return formatTime(timeInSeconds, true);
	}
		
	public static string formatTime(int timeInSeconds, bool printHourOnlyIfExists) {		
		int remainingTime = timeInSeconds;
		
		// Integer division splits the seconds: 3725 gives 01:02:05. 125 gives 02:05, or 00:02:05
		// when printHourOnlyIfExists is false.
		int hours = remainingTime/3600;
		remainingTime -= hours * 3600;
		
		int minutes = remainingTime/60;
		remainingTime -= minutes * 60;
		
		string str = string.Empty;
		
		if(hours > 0 || !printHourOnlyIfExists) {
			str = hours.ToString("D2") + ":" + minutes.ToString("D2") + ":" + remainingTime.ToString("D2");
		} else {
			str = minutes.ToString("D2") + ":" + remainingTime.ToString("D2");
		}
		
		return str;
	}

	/// <summary>
	/// Time = segundos : m = valor do movimento do vibrar : rotation = angulo da orientação : iCanProc = pode iniciar o movimento(True - inicia)
	/// </summary>
	public static void simulateVibrate(ref float t,ref RectTransform transform,ref bool iCanProc,float time, float m, float rotation){
		if(iCanProc){
			// t advances by deltaTime/time, so it reaches 1 after about time seconds. Meanwhile
			// the Z angle eases from rotation×m toward 0, and timeScale scales it, so a paused
			// game shows no tilt.
			t = t + ( (1.0F / time) * Time.deltaTime);
			if(t < 1){
				transform.rotation = Quaternion.Euler(0f, 0f, Mathf.Lerp(rotation, 0, t) * (m*Time.timeScale));
			}else{
				// At the end the rotation resets to 0, iCanProc clears and t returns to 0. The
				// caller sets iCanProc true again to start the next shake.
				transform.rotation = Quaternion.Euler(0f, 0f, 0);
				iCanProc = false;
				t = 0;
			}
		}
	}

	/// <summary>
	/// The int overload includes both ends and the float overload excludes them: 5 counts as
	/// between 5 and 10 as ints but not as floats.
	/// </summary>
	public static bool betweenComparision(int min, int max, int value){
		if(value >= min && value <= max){
			return true;
		}

		return false;
	}

	public static bool betweenComparision(float min, float max, float value){
		if(value > min && value < max){
			return true;
		}
		
		return false;
	} 
	
	public static TimeSpan getTimeStamp() {
		// Ticks since DateTime's zero point, in UTC, wrapped as a TimeSpan.
		return new TimeSpan(DateTime.UtcNow.Ticks);		
	}
		
	public static long getAddTimeStamp() {
		// Returns whole milliseconds since the previous call, truncated. lastCurrtime starts at 0,
		// so the first call returns the time since startup, and every caller shares this one
		// clock.
		float difTime = Time.realtimeSinceStartup - lastCurrtime;
		lastCurrtime = Time.realtimeSinceStartup;
		long addTime = (long)(difTime*1000f); 
		return addTime;
	}
	
	public static string getStringFromByteArray(byte[] data) {	
		return System.Text.Encoding.UTF8.GetString(data);
	}
	
	public static byte[] getByteArrayFromString(string data) {
		return System.Text.Encoding.UTF8.GetBytes(data);		
	}

	public static string formatDateTime(DateTime date) {		
		// The month name and layout follow the translator's culture.
		return string.Format(TranslatorFactory.getTranslater().getCulture(), "{0:dd MMM yyyy HH:mm}", date);
	}
	
	public static DateTime getActualDateTime(){		
		return DateTime.Now;
	}

	public static bool isTransparent(Texture2D texture, float maxAlpha) {
		Color[] pixelColors = texture.GetPixels();
		
		foreach(Color px in pixelColors) {
			// Returns false at the first pixel above maxAlpha; a texture with every alpha at or
			// below it counts as transparent.
			if(px.a > maxAlpha) {
				return false;
			}
		}
		
		return true;
	}

	public static void openAppOnPlayStore(string packageName){
		Application.OpenURL("market://details?id="+packageName);
	}

	public static String getAppBillingProductDescriptionWithoutAppName(string productTitle){
		// Removes the " (APP_NAME)" suffix, including the space and parentheses; a title without
		// it comes back unchanged.
		return productTitle.Replace(" (" + Billing.Items.APP_NAME + ")", string.Empty);
	}

	private static float lastCurrtime;
}
